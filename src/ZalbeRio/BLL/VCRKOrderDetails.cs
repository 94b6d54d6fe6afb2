/*
 * Holds one detail line of an order as a plain mutable record. Each property reads and writes its
 * own private field, with no validation, computation or rule linking fields, so whatever a caller
 * assigns comes back unchanged. Nullable types mark values that may be absent: the plan, check,
 * remind, buy and sale dates, the check state, CommodityType and the price. The non-nullable ids,
 * quantities, IsRemind and CreatedDt fall back to their type defaults.
 */
using System;
using System.Runtime;

namespace ZalbeRio.BLL
{
        /// <summary>
        /// The constructor below does nothing, so a new instance has null strings and nullables,
        /// zero ints, false IsRemind and DateTime.MinValue for CreatedDt until a caller assigns
        /// them.
        /// </summary>
        public class VCRKOrderDetails : VBaseEntity
        {
            private DateTime? _incApPlanCmpDate;
            public DateTime? PlanCompleteDt
            {
                get { return _incApPlanCmpDate; }
                set { _incApPlanCmpDate = value; }
            }
            /// <summary>
            /// IsRemind is backed by _incStockingDate, so the field and property names differ;
            /// trace uses through the property.
            /// </summary>
            private bool _incStockingDate;
            public bool IsRemind
            {
                get { return _incStockingDate; }
                set { _incStockingDate = value; }
            }
            private int? _goodType;
            public int? CommodityType
            {
                get { return _goodType; }
                set { _goodType = value; }
            }
           /// <summary>
           /// DetailsId uses _goodsID, while ProductId uses the separate _goodsID1, so the two ids
           /// are independent values.
           /// </summary>
           private int _goodsID;
           public int DetailsId
            {
               get { return _goodsID; }
                set { _goodsID = value; }
            }
            private int _goodsUID;
            public int DetailsIndex
            {
                get { return _goodsUID; }
                set { _goodsUID = value; }
            }
            private string _sn;
            public string SerialNumber
            {
                get { return _sn; }
                set { _sn = value; }

            }
            private int _documentsID;
            public int OrderId
            {
                get { return _documentsID; }
                set { _documentsID = value; }

            }
            /// <summary>
            /// CheckState has three states: null when no check result is recorded, otherwise true
            /// or false. Setting it does not touch CheckUser or CheckDt.
            /// </summary>
            private bool? _checkState;
            public bool? CheckState
            {
                get { return _checkState; }
                set { _checkState = value; }
            }

            private string _checkuser;
            public string CheckUser
            {
                get { return _checkuser; }
                set { _checkuser = value; }

            }
            private DateTime? _checkDate;
            public DateTime? CheckDt
            {
                get { return _checkDate; }
                set { _checkDate = value; }

            }
            private string _operateRemark;
            public string DetailsRemark
            {
                get { return _operateRemark; }
                set { _operateRemark = value; }

            }



            private string _warehouseName;
            public string WarehouseName
            {
                get { return _warehouseName; }
                set { _warehouseName = value; }
            }

            private string _shopName;
            public string ShopName { get { return _shopName; } set { _shopName = value; } }

            private DateTime? _remindedDate;//通知日期
            /// <summary>
            /// RemindDt and IsRemind are independent; setting one never changes the other.
            /// </summary>
            public DateTime? RemindDt
            {
                get { return _remindedDate; }
                set { _remindedDate = value; }
            }

            private string _goodsGuid;
          
            public string ProductGuid { get { return _goodsGuid; } set { _goodsGuid = value; } }

            private int _goodsID1;
            public int ProductId { get { return _goodsID1; } set { _goodsID1 = value; } }

            private string _goodsName;
            public string ProductName { get { return _goodsName; } set { _goodsName = value; } }

            private int _quantityEnable;
            public int StockQuantity { get { return _quantityEnable; } set { _quantityEnable = value; } }

            /// <summary>
            /// Quantity is not checked against StockQuantity, so it may exceed it or be negative
            /// unless callers check.
            /// </summary>
            private int _goodsQuantity;
            public int Quantity { get { return _goodsQuantity; } set { _goodsQuantity = value; } }

            private decimal? _purchPrice;
            public decimal? Price { get { return _purchPrice; } set { _purchPrice = value; } }

            private DateTime? _purchaseTime;
            public DateTime? BuyDt
            {
                get { return _purchaseTime; }
                set { _purchaseTime = value; }

            }
            private DateTime? _inventorySalesDate;
            public DateTime? SaleDt
            {
                get { return _inventorySalesDate; }
                set { _inventorySalesDate = value; }

            }
            private string _invoiceNo;
            public string InvoiceNo
            {
                get { return _invoiceNo; }
                set { _invoiceNo = value; }

            }
            private string _barCode;
            public string BarCode
            {
                get { return _barCode; }
                set { _barCode = value; }
            }
            private int _shopID;
            public int ShopId
            {
                get { return _shopID; }
                set { _shopID = value; }
            }

            private int _wareID;
            public int WarehouseId
            {
                get { return _wareID; }
                set { _wareID = value; }
            }

            private DateTime _createdDate;
            public DateTime CreatedDt
            {
                get { return _createdDate; }
                set { _createdDate = value; }
            }
            /// <summary>
            /// CreatedUser is backed by _lastUpdatedUser; this type keeps no separate update user
            /// or update time.
            /// </summary>
            private string _lastUpdatedUser;
            public string CreatedUser
            {
                get { return _lastUpdatedUser; }
                set { _lastUpdatedUser = value; }
            }
            private int _goodsType;
            /// <summary>
            /// GoodType is a non-nullable int apart from the nullable CommodityType, so an unset
            /// GoodType reads 0 while an unset CommodityType reads null.
            /// </summary>
            public int GoodType
            {
                get { return _goodsType; }
                set { _goodsType = value; }
            }
     

        public VCRKOrderDetails()
        {
        }

    }
}
