/*
 * Records one recipient of a message, with a view time and a Deleted flag kept per recipient,
 * apart from the message's own flag.
 */
namespace ZalbeRio.Data
{
    using System;
    
    public partial class TUserMessageMapping
    {
        public TUserMessageMapping()
        {
        }
	
        public int MappingId { get; set; }
        public int MessageId { get; set; }
        public int ReceiveUserId { get; set; }
        public string ReceiveUser { get; set; }
        /// <summary>
        /// Nullable, so a recipient row can exist with no view time set.
        /// </summary>
        public Nullable<System.DateTime> ViewDt { get; set; }
        public bool Deleted { get; set; }
    
        public virtual TUserMessage TUserMessage { get; set; }
    }
}
