/*
 * Record linking a string module id to a menu group, with its own MappingId and a DisplayOrder
 * value.
 */
namespace ZalbeRio.Data
{
    public class TGroupModule
    {
        public int MappingId { get; set; }
        public string ModuleId { get; set; }
        public int GroupId { get; set; }
        public int DisplayOrder { get; set; }
    
        public virtual TMenuGroup TMenuGroup { get; set; }
    }
}
