/*
 * Holds one row of supplier return order header data as a plain data object. Each public property
 * reads and writes its own private backing field with no checks, conversion or side effects, so
 * values come back exactly as they were assigned. No property depends on another, and the
 * properties can be set in any order.
 */
using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 自动生成表[QS_Supplier_Return_Order_Header]的(视图)实体类
    /// </summary>
    public class VSupplierReturnOrderHeader : VBaseEntity
    {
        /// <summary>
        /// As a non-nullable int, this reads 0 until assigned, so an unset warehouse id can't be
        /// told apart from an id of 0.
        /// </summary>
        private int _InWarehouseId;

        public int InWarehouseId
        {
            get { return _InWarehouseId; }
            set { _InWarehouseId = value; }
        }
        private string _InWarehouseName;

        /// <summary>
        /// The id and name pairs are stored separately, and setting one never updates the other, so
        /// the caller must keep each pair matching.
        /// </summary>
        public string InWarehouseName
        {
            get { return _InWarehouseName; }
            set { _InWarehouseName = value; }
        }
        private int _OutWarehouseId;

        public int OutWarehouseId
        {
            get { return _OutWarehouseId; }
            set { _OutWarehouseId = value; }
        }
        private string _OutWarehouseName;

        public string OutWarehouseName
        {
            get { return _OutWarehouseName; }
            set { _OutWarehouseName = value; }
        }

        private int _OrderId;

        public int OrderId
        {
            get { return _OrderId; }
            set { _OrderId = value; }
        }

        /// <summary>
        /// Strings default to null, so any text property may read null if the row never set it.
        /// </summary>
        private string _OrderCode;

        public string OrderCode
        {
            get { return _OrderCode; }
            set { _OrderCode = value; }
        }
        /// <summary>
        /// Being non-nullable, an unassigned order date reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _OrderDt;

        public DateTime OrderDt
        {
            get { return _OrderDt; }
            set { _OrderDt = value; }
        }

        private int _SupplierId;

        public int SupplierId
        {
            get { return _SupplierId; }
            set { _SupplierId = value; }
        }
        private string _SupplierName;

        public string SupplierName
        {
            get { return _SupplierName; }
            set { _SupplierName = value; }
        }
        private string _SupplierUser;

        public string SupplierUser
        {
            get { return _SupplierUser; }
            set { _SupplierUser = value; }
        }
        private string _SupplierMobile;

        public string SupplierMobile
        {
            get { return _SupplierMobile; }
            set { _SupplierMobile = value; }
        }
        private string _SupplierAddress;

        public string SupplierAddress
        {
            get { return _SupplierAddress; }
            set { _SupplierAddress = value; }
        }
        private int _TotalQuantity;

        /// <summary>
        /// The setter accepts any int, including negative values, and nothing here recomputes this
        /// total from other data.
        /// </summary>
        public int TotalQuantity
        {
            get { return _TotalQuantity; }
            set { _TotalQuantity = value; }
        }
        private int _ShopId;

        public int ShopId
        {
            get { return _ShopId; }
            set { _ShopId = value; }
        }
        private string _OrderUser;

        public string OrderUser
        {
            get { return _OrderUser; }
            set { _OrderUser = value; }
        }
        private string _Remark;

        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }
        /// <summary>
        /// CreatedDt and UpdatedDt are non-nullable and default to DateTime.MinValue, unlike
        /// CheckDt and DeletedDt below, which stay null when unset.
        /// </summary>
        private DateTime _CreatedDt;

        public DateTime CreatedDt
        {
            get { return _CreatedDt; }
            set { _CreatedDt = value; }
        }
        private DateTime _UpdatedDt;

        public DateTime UpdatedDt
        {
            get { return _UpdatedDt; }
            set { _UpdatedDt = value; }
        }
        private string _CreatedUser;

        public string CreatedUser
        {
            get { return _CreatedUser; }
            set { _CreatedUser = value; }
        }
        private string _UpdatedUser;

        public string UpdatedUser
        {
            get { return _UpdatedUser; }
            set { _UpdatedUser = value; }
        }
        private bool? _CheckState;

        /// <summary>
        /// A nullable bool has three possible values (null, true, false), so readers must handle
        /// null separately from false.
        /// </summary>
        public bool? CheckState
        {
            get { return _CheckState; }
            set { _CheckState = value; }
        }
        /// <summary>
        /// Nullable, so a missing date is null instead of DateTime.MinValue; nothing here ties it
        /// to CheckState or CheckUser.
        /// </summary>
        private DateTime? _CheckDt;

        public DateTime? CheckDt
        {
            get { return _CheckDt; }
            set { _CheckDt = value; }
        }
        private string _CheckUser;

        public string CheckUser
        {
            get { return _CheckUser; }
            set { _CheckUser = value; }
        }
        private DateTime? _DeletedDt;

        /// <summary>
        /// DeletedDt and DeletedUser are set independently; a date may be present while the user is
        /// null, or the reverse.
        /// </summary>
        public DateTime? DeletedDt
        {
            get { return _DeletedDt; }
            set { _DeletedDt = value; }
        }
        private string _DeletedUser;

        public string DeletedUser
        {
            get { return _DeletedUser; }
            set { _DeletedUser = value; }
        }
        private int? _ShippingCompanyId;

        /// <summary>
        /// Unlike the other id properties, this one is nullable, so null and 0 are distinct values
        /// a caller can test for.
        /// </summary>
        public int? ShippingCompanyId
        {
            get { return _ShippingCompanyId; }
            set { _ShippingCompanyId = value; }
        }
        private string _ShippingCompanyName;

        public string ShippingCompanyName
        {
            get { return _ShippingCompanyName; }
            set { _ShippingCompanyName = value; }
        }
        /// <summary>
        /// Holds any string as given, with no format or length check.
        /// </summary>
        private string _ShippingOrderCode;

        public string ShippingOrderCode
        {
            get { return _ShippingOrderCode; }
            set { _ShippingOrderCode = value; }
        }
    }
}
