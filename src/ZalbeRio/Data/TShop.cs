/*
 * Describes a shop: its contact details, audit timestamps and users, an Enabled flag and a display
 * order, plus links to a TBaseCategoryInfo record and to user mappings.
 */
using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TShop
    {
        public TShop()
        {
            // The constructor starts TUserShopMapping as an empty HashSet, so mappings can be
            // added to a new shop without a null check.
            this.TUserShopMapping = new HashSet<TUserShopMapping>();
        }
    
        public int ShopId { get; set; }
        /// <summary>
        /// AreaId is nullable, so a shop can exist without an area value.
        /// </summary>
        public Nullable<int> AreaId { get; set; }
        public string ShopCode { get; set; }
        public string ShopName { get; set; }
        public string Address { get; set; }
        public string PostNo { get; set; }
        public string ContactUser { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string QQ { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public bool Enabled { get; set; }
        public string Remark { get; set; }
        public int DisplayOrder { get; set; }
    
        public virtual TBaseCategoryInfo TBaseCategoryInfo { get; set; }
        public virtual ICollection<TUserShopMapping> TUserShopMapping { get; set; }
    }
}
