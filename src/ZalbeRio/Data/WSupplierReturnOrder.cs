/*
 * Declares four entity classes that derive from WBaseEntity and hold only auto-implemented
 * properties, with no logic, validation or defaults of their own; the supplier return order keeps
 * supplier, product, brand and model details as flat fields.
 */
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class WSupplierReturnOrder : WBaseEntity
    {
        /// <summary>
        /// With no initializer this list stays null until assigned, so callers must check before
        /// enumerating; ShopId below is a separate nullable single value.
        /// </summary>
        public List<int> ShopIds { get; set; }
        public int? ShopId { get; set; }
        public string OrderCode { get; set; }
        public string SupplierName { get; set; }
        public string SupplierId { get; set; }
        public string SupplierUser { get; set; }
        public string SupplierTel { get; set; }
        public string SupplierMobile { get; set; }
        public string SupplierAddress { get; set; }
        public string SupplierQQ { get; set; }
        public string OrderUser { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public string BarCode { get; set; }
        /// <summary>
        /// Unlike ShopId, BrandId and ModelId are non-nullable, so an unset value reads as 0.
        /// </summary>
        public int BrandId { get; set; }
        public string BrandName { get; set; }
        public int ModelId { get; set; }
        public string ModelName { get; set; }
    }

    public class WWarehouse : WBaseEntity
    {
        public string WarehouseCode { get; set; }
        public string WarehouseName { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string ContactUser { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Nullable, so Enabled has three states: true, false, or null when never set; WShop and
        /// WShipCompany share this.
        /// </summary>
        public bool? Enabled { get; set; }
    }

    public class WShop : WBaseEntity
    {
        public string ShopCode { get; set; }
        public string ShopName { get; set; }
        public string Mobile { get; set; }
        public string ContactUser { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public bool? Enabled { get; set; }
    }

    public class WShipCompany : WBaseEntity
    {
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string Mobile { get; set; }
        public string ContactUser { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public bool? Enabled { get; set; }
    }
}
