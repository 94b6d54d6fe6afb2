/*
 * Adds an integer exchange state to WBaseEntity; the constructor sets nothing.
 */
using ZalbeRio.Data;


namespace ZalbeRio.BLL
{
     public class WExchanged : WBaseEntity
    {    
           public WExchanged()
        {              
               
        }
      
        public int ExchangedState { get; set; }
     
    }   
}
