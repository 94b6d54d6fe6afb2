/*
 * Holds one sales-order record for listing, with order header values and one detail line's values
 * side by side in a single object. All but two members are plain get/set properties over private
 * fields, and none of them checks, converts or links the values they store. CheckStateName and
 * CustomerWebNo are the only derived values. They have no backing field and are rebuilt on every
 * read, so they always reflect the current CheckState or CustomerWebType and CustomerWebId. No
 * order of calls is needed.
 */
namespace ZalbeRio.BLL
{
    using ZalbeRio.Common;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Derives from VBaseEntity. Unset fields keep the language defaults: null for strings, 0 for
    /// ints and decimals, DateTime.MinValue for plain DateTime, and null for the nullable ones.
    /// </summary>
    public class VSaleOrderList : VBaseEntity
    {
        /// <summary>
        /// The fields from here through _deletedUser describe the order as a whole, such as shop,
        /// customer, warehouse, audit users and times, and check and delete state.
        /// </summary>
        private string _shopName;
        private int _orderId;
        private string _orderNO;
        private string _shippingOrderCode;
        private int _customerId;
        private string _orderCode;
        private string _customerName;
        private string _customerUser;
        private string _customerMobile;
        private string _customerAddress;
        private string _customerWebType;
        private string _customerWebId;
        private int _warehouseId;
        private string _warehouseName;
        /// <summary>
        /// Plain DateTime, so an unset order date reads as DateTime.MinValue, not null. Callers
        /// cannot tell "not set" apart from that value.
        /// </summary>
        private DateTime _orderDt;
        private int _totalQuantity;
        private int _shopId;
        private string _remark;
        private DateTime _createdDt;
        private DateTime _updatedDt;
        private string _createdUser;
        private string _updatedUser;
        private string _orderUser;
        /// <summary>
        /// Nullable, so the check state has three values: true, false and null. Null is passed
        /// through unchanged to ToCheckState by CheckStateName.
        /// </summary>
        private bool? _checkState;
        private string _checkUser;
        /// <summary>
        /// _checkDt and _deletedDt are nullable and can be null for "not happened". Nothing here
        /// ties _checkDt to _checkState or _deletedDt to _deletedUser.
        /// </summary>
        private DateTime? _checkDt;
        private DateTime? _deletedDt;
        private string _deletedUser;
        /// <summary>
        /// The fields from here to the end describe a single detail line: its id and index,
        /// product, lot data, dates, quantity and money.
        /// </summary>
        private int _detailsId;
        private int _detailsIndex;
        private int _productId;
        private string _productCode;
        private string _productName;
        private string _serialNumber;
        private string _batchNo;
        private string _barCode;
        /// <summary>
        /// _produceDt, _saleDt and _expirationDate are plain DateTime, so unset values read as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _produceDt;
        private DateTime _saleDt;
        private DateTime _expirationDate;
        /// <summary>
        /// _quantity is an int while _price and _totalMoney are decimals. Money is kept in decimal
        /// and never mixed with floating point here.
        /// </summary>
        private int _quantity;
        private decimal _price;
        private decimal _totalMoney;
        private string _detailsRemark;

        /// <summary>
        /// Sets nothing, so every field starts at its default until set through the properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VSaleOrderList()
        {
        }

        /// <summary>
        /// Read-only and computed. Setting CheckState changes what this returns on the next read,
        /// with no cached copy to refresh.
        /// </summary>
        public string CheckStateName
        {
            // Calls the ToCheckState extension on the nullable CheckState on every read. There is
            // no null check here, so a null state reaches ToCheckState as it is.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.CheckState.ToCheckState();
        }

        /// <summary>
        /// Read-only and computed from CustomerWebType and CustomerWebId, so it has no setter and
        /// no field.
        /// </summary>
        public string CustomerWebNo
        {
            // Passes CustomerWebType first, CustomerWebId second and a fixed third argument to
            // StrExt.MergeString. Swapping the first two would change the result. Null parts are
            // passed on unchecked.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                StrExt.MergeString(this.CustomerWebType, this.CustomerWebId, "UNREADABLE_STRING");
        }

        /// <summary>
        /// Like every plain property below, the getter returns the field and the setter stores the
        /// value as given, with no trimming, null check or change event.
        /// </summary>
        public string ShopName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._shopName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._shopName = value;
        }

