/*
 * Module type adding only a parameterless constructor to VBaseEntity.
 */
using ZalbeRio.Data;


namespace ZalbeRio.BLL
{
    public class VModule : VBaseEntity
    {
        public VModule()
        {
        }
    }
}
