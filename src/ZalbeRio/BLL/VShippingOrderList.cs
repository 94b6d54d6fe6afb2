/*
 * Holds one flat record of a shipping order together with a single detail entry, as a private
 * field and a public read/write property for each value. Order-level values sit beside
 * detail-level values in the same object: company, codes, sender and receiver contacts, total,
 * check state and audit stamps on one side, and details id, index, serial number and remark on the
 * other. Nothing in the class links the two groups, so any grouping of records by OrderId is left
 * to the code that fills or reads them. Every accessor only reads or writes its own field, with no
 * validation, derived value or locking, so the order in which properties are set never changes the
 * result.
 */
namespace ZalbeRio.BLL {
    using System;
    
    
    /// <summary>
    /// Derives from VBaseEntity, but no member here overrides, hides or calls into that base, so
    /// everything declared below is plain storage that works the same whatever the base type adds.
    /// </summary>
    public class VShippingOrderList : VBaseEntity {
        
        /// <summary>
        /// Every backing field starts at its type default until its setter runs: 0 for int, null
        /// for string, zero for decimal, false for bool, DateTime.MinValue for DateTime and null
        /// for the nullable fields. A freshly built instance therefore reports OrderId 0 and
        /// CompanyName null.
        /// </summary>
        private int orderId;
        
        private int companyId;
        
        private string companyName;
        
        private string orderCode;
        
        /// <summary>
        /// Because this DateTime is not nullable, an order date that was never assigned reads back
        /// as DateTime.MinValue rather than null, so a null check cannot detect it.
        /// </summary>
        private System.DateTime orderDt;
        
        private string shipOrderCode;
        
        /// <summary>
        /// The receiver is kept as an id plus separate text fields, and nothing keeps them
        /// consistent. For example, setting ReceiveCompanyId to 5 leaves ReceiveCompany,
        /// ReceiveUser and the other receiver strings exactly as they were.
        /// </summary>
        private int receiveCompanyId;
        
        private string receiveCompany;
        
        private string receiveUser;
        
        private string receiveAddress;
        
        private string receiveAreaCode;
        
        private string receiveTel;
        
        /// <summary>
        /// The sender fields mirror the receiver fields one for one. They are likewise independent:
        /// changing SendCompanyId does not refresh SendCompany, SendUser, SendTel, SendAreaCode or
        /// SendAddress.
        /// </summary>
        private int sendCompanyId;
        
        private string sendCompany;
        
        private string sendUser;
        
        private string sendTel;
        
        private string sendAreaCode;
        
        private string sendAddress;
        
        /// <summary>
        /// Holds the total exactly as assigned. It is not summed from any detail values, not
        /// rounded, and not checked for sign, so a negative amount is stored as given.
        /// </summary>
        private decimal totalMoney;
        
        private int shopId;
        
        /// <summary>
        /// The nullable bool gives three states: null, true or false. The class does not tie it to
        /// CheckUser or CheckDt, so setting CheckState to true still leaves CheckDt null unless
        /// that property is assigned as well.
        /// </summary>
        private System.Nullable<bool> checkState;
        
        private string checkUser;
        
        private System.Nullable<System.DateTime> checkDt;
        
        /// <summary>
        /// A plain bool that defaults to false. It is independent of the check fields, so a record
        /// can report IsSend true while CheckState is still null.
        /// </summary>
        private bool isSend;
        
        /// <summary>
        /// The audit stamps are never set automatically. CreatedDt and UpdatedDt stay at
        /// DateTime.MinValue until assigned, and nothing enforces that UpdatedDt is not earlier
        /// than CreatedDt.
        /// </summary>
        private System.DateTime createdDt;
        
        private System.DateTime updatedDt;
        
        private string createdUser;
        
        private string updatedUser;
        
        private string remark;
        
        /// <summary>
        /// The detail fields describe exactly one detail entry per object. DetailsIndex accepts any
        /// int, including 0 and negative values, and nothing here checks DetailsId or SerialNumber
        /// for uniqueness across instances.
        /// </summary>
        private int detailsId;
        
        private int detailsIndex;
        
        private string serialNumber;
        
        private string detailsRemark;

        public int OrderId {
            // NoInlining stops the JIT from folding this getter into its callers, so every read is
            // a real method call. The same attribute appears on each getter and setter in the
            // class.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.orderId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Assigns the value with no range check, so 0 or a negative id is accepted and
                // read back unchanged.
                this.orderId = value;
            }
        }
        
