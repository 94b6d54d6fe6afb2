/*
 * Holds one order line as a flat row: it inherits per-item stock fields from VStockDetails and
 * adds the order header, the old warehouse, the check and deletion audit fields, the supplier, and
 * the line's own id, index and remark. Two read-only properties turn stored codes into display
 * text, and every other member just stores a value.
 */
using System;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public class VCRKOrderList:VStockDetails
    {
        string _OldWarehouseName;
        int _OldWarehouseId;
        public string OldWarehouseName
        {
            get { return _OldWarehouseName; }
            set { _OldWarehouseName = value; }
        }
        public int OldWarehouseId
        {
            get { return _OldWarehouseId; }
            set { _OldWarehouseId = value; }
        }
        /// <summary>
        /// The text comes from the ToCheckState extension applied to the nullable CheckState, so a
        /// null state is passed to it as well.
        /// </summary>
        public string CheckStateName { get { return (CheckState.ToCheckState()); } }
        /// <summary>
        /// Turns the integer code into its CRKType enum name. The number is written out as digits,
        /// Enum.Parse reads those digits as the enum value, and ToString returns the member name. A
        /// code of 2 therefore yields the name defined for 2, while a number that no member defines
        /// comes back as its digits.
        /// </summary>
        public string CRKTypeName { get { CRKType type = (CRKType)Enum.Parse(typeof(CRKType), CRKType.ToString());return type.ToString(); } }
        int _OrderId;
        public int OrderId
        {
            get { return _OrderId; }
            set { _OrderId = value; }
        }

        string _OrderCode;

        public string OrderCode
        {
            get { return _OrderCode; }
            set { _OrderCode = value; }
        }
        DateTime _OrderDt;

        public DateTime OrderDt
        {
            get { return _OrderDt; }
            set { _OrderDt = value; }
        }
        DateTime _UpdatedDt;

        public DateTime UpdatedDt
        {
            get { return _UpdatedDt; }
            set { _UpdatedDt = value; }
        }

        string _UpdatedUser;

        public string UpdatedUser
        {
            get { return _UpdatedUser; }
            set { _UpdatedUser = value; }
        }
        string _OrderGuid;

        public string OrderGuid
        {
            get { return _OrderGuid; }
            set { _OrderGuid = value; }
        }

        public string Remark { get; set; }

        public int TotalQuantity { get; set; }

        public string OrderUser { get; set; }

        public int CRKType { get; set; }

        public int CRK { get; set; }

        public bool? CheckState { get; set; }

        public DateTime? CheckDt { get; set; }

        public string CheckUser { get; set; }

        public bool Deleted { get; set; }

        public DateTime? DeletedDt { get; set; }

        public string DeletedUser { get; set; }

        public int? SupplierId { get; set; }

        public string SupplierName { get; set; }

        public int DetailsId { get; set; }

        public int DetailsIndex { get; set; }

        public string DetailsRemark { get; set; }
    }
}
