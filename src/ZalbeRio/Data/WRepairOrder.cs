/*
 * Holds a flat record of an order with customer contact, warehouse, creator, product, brand, model
 * and supplier fields, and extends WBaseEntity. Every property just reads or writes its backing
 * field, so values pass through unchanged. Nothing here validates a value or keeps one field in
 * step with another, such as a name with its id.
 */
namespace ZalbeRio.Data
{
    public class WRepairOrder : WBaseEntity
    {
        string _OrderCode;
        public string OrderCode { get => _OrderCode; set => _OrderCode = value; }
        string _CustomerName;
        public string CustomerName { get => _CustomerName; set => _CustomerName = value; }
        string _CustomerUser;
        public string CustomerUser { get => _CustomerUser; set => _CustomerUser = value; }
        string _CustomerTel;
        public string CustomerTel { get => _CustomerTel; set => _CustomerTel = value; }
        string _CustomerQQ;
        public string CustomerQQ { get => _CustomerQQ; set => _CustomerQQ = value; }
        string _CustomerTaobaoNo;
        public string CustomerTaobaoNo { get => _CustomerTaobaoNo; set => _CustomerTaobaoNo = value; }
        string _WarehouseName;
        public string WarehouseName { get => _WarehouseName; set => _WarehouseName = value; }
        string _OrderUser;
        public string OrderUser { get => _OrderUser; set => _OrderUser = value; }
        string _ProductGuid;
        public string ProductGuid { get => _ProductGuid; set => _ProductGuid = value; }
        string _ProductName;
        public string ProductName { get => _ProductName; set => _ProductName = value; }
        string _BarCode;
        public string BarCode { get => _BarCode; set => _BarCode = value; }
        /// <summary>
        /// BrandId, ModelId and SupplierId are non-nullable ints, so an object whose id was never
        /// set reports 0, which cannot be told apart from an explicit 0.
        /// </summary>
        int _BrandId;
        public int BrandId { get => _BrandId; set => _BrandId = value; }
        string _BrandName;
        public string BrandName { get => _BrandName; set => _BrandName = value; }
        int _ModelId;
        public int ModelId { get => _ModelId; set => _ModelId = value; }
        string _ModelName;
        public string ModelName { get => _ModelName; set => _ModelName = value; }
        int _SupplierId;
        public int SupplierId { get => _SupplierId; set => _SupplierId = value; }
        string _SupplierName;
        public string SupplierName { get => _SupplierName; set => _SupplierName = value; }
        /// <summary>
        /// StreamType is the only nullable number in this class, so null marks it as never set,
        /// unlike the int ids.
        /// </summary>
        int? _StreamType;
        public int? StreamType { get => _StreamType; set => _StreamType = value; }
    }
}
