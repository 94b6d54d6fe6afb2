/*
 * Represents a role with a name, a remark and flags, linked through two collections to its
 * module-action mappings and its user mappings.
 */
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    using System.Collections.Generic;
    
    public partial class TRole
    {
        public int RoleId { get; set; }
        public string RoleName { get; set; }
        public string Remark { get; set; }
        public bool Enabled { get; set; }
        public bool IsSystem { get; set; }
    
        public virtual ICollection<TRoleModuleActionMapping> TRoleModuleActionMapping { get; set; }
        public virtual ICollection<TUserRoleMapping> TUserRoleMapping { get; set; }
    
        /// <summary>
        /// Both collections start as empty HashSets, so mappings can be added without null checks.
        /// </summary>
        public TRole()
        {
            this.TUserRoleMapping = new HashSet<TUserRoleMapping>();
            this.TRoleModuleActionMapping = new HashSet<TRoleModuleActionMapping>();
        }
    }
}