        /// <summary>
        /// An int key that defaults to 0 when unset. Nothing here rejects 0 or negative ids.
        /// </summary>
        public int OrderId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._orderId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._orderId = value;
        }

        /// <summary>
        /// OrderNO, OrderCode and ShippingOrderCode are three separate strings. Setting one never
        /// updates the others.
        /// </summary>
        public string OrderNO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._orderNO;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._orderNO = value;
        }

        public string ShippingOrderCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._shippingOrderCode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._shippingOrderCode = value;
        }

        public int CustomerId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._customerId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._customerId = value;
        }

        public string OrderCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._orderCode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._orderCode = value;
        }

        public string CustomerName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._customerName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._customerName = value;
        }

        public string CustomerUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._customerUser;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._customerUser = value;
        }

        public string CustomerMobile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._customerMobile;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._customerMobile = value;
        }

        public string CustomerAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._customerAddress;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._customerAddress = value;
        }

        /// <summary>
        /// An input to CustomerWebNo. Changing it changes CustomerWebNo on its next read.
        /// </summary>
        public string CustomerWebType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._customerWebType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._customerWebType = value;
        }

        /// <summary>
        /// The second input to CustomerWebNo, used after CustomerWebType in the merge.
        /// </summary>
        public string CustomerWebId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._customerWebId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._customerWebId = value;
        }

        public int WarehouseId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._warehouseId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._warehouseId = value;
        }

        public string WarehouseName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._warehouseName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._warehouseName = value;
        }

        /// <summary>
        /// Stored as given. It is not compared with CreatedDt, SaleDt or any other date.
        /// </summary>
        public DateTime OrderDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._orderDt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._orderDt = value;
        }

        /// <summary>
        /// Stored on its own and not summed from Quantity. For a value built from lines of 2 and 3,
        /// this stays at whatever was set, not 5, unless the caller sets it.
        /// </summary>
        public int TotalQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._totalQuantity;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._totalQuantity = value;
        }

        public int ShopId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._shopId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._shopId = value;
        }

        public string Remark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._remark;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._remark = value;
        }

        public DateTime CreatedDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._createdDt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._createdDt = value;
        }

        public DateTime UpdatedDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._updatedDt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._updatedDt = value;
        }

        public string CreatedUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._createdUser;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._createdUser = value;
        }

        public string UpdatedUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._updatedUser;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._updatedUser = value;
        }

        public string OrderUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._orderUser;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._orderUser = value;
        }

        /// <summary>
        /// The source for CheckStateName. Null, true and false are all accepted.
        /// </summary>
        public bool? CheckState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._checkState;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._checkState = value;
        }

        public string CheckUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._checkUser;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._checkUser = value;
        }

        /// <summary>
        /// Independent of CheckState. A record can have a check time with a null state, or the
        /// reverse, since neither setter touches the other.
        /// </summary>
        public DateTime? CheckDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._checkDt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._checkDt = value;
        }

        /// <summary>
        /// Null unless set. No other property here reads it, so a set value does not hide the
        /// record or change any other member.
        /// </summary>
        public DateTime? DeletedDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._deletedDt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._deletedDt = value;
        }

        public string DeletedUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._deletedUser;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._deletedUser = value;
        }

        public int DetailsId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._detailsId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._detailsId = value;
        }

        /// <summary>
        /// A plain int with no uniqueness or range check. Two objects may hold the same
        /// DetailsIndex for one OrderId.
        /// </summary>
        public int DetailsIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._detailsIndex;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._detailsIndex = value;
        }

        public int ProductId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._productId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._productId = value;
        }

        public string ProductCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._productCode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._productCode = value;
        }

        public string ProductName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._productName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._productName = value;
        }

        public string SerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._serialNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._serialNumber = value;
        }

        public string BatchNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._batchNo;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._batchNo = value;
        }

        public string BarCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._barCode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._barCode = value;
        }

        public DateTime ProduceDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._produceDt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._produceDt = value;
        }

        public DateTime SaleDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._saleDt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._saleDt = value;
        }

        /// <summary>
        /// No check against ProduceDt or SaleDt. An expiration earlier than the produce date is
        /// stored as is.
        /// </summary>
        public DateTime ExpirationDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._expirationDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._expirationDate = value;
        }

        /// <summary>
        /// Accepts any int, including 0 and negatives. It does not update TotalQuantity or
        /// TotalMoney.
        /// </summary>
        public int Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._quantity;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._quantity = value;
        }

        /// <summary>
        /// A decimal unit price stored as given. Changing it does not recompute TotalMoney.
        /// </summary>
        public decimal Price
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._price;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._price = value;
        }

        /// <summary>
        /// Not derived from Price and Quantity. With Quantity 3 and Price 2.50 it stays at its own
        /// value, 0 if never set, not 7.50, until a caller sets it.
        /// </summary>
        public decimal TotalMoney
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._totalMoney;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._totalMoney = value;
        }

        /// <summary>
        /// A separate line-level note, kept apart from the order-level Remark. Setting one leaves
        /// the other unchanged.
        /// </summary>
        public string DetailsRemark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._detailsRemark;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this._detailsRemark = value;
        }
    }
}
