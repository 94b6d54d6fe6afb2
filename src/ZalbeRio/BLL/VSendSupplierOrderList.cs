/*
 * Holds one row that pairs a supplier send order with one of its detail lines (product, serial
 * number, quantities, money and repair-state fields), and turns stored integer codes into display
 * text. Most properties simply read and write a private backing field. The computed read-only
 * properties (the stream and state names, CommodityTypeName, SupplierContact, CheckStateName,
 * RepairLog) are recalculated on every read from the stored values. They parse the integer ids
 * into the RepairState or CommodityType enums and call helper extensions on them. When
 * CommodityType equals Own's value and no positive state id is stored, IsReturn picks either the
 * SendSupplier or the SendCust state instead.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

using System.Data;
using System.Linq.Expressions;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// VSendSupplierOrderList实体类
    /// </summary>
    public class VSendSupplierOrderList : VBaseEntity
    {
        /// <summary>
        /// Backing fields for the properties below; value-type fields start at 0, false or
        /// DateTime.MinValue, and the nullable ones start at null until set.
        /// </summary>
        private string _ModelName;
        private int? _OrderStateId;
        private int? _OrderNextStateId;
        private bool _IsRemind;
        private string _ReceiveModeName;
        /// <summary>
        /// Unlike OrderNextStateId this is not nullable, so "no next state" is shown by a value of
        /// 0 or less, which the name properties test with "&gt; 0".
        /// </summary>
        private int _NextStateId;
        private bool _IsReturn;
        private int _CommodityType;
        private DateTime? _SendDt;
        private int? _WarrantyId;
        private int? _ServiceLevel;
        private string _ProductConfig;
        private string _ProductAddend;
        private string _ProductProblems;
        private int? _ReceiveModeId;
        private string _CustomerName;
        private DateTime? _PlanCompleteDt;
        private bool _IsDeleted;
        private bool? _RepairCheckState;
        private DateTime? _RepairCheckDt;
        private string _RepairChecUser;
        private string _WarehouseName;
        private bool? _CheckState;
        private DateTime? _CheckDt;
        private string _CheckUser;
        private DateTime? _DeletedDt;
        private string _DeletedUser;
        private string _CountDownTimes;
        private int _AreaId;
        private string _AreaName;
        private int _CategoryId;
        private string _CategoryName;
        private int _StateId;
        private int _OrderId;
        private string _OrderCode;
        private DateTime? _OrderDt;
        private int _SupplierId;
        private string _SupplierName;
        private string _SupplierUser;
        private string _SupplierMobile;
        private string _SupplierAddress;
        private int _TotalQuantity;
        private string _OrderUser;
        private int _ShopId;
        private DateTime _CreatedDt;
        private DateTime _UpdatedDt;
        private string _CreatedUser;
        private string _UpdatedUser;
        private string _Remark;
        private int _DetailsId;
        private string _SerialNumber;
        private int _DetailsIndex;
        private string _DetailsRemark;
        private string _ShopName;
        private string _ProductGuid;
        private int _ProductId;
        private string _ProductName;
        private int _StockQuantity;
        private int _Quantity;
        private decimal? _Price;
        private DateTime? _BuyDt;
        private DateTime? _SaleDt;
        private DateTime? _ExpirationDate;
        private string _InvoiceNo;
        private string _BarCode;
        private int _WarehouseId;
        private string _ReceiveUser;
        private DateTime? _ReceiveDt;
        private string _WarrantyName;
        private string _SendModeName;
        private string _RepairUser;
        private decimal _ReceivablePayable;
        private decimal _ReceivedPaid;
        private decimal _NotTotalMoney;
        private int _SendTimes;

        #region Model
        public string ModelName
        {
            get{ return _ModelName; }
            set { _ModelName = value; }
        }
        /// <summary>
        /// Gives an empty string when OrderNextStateId is null; otherwise the number is turned into
        /// a string and parsed into RepairState, whose GetStreamName supplies the text.
        /// </summary>
        public string OrderNextStreamName
        {
            get
            {
                if (this.OrderNextStateId != null)
                {
                    // Enum.Parse accepts any numeric string, including numbers with no named
                    // RepairState member, so this cast does not throw for unlisted ids.
                    return ((RepairState)Enum.Parse(typeof(RepairState), this.OrderNextStateId.ObjToString(""))).GetStreamName();
                }
                return "";
            }
        }
        public int? OrderStateId
        {
            get{ return _OrderStateId; }
            set { _OrderStateId = value; }
        }
        /// <summary>
        /// Null here is the only case in which OrderNextStreamName returns an empty string.
        /// </summary>
        public int? OrderNextStateId
        {
            get{ return _OrderNextStateId; }
            set { _OrderNextStateId = value; }
        }
        /// <summary>
        /// Chooses the stream text for the next step. For the Own commodity type a positive
        /// NextStateId is used directly; otherwise IsReturn picks SendSupplier or SendCust. Any
        /// other commodity type always parses NextStateId.
        /// </summary>
        public string NextStreamName
        {
            get
            {
                var nextStreamNameStr = string.Empty;
                // The switch on a constant runs its single case exactly once; it exists so that
                // the break inside the positive-id branch can leave early and skip the IsReturn
                // fallback.
                switch (1)
                {
                    case 1:
                        if (this.CommodityType == ZalbeRio.BLL.CommodityType.Own.GetValue())
                        {
                            if (this.NextStateId > 0)
                            {

                                // Example: CommodityType is Own and NextStateId is 3, so the text
                                // comes from RepairState value 3 and the break jumps to the
                                // return.
                                nextStreamNameStr = ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString(""))).GetStreamName();
                                break;
                            }

                            // Reached only for Own with NextStateId of 0 or less: true gives
                            // SendSupplier's stream name, false gives SendCust's.
                            if (IsReturn)
                            {

                                nextStreamNameStr = RepairState.SendSupplier.GetStreamName();
                            }
                            else
                            {
                                nextStreamNameStr = RepairState.SendCust.GetStreamName();
                            }
                        }
                        else
                        {
                            // For a commodity type other than Own, NextStateId is parsed whatever
                            // its value, with no check for 0 and no IsReturn fallback.
                            nextStreamNameStr = ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString(""))).GetStreamName();
                        }
                        break;

                }
                return nextStreamNameStr;
            }
        }
        /// <summary>
        /// Same decision as NextStreamName but returns GetStateName text. For a commodity type
        /// other than Own it returns an empty string when NextStateId is 0 or less instead of
        /// parsing it.
        /// </summary>
        public string NextStateName
        {
            get
            {
                var nextStateNameStr = "";
                if (this.CommodityType == ZalbeRio.BLL.CommodityType.Own.GetValue())
                {
                    if (NextStateId > 0)
                    {
                        nextStateNameStr = ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString(""))).GetStateName(); 
                    }
                    else
                    {
                        // The bool switch covers both values, so nextStateNameStr is always
                        // assigned on this path.
                        switch (IsReturn)
                        {
                            case true:
                                nextStateNameStr = RepairState.SendSupplier.GetStateName();
                                break;
                            case false: 
                                nextStateNameStr = RepairState.SendCust.GetStateName();
                                break;
                        }
                        
                    }
                }
                else
                {
                    // Example: a customer item with NextStateId 0 gives an empty string; with 4 it
                    // gives the state name of RepairState value 4.
                    nextStateNameStr = NextStateId > 0
                           ? ((RepairState) Enum.Parse(typeof (RepairState), NextStateId.ObjToString(""))).GetStateName()
                           : string.Empty;
                }
                return nextStateNameStr;
            }
        }
        /// <summary>
        /// Applies the NextStateName rules to the current StateId: for Own, 0 or less falls back on
        /// IsReturn, and for other types 0 or less gives an empty string.
        /// </summary>
        public string StateName
        {
            get
            {
                var stateNameStr = "";
                if (this.CommodityType == ZalbeRio.BLL.CommodityType.Own.GetValue())
                {
                    if (StateId > 0)
                    {
                        stateNameStr = ((RepairState)Enum.Parse(typeof(RepairState), StateId.ObjToString(""))).GetStateName();
                    }
                    else
                    {
                        // Example: Own item, StateId 0, IsReturn false, so the shown state is
                        // SendCust's name.
                        if (IsReturn)
                        {
                            stateNameStr = RepairState.SendSupplier.GetStateName();
                        }
                        else
                        {
                            stateNameStr = RepairState.SendCust.GetStateName();
                        }
                    }
                }
                else
                {
                    stateNameStr = StateId > 0
                        ? ((RepairState) Enum.Parse(typeof (RepairState), StateId.ObjToString(""))).GetStateName()
                        : string.Empty;
                }
                return stateNameStr;
            }
        }
        public bool IsRemind
        {
            get{ return _IsRemind; }
            set { _IsRemind = value; }
        }
        public string ReceiveModeName
        {
            get{ return _ReceiveModeName; }
            set { _ReceiveModeName = value; }
        }
        public int NextStateId
        {
            get{ return _NextStateId; }
            set { _NextStateId = value; }
        }
        public bool IsReturn
        {
            get{ return _IsReturn; }
            set { _IsReturn = value; }
        }
        /// <summary>
        /// Stored as a plain int and compared with CommodityType.Own.GetValue(). This property
        /// shares its name with the enum type, which is why the getters spell out
        /// ZalbeRio.BLL.CommodityType for the enum.
        /// </summary>
        public int CommodityType
        {
            get{ return _CommodityType; }
            set { _CommodityType = value; }
        }

        /// <summary>
        /// Only two results are possible: Own's name when the stored number parses to Own, and
        /// Customer's name for every other number, including ones with no named member.
        /// </summary>
        public string CommodityTypeName
        {
            get
            {
                // Inside this getter the bare name CommodityType resolves to the enum for the cast
                // and typeof, while this.CommodityType reads the int property.
                CommodityType _type = (CommodityType)Enum.Parse(typeof(CommodityType), this.CommodityType.ObjToString(""));
                if (_type == ZalbeRio.BLL.CommodityType.Own)
                {
                    return _type.GetName();
                }
                return ZalbeRio.BLL.CommodityType.Customer.GetName();
            }
        }
        public DateTime? SendDt
        {
            get{ return _SendDt; }
            set { _SendDt = value; }
        }
        public int? WarrantyId
        {
            get{ return _WarrantyId; }
            set { _WarrantyId = value; }
        }
        public int? ServiceLevel
        {
            get{ return _ServiceLevel; }
            set { _ServiceLevel = value; }
        }
        public string ProductConfig
        {
            get{ return _ProductConfig; }
            set { _ProductConfig = value; }
        }
        public string ProductAddend
        {
            get{ return _ProductAddend; }
            set { _ProductAddend = value; }
        }
        public string ProductProblems
        {
            get{ return _ProductProblems; }
            set { _ProductProblems = value; }
        }
        public int? ReceiveModeId
        {
            get{ return _ReceiveModeId; }
            set { _ReceiveModeId = value; }
        }
        public string CustomerName
        {
            get{ return _CustomerName; }
            set { _CustomerName = value; }
        }
        public DateTime? PlanCompleteDt
        {
            get{ return _PlanCompleteDt; }
            set { _PlanCompleteDt = value; }
        }
        /// <summary>
        /// Recomputed on each read by StrExt.MergeContact from SupplierUser and SupplierMobile with
        /// a single space as separator; it has no setter and no field.
        /// </summary>
        public string SupplierContact
        {
            get { return StrExt.MergeContact(this.SupplierUser, this.SupplierMobile, " "); }

        }
        public bool IsDeleted
        {
            get{ return _IsDeleted; }
            set { _IsDeleted = value; }
        }
        public bool? RepairCheckState
        {
            get { return _RepairCheckState; }
            set { _RepairCheckState = value; }
        }
        public DateTime? RepairCheckDt
        {
            get { return _RepairCheckDt; }
            set { _RepairCheckDt = value; }
        }
        public string RepairChecUser
        {
            get { return _RepairChecUser; }
            set { _RepairChecUser = value; }
        }
        public string WarehouseName
        {
            get{ return _WarehouseName; }
            set { _WarehouseName = value; }
        }
        /// <summary>
        /// Derived from the nullable CheckState through the ToCheckState extension, so null, true
        /// and false are the three inputs it can receive.
        /// </summary>
        public string CheckStateName
        {
            get { return CheckState.ToCheckState(); }
        }
        public bool? CheckState
        {
            get{ return _CheckState; }
            set { _CheckState = value; }
        }
        public DateTime? CheckDt
        {
            get{ return _CheckDt; }
            set { _CheckDt = value; }
        }
        public string CheckUser
        {
            get{ return _CheckUser; }
            set { _CheckUser = value; }
        }
        public DateTime? DeletedDt
        {
            get{ return _DeletedDt; }
            set { _DeletedDt = value; }
        }
        public string DeletedUser
        {
            get{ return _DeletedUser; }
            set { _DeletedUser = value; }
        }

        /// <summary>
        /// When SerialNumber is null it returns an empty string without a lookup. Otherwise every
        /// read calls RepairLogManager.GetCurrentLog, so binding a list of these rows performs one
        /// call per row per read.
        /// </summary>
        public string RepairLog
        {
            get
            {
                if (this.SerialNumber != null)
                {
                    return RepairLogManager.GetCurrentLog(this.SerialNumber);
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Kept as text and only stored here; nothing in this class fills it in or computes it from
        /// the dates.
        /// </summary>
        public string CountDownTimes
        {
            get { return _CountDownTimes; }
            set { _CountDownTimes = value; }
        }
        public int AreaId
        {
            get{ return _AreaId; }
            set { _AreaId = value; }
        }
        public string AreaName
        {
            get { return _AreaName; }
            set { _AreaName = value; }
        }
        public int CategoryId
        {
            get{ return _CategoryId; }
            set { _CategoryId = value; }
        }
        public string CategoryName
        {
            get{ return _CategoryName; }
            set { _CategoryName = value; }
        }
        /// <summary>
        /// Read by StateName, where 0 or less counts as "no state" and a positive value is parsed
        /// into RepairState.
        /// </summary>
        public int StateId
        {
            get{ return _StateId; }
            set { _StateId = value; }
        }
        public int OrderId
        {
            get{ return _OrderId; }
            set { _OrderId = value; }
        }
        public string OrderCode
        {
            get{ return _OrderCode; }
            set { _OrderCode = value; }
        }
        /// <summary>
        /// OrderDt is nullable while CreatedDt and UpdatedDt are not, so an unset CreatedDt or
        /// UpdatedDt reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime? OrderDt
        {
            get{ return _OrderDt; }
            set { _OrderDt = value; }
        }
        public int SupplierId
        {
            get{ return _SupplierId; }
            set { _SupplierId = value; }
        }
        public string SupplierName
        {
            get{ return _SupplierName; }
            set { _SupplierName = value; }
        }
        public string SupplierUser
        {
            get{ return _SupplierUser; }
            set { _SupplierUser = value; }
        }
        public string SupplierMobile
        {
            get{ return _SupplierMobile; }
            set { _SupplierMobile = value; }
        }
        public string SupplierAddress
        {
            get{ return _SupplierAddress; }
            set { _SupplierAddress = value; }
        }
        public int TotalQuantity
        {
            get{ return _TotalQuantity; }
            set { _TotalQuantity = value; }
        }
        public string OrderUser
        {
            get{ return _OrderUser; }
            set { _OrderUser = value; }
        }
        public int ShopId
        {
            get{ return _ShopId; }
            set { _ShopId = value; }
        }
        public DateTime CreatedDt
        {
            get{ return _CreatedDt; }
            set { _CreatedDt = value; }
        }
        public DateTime UpdatedDt
        {
            get{ return _UpdatedDt; }
            set { _UpdatedDt = value; }
        }
        public string CreatedUser
        {
            get{ return _CreatedUser; }
            set { _CreatedUser = value; }
        }
        public string UpdatedUser
        {
            get{ return _UpdatedUser; }
            set { _UpdatedUser = value; }
        }
        public string Remark
        {
            get{ return _Remark; }
            set { _Remark = value; }
        }
        public int DetailsId
        {
            get{ return _DetailsId; }
            set { _DetailsId = value; }
        }
        /// <summary>
        /// Also the key RepairLog passes to RepairLogManager; a null value switches the log off for
        /// this row.
        /// </summary>
        public string SerialNumber
        {
            get{ return _SerialNumber; }
            set { _SerialNumber = value; }
        }
        public int DetailsIndex
        {
            get{ return _DetailsIndex; }
            set { _DetailsIndex = value; }
        }
        public string DetailsRemark
        {
            get{ return _DetailsRemark; }
            set { _DetailsRemark = value; }
        }
        public string ShopName
        {
            get{ return _ShopName; }
            set { _ShopName = value; }
        }
        public string ProductGuid
        {
            get{ return _ProductGuid; }
            set { _ProductGuid = value; }
        }
        public int ProductId
        {
            get{ return _ProductId; }
            set { _ProductId = value; }
        }
        public string ProductName
        {
            get{ return _ProductName; }
            set { _ProductName = value; }
        }
        public int StockQuantity
        {
            get{ return _StockQuantity; }
            set { _StockQuantity = value; }
        }
        public int Quantity
        {
            get{ return _Quantity; }
            set { _Quantity = value; }
        }
        /// <summary>
        /// Price is nullable, so a missing price stays distinguishable from zero; the money totals
        /// further down are not nullable and default to 0.
        /// </summary>
        public decimal? Price
        {
            get{ return _Price; }
            set { _Price = value; }
        }
        public DateTime? BuyDt
        {
            get{ return _BuyDt; }
            set { _BuyDt = value; }
        }
        public DateTime? SaleDt
        {
            get{ return _SaleDt; }
            set { _SaleDt = value; }
        }
        /// <summary>
        /// Stored only; nothing here compares it with BuyDt, SaleDt or the current date.
        /// </summary>
        public DateTime? ExpirationDate
        {
            get{ return _ExpirationDate; }
            set { _ExpirationDate = value; }
        }
        public string InvoiceNo
        {
            get{ return _InvoiceNo; }
            set { _InvoiceNo = value; }
        }
        public string BarCode
        {
            get{ return _BarCode; }
            set { _BarCode = value; }
        }
        public int WarehouseId
        {
            get { return _WarehouseId; }
            set { _WarehouseId = value; }
        }
        public string ReceiveUser
        {
            get{ return _ReceiveUser; }
            set { _ReceiveUser = value; }
        }
        public DateTime? ReceiveDt
        {
            get{ return _ReceiveDt; }
            set { _ReceiveDt = value; }
        }
        public string WarrantyName
        {
            get{ return _WarrantyName; }
            set { _WarrantyName = value; }
        }
        public string SendModeName
        {
            get{ return _SendModeName; }
            set { _SendModeName = value; }
        }
        public string RepairUser
        {
            get{ return _RepairUser; }
            set { _RepairUser = value; }
        }
        /// <summary>
        /// ReceivablePayable, ReceivedPaid and NotTotalMoney are set separately, and this class
        /// enforces no arithmetic relation between them.
        /// </summary>
        public decimal ReceivablePayable
        {
            get { return _ReceivablePayable; }
            set { _ReceivablePayable = value; }
        }
        public decimal ReceivedPaid
        {
            get { return _ReceivedPaid; }
            set { _ReceivedPaid = value; }
        }
        public decimal NotTotalMoney
        {
            get { return _NotTotalMoney; }
            set { _NotTotalMoney = value; }
        }
        /// <summary>
        /// Plain stored count with no range check; negative or zero values are kept as given.
        /// </summary>
        public int SendTimes
        {
            get { return _SendTimes; }
            set { _SendTimes = value; }
        }
        #endregion
    }
}