        public int CompanyId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.companyId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.companyId = value;
            }
        }
        
        public string CompanyName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.companyName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.companyName = value;
            }
        }
        
        public string OrderCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.orderCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.orderCode = value;
            }
        }
        
        /// <summary>
        /// Getting and setting copy the DateTime value as-is, and its Kind is kept. No conversion
        /// between local time and UTC happens here.
        /// </summary>
        public System.DateTime OrderDt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.orderDt;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.orderDt = value;
            }
        }
        
        public string ShipOrderCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.shipOrderCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Stored independently of OrderCode, so the two codes can be set in any order and
                // either may stay null.
                this.shipOrderCode = value;
            }
        }
        
        public int ReceiveCompanyId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.receiveCompanyId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.receiveCompanyId = value;
            }
        }
        
        public string ReceiveCompany {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.receiveCompany;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.receiveCompany = value;
            }
        }
        
        public string ReceiveUser {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.receiveUser;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.receiveUser = value;
            }
        }
        
        public string ReceiveAddress {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.receiveAddress;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.receiveAddress = value;
            }
        }
        
        public string ReceiveAreaCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.receiveAreaCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.receiveAreaCode = value;
            }
        }
        
        public string ReceiveTel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.receiveTel;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.receiveTel = value;
            }
        }
        
        public int SendCompanyId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.sendCompanyId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.sendCompanyId = value;
            }
        }
        
        public string SendCompany {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.sendCompany;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.sendCompany = value;
            }
        }
        
        public string SendUser {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.sendUser;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.sendUser = value;
            }
        }
        
        public string SendTel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.sendTel;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.sendTel = value;
            }
        }
        
        public string SendAreaCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.sendAreaCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.sendAreaCode = value;
            }
        }
        
        public string SendAddress {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.sendAddress;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.sendAddress = value;
            }
        }
        
        /// <summary>
        /// The setter stores the decimal unchanged, scale included. For example, assigning 12.50m
        /// reads back as 12.50m, and 12.345m reads back as 12.345m, not rounded to two places.
        /// </summary>
        public decimal TotalMoney {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.totalMoney;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.totalMoney = value;
            }
        }
        
        public int ShopId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.shopId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.shopId = value;
            }
        }
        
        /// <summary>
        /// Returns the nullable value as-is. Callers need HasValue or GetValueOrDefault to tell
        /// "not yet checked" (null) apart from an explicit false.
        /// </summary>
        public System.Nullable<bool> CheckState {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.checkState;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.checkState = value;
            }
        }
        
        public string CheckUser {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.checkUser;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.checkUser = value;
            }
        }
        
        /// <summary>
        /// Null means no check time has been assigned. Any DateTime, including DateTime.MinValue,
        /// counts as a real stored value and is distinct from null.
        /// </summary>
        public System.Nullable<System.DateTime> CheckDt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.checkDt;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.checkDt = value;
            }
        }
        
        /// <summary>
        /// Reading this property never looks at CheckState or CheckDt. It returns only the last
        /// value written through its own setter.
        /// </summary>
        public bool IsSend {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.isSend;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.isSend = value;
            }
        }
        
        /// <summary>
        /// Returns DateTime.MinValue when no creation time has been assigned, since the field
        /// cannot hold null. Callers have to compare against that value to detect the unset case.
        /// </summary>
        public System.DateTime CreatedDt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.createdDt;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.createdDt = value;
            }
        }
        
        public System.DateTime UpdatedDt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.updatedDt;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.updatedDt = value;
            }
        }
        
        /// <summary>
        /// The created and updated user names are separate strings with no defaulting. Assigning
        /// UpdatedUser leaves CreatedUser untouched, and either may be null.
        /// </summary>
        public string CreatedUser {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.createdUser;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.createdUser = value;
            }
        }
        
        public string UpdatedUser {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.updatedUser;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.updatedUser = value;
            }
        }
        
        /// <summary>
        /// This order-level remark is separate from DetailsRemark. Writing one never changes the
        /// other, so a record can carry two different remarks at once.
        /// </summary>
        public string Remark {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.remark;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.remark = value;
            }
        }
        
        /// <summary>
        /// Returns 0 when the detail id was never assigned. A stored 0 looks the same, so this
        /// property alone cannot show whether a detail is present.
        /// </summary>
        public int DetailsId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.detailsId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.detailsId = value;
            }
        }
        
        /// <summary>
        /// Holds the position value exactly as given. No numbering rule, such as a zero or one
        /// start, is applied here.
        /// </summary>
        public int DetailsIndex {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.detailsIndex;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.detailsIndex = value;
            }
        }
        
        /// <summary>
        /// Null until assigned. The value is returned as stored, with no trimming or format check.
        /// </summary>
        public string SerialNumber {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.serialNumber;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.serialNumber = value;
            }
        }
        
        /// <summary>
        /// The detail-level remark, kept apart from Remark. For example, setting DetailsRemark to a
        /// text leaves Remark null if it was never set.
        /// </summary>
        public string DetailsRemark {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.detailsRemark;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // This is the last setter in the class. Like every other setter here it overwrites
                // its field with no side effects on any other field.
                this.detailsRemark = value;
            }
        }
    }
}
