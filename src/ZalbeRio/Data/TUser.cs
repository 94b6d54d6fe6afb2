/*
 * Holds one user's record as settable properties plus links to related category, image, role and
 * shop records, with the three link collections started empty by the constructor.
 */
namespace ZalbeRio.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class TUser
    {
        public TUser()
        {
            // Starting each collection as an empty HashSet lets callers add mappings to a new user
            // at once without a null check; a HashSet also ignores an entry equal to one it
            // already holds.
            this.TUserImageMapping = new HashSet<TUserImageMapping>();
            this.TUserRoleMapping = new HashSet<TUserRoleMapping>();
            this.TUserShopMapping = new HashSet<TUserShopMapping>();
        }
    	
        public int UserId { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Nullable, so a user may have no department; UserManager below follows the same rule.
        /// </summary>
        public Nullable<int> DepartmentId { get; set; }
        public string QQ { get; set; }
        public string Password { get; set; }
        public byte Gender { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string Email { get; set; }
        public Nullable<System.DateTime> Birthday { get; set; }
        public string Address { get; set; }
        public string Hometown { get; set; }
        public string IDCard { get; set; }
        public string PostNO { get; set; }
        public string ContactUser { get; set; }
        public Nullable<System.DateTime> EntryDt { get; set; }
        public Nullable<System.DateTime> DimissionDt { get; set; }
        public bool IsDimission { get; set; }
        public string MachineName { get; set; }
        public string IPAddress { get; set; }
        /// <summary>
        /// Both timestamps are non-nullable, so an unset value stays at DateTime.MinValue rather
        /// than null.
        /// </summary>
        public System.DateTime UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public string CreatedUser { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public string Remark { get; set; }
        public int State { get; set; }
        public bool Enabled { get; set; }
        public bool IsSystem { get; set; }
        public string ShopName { get; set; }
        public int ShopId { get; set; }
        public bool IsRepairUser { get; set; }
        public string RoleIds { get; set; }
        public double DepartmentCode { get; set; }
        public string RankCode { get; set; }
        public Nullable<int> UserManager { get; set; }
    
        /// <summary>
        /// The navigation members are virtual, so a derived type can override them; the collections
        /// can also be replaced through their setters.
        /// </summary>
        public virtual TBaseCategoryInfo TBaseCategoryInfo { get; set; }
        public virtual ICollection<TUserImageMapping> TUserImageMapping { get; set; }
        public virtual ICollection<TUserRoleMapping> TUserRoleMapping { get; set; }
        public virtual ICollection<TUserShopMapping> TUserShopMapping { get; set; }
    }
}
