/*
 * Links a role to one module action by id, with a TRole back-reference.
 */
namespace ZalbeRio.Data
{
    public partial class TRoleModuleActionMapping
    {
        public int MappingId { get; set; }
        public int RoleId { get; set; }
        public int ModuleActionId { get; set; }
    
        public virtual TRole TRole { get; set; }
    }
}
