/*
 * Holds one warehouse record as plain fields behind get/set properties, with no validation,
 * computation or persistence of its own. The scalar values cover identity, contact details, flags,
 * audit stamps and quantity settings. A single reference to a TBaseCategoryInfo and four
 * collections of related orders and stock rows link it to other records. The constructor's only
 * work is to start the four collections empty. After that, whatever a caller assigns is stored and
 * returned unchanged, so any rule about the values lives in the code that uses this class.
 */
namespace ZalbeRio.Data
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// The class is not sealed, and its reference and collection properties are virtual, so a
    /// subclass can override those accessors to supply or intercept related data; the scalar
    /// properties are not virtual and always read and write their own field.
    /// </summary>
    public class TWarehouse
    {
        /// <summary>
        /// Backing fields start at the language defaults until a setter runs: ints are 0, bools
        /// false, strings and the category reference null.
        /// </summary>
        private int warehouseId;
        private string warehouseCode;
        private string warehouseName;
        /// <summary>
        /// Unlike the other ids, this one is nullable, so a warehouse can carry no area value at
        /// all; it starts as null rather than 0, and readers must check HasValue before using
        /// Value.
        /// </summary>
        private Nullable<int> areaId;
        private string contactUser;
        private string mobile;
        private string tel;
        private string fax;
        private string email;
        private string address;
        private string remark;
        /// <summary>
        /// Both flags start false, so a new instance is neither default nor enabled until set;
        /// nothing here stops several instances from having IsDefault set to true.
        /// </summary>
        private bool isDefault;
        private bool enabled;
        /// <summary>
        /// These start at DateTime.MinValue and are never stamped automatically; the class does not
        /// check that the update time is not earlier than the creation time.
        /// </summary>
        private System.DateTime createdDt;
        private System.DateTime updatedDt;
        private string createdUser;
        private string updatedUser;
        private int displayOrder;
        /// <summary>
        /// A stored number, not a sum: it is not recomputed from the stock collection, so it stays
        /// at whatever was last assigned even when rows are added to or removed from TStock.
        /// </summary>
        private int totalQuantity;
        private string qq;
        /// <summary>
        /// These two thresholds are independent ints with no check between them; for example, a
        /// minimum of 50 and a maximum of 10 are both accepted as given, and negative values are
        /// also stored.
        /// </summary>
        private int lpAlarmMinQuantity;
        private int hpAlarmMaxQuantity;
        private int shopId;
        private int warehouseTypeId;
        /// <summary>
        /// This reference is not created in the constructor, so it stays null until assigned,
        /// unlike the four collections below.
        /// </summary>
        private TBaseCategoryInfo baseCategoryInfo;
        /// <summary>
        /// The four collection fields are typed as ICollection, so any collection can be placed
        /// here through the setters; only the constructor's defaults are known to be HashSets.
        /// </summary>
        private ICollection<TCRKOrder> crkOrders;
        private ICollection<TCustomerReturnOrder> customerReturnOrders;
        private ICollection<TSaleOrder> saleOrders;
        private ICollection<TStock> stocks;

        /// <summary>
        /// NoInlining keeps the constructor and every property accessor as a real method call that
        /// the JIT will not fold into its caller, so each call shows up as its own frame in stack
        /// traces and profilers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TWarehouse()
        {
            // The collections are set through the properties, not the fields, so a subclass that
            // overrides these virtual setters sees these assignments during construction.
            this.TCRKOrder = new HashSet<TCRKOrder>();
            this.TCustomerReturnOrder = new HashSet<TCustomerReturnOrder>();
            this.TSaleOrder = new HashSet<TSaleOrder>();
            // After construction all four collections are empty and not null, so callers can Add
            // at once; a later setter call can still replace one with another collection or with
            // null.
            this.TStock = new HashSet<TStock>();
        }
        /// <summary>
        /// Every property below maps straight onto one field with no conversion, so a value read
        /// back is always the value last written.
        /// </summary>
        public int WarehouseId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.warehouseId; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.warehouseId = value; } }
        public string WarehouseCode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.warehouseCode; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.warehouseCode = value; } }
        public string WarehouseName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.warehouseName; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.warehouseName = value; } }
        /// <summary>
        /// Assigning a plain int converts it to a nullable that has a value; assigning null clears
        /// it.
        /// </summary>
        public Nullable<int> AreaId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.areaId; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.areaId = value; } }
        public string ContactUser { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.contactUser; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.contactUser = value; } }
        public string Mobile { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.mobile; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.mobile = value; } }
        public string Tel { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.tel; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.tel = value; } }
        public string Fax { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.fax; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.fax = value; } }
        public string Email { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.email; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.email = value; } }
        public string Address { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.address; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.address = value; } }
        public string Remark { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.remark; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.remark = value; } }
        /// <summary>
        /// Setting this flag on one instance does not change any other instance.
        /// </summary>
        public bool IsDefault { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.isDefault; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.isDefault = value; } }
        public bool Enabled { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.enabled; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.enabled = value; } }
        public System.DateTime CreatedDt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.createdDt; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.createdDt = value; } }
        public System.DateTime UpdatedDt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.updatedDt; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.updatedDt = value; } }
        public string CreatedUser { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.createdUser; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.createdUser = value; } }
        public string UpdatedUser { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.updatedUser; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.updatedUser = value; } }
        public int DisplayOrder { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.displayOrder; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.displayOrder = value; } }
        /// <summary>
        /// Reading this value does not look at TStock; code that needs a live total must count the
        /// stock rows itself.
        /// </summary>
        public int TotalQuantity { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.totalQuantity; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.totalQuantity = value; } }
        public string QQ { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.qq; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.qq = value; } }
        public int LPAlarmMinQuantity { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.lpAlarmMinQuantity; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.lpAlarmMinQuantity = value; } }
        public int HPAlarmMaxQuantity { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.hpAlarmMaxQuantity; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.hpAlarmMaxQuantity = value; } }
        public int ShopId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.shopId; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.shopId = value; } }
        public int WarehouseTypeId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.warehouseTypeId; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.warehouseTypeId = value; } }
        /// <summary>
        /// A setter for this reference does not change WarehouseTypeId or any other field, so the
        /// two can disagree.
        /// </summary>
        public virtual TBaseCategoryInfo TBaseCategoryInfo { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.baseCategoryInfo; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.baseCategoryInfo = value; } }
        /// <summary>
        /// This getter returns the stored collection itself, not a copy, so adding to the result
        /// changes this warehouse's collection directly.
        /// </summary>
        public virtual ICollection<TCRKOrder> TCRKOrder { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.crkOrders; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.crkOrders = value; } }
        public virtual ICollection<TCustomerReturnOrder> TCustomerReturnOrder { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.customerReturnOrders; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.customerReturnOrders = value; } }
        public virtual ICollection<TSaleOrder> TSaleOrder { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.saleOrders; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.saleOrders = value; } }
        /// <summary>
        /// With the default HashSet, adding the same TStock instance twice leaves a single entry
        /// and Add returns false the second time; a replacement collection assigned here may behave
        /// differently.
        /// </summary>
        public virtual ICollection<TStock> TStock { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.stocks; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.stocks = value; } }
    }
}
