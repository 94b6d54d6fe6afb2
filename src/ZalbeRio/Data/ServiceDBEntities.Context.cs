/*
 * Exposes a database through Entity Framework 6. A DbContext subclass is built from a connection
 * string supplied by the caller and has one DbSet property per entity type, through which the rest
 * of the program queries, adds and removes rows. The model is meant to come from existing mapping
 * metadata, not from Code First, so the model-building hook refuses to run. Callers construct the
 * context, work through the DbSet properties, and persist tracked changes with SaveChanges on the
 * base class. Every accessor and both methods carry NoInlining, so the JIT keeps each one as a
 * separate call.
 */
namespace ZalbeRio.Data
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Runtime.CompilerServices;
    
    public partial class ServiceDBEntities : DbContext
    {
        /// <summary>
        /// conn goes straight to DbContext(string), which accepts either a full connection string
        /// or a "name=..." entry looked up in the application's connectionStrings configuration.
        /// For the model to load without reaching OnModelCreating, the string must be an
        /// EntityClient connection string that carries metadata paths. A plain provider connection
        /// string sends EF down the Code First path and fails below. Construction does not open the
        /// database; the connection opens on the first query or SaveChanges.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceDBEntities(string conn)
            : base(conn)
        {
        }
    
        /// <summary>
        /// EF6 calls this only when it builds the model by Code First convention, which happens
        /// when no mapping metadata came with the connection string. The modelBuilder it receives
        /// is never used to configure anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here makes a misconfigured connection fail on first use of the context.
            // Otherwise EF would infer a model from the entity classes and run the default
            // database initializer against that guess. The exception surfaces from the first
            // query, Find or SaveChanges, not from the constructor.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext's constructor finds public DbSet properties that have setters and assigns each
        /// one an instance. So none of these properties is null after construction, and callers
        /// need not initialize them; the public setter exists for that assignment.
        /// </summary>
        public DbSet<TAction> TAction { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Each property name matches its entity type name. Queries through a set are LINQ to
        /// Entities and run as SQL only when enumerated. A method the provider cannot translate
        /// therefore fails at enumeration, not where the query is written.
        /// </summary>
        public DbSet<TActionLog> TActionLog { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TAssignmentOrder> TAssignmentOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TBaseCategoryInfo> TBaseCategoryInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TBaseInfo> TBaseInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TCRKOrder> TCRKOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Entities loaded through any of these sets are tracked by this context instance, and
        /// edits to them are written only when SaveChanges runs. DbContext is not thread safe, so
        /// one instance must not be used by concurrent callers.
        /// </summary>
        public DbSet<TCRKOrderDetails> TCRKOrderDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TClient> TClient { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TCustomer> TCustomer { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TCustomerRepairCheckOrder> TCustomerRepairCheckOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TCustomerRepairOrder> TCustomerRepairOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TCustomerRepairOrderImageMapping> TCustomerRepairOrderImageMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TCustomerReturnOrder> TCustomerReturnOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TCustomerReturnOrderDetails> TCustomerReturnOrderDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Find on a set first checks entities already tracked by this context and queries the
        /// database only when the key is not there. It can therefore return a tracked copy that
        /// differs from the current row if another context has changed it since.
        /// </summary>
        public DbSet<TDatabaseBackUpFile> TDatabaseBackUpFile { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TDataUpdate> TDataUpdate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TDepartment> TDepartment { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TGrid> TGrid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TGroupModule> TGroupModule { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TImage> TImage { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TMainMenu> TMainMenu { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TMenuGroup> TMenuGroup { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TModule> TModule { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TModuleAction> TModuleAction { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TModuleItemCode> TModuleItemCode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TNavigationMenu> TNavigationMenu { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TOnlineUser> TOnlineUser { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Add on a set marks the entity as Added. Store-generated keys on that entity are filled
        /// in only after SaveChanges succeeds, so code that needs the new key has to read it after
        /// the save.
        /// </summary>
        public DbSet<TPaymentOrder> TPaymentOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TPaymentOrderDetails> TPaymentOrderDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProblems> TProblems { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProduct> TProduct { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProductFee> TProductFee { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProductFeeDetails> TProductFeeDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProductGuid> TProductGuid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProductImageMapping> TProductImageMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProductProblems> TProductProblems { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProductProblemsMapping> TProductProblemsMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProductRepairStateMapping> TProductRepairStateMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TProductState> TProductState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRepairLog> TRepairLog { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRepairProductParts> TRepairProductParts { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRepairQuoteConfirmOrder> TRepairQuoteConfirmOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRepairQuoteOrder> TRepairQuoteOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRepairQuoteOrderDetails> TRepairQuoteOrderDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRepairSelfMaterial> TRepairSelfMaterial { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRepairSelfUser> TRepairSelfUser { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRepairState> TRepairState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRepairStateCustom> TRepairStateCustom { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TReport> TReport { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TRole> TRole { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Remove marks a tracked entity as Deleted. Passing an entity that this context does not
        /// track throws, so an entity loaded by another context must be attached first.
        /// </summary>
        public DbSet<TRoleModuleActionMapping> TRoleModuleActionMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSaleOrder> TSaleOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSaleOrderDetails> TSaleOrderDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSendCustomerOrder> TSendCustomerOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSendCustomerOrderDetails> TSendCustomerOrderDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSendSupplierOrder> TSendSupplierOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSendSupplierOrderDetails> TSendSupplierOrderDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSetting> TSetting { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TShippingCompany> TShippingCompany { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TShippingOrder> TShippingOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TShippingOrderDetails> TShippingOrderDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TShippingOrderStatus> TShippingOrderStatus { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TShop> TShop { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TStock> TStock { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TStockDetails> TStockDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSupplier> TSupplier { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSupplierReturnOrder> TSupplierReturnOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSupplierReturnOrderDetails> TSupplierReturnOrderDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TSynProductLog> TSynProductLog { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TTextbox> TTextbox { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TToolBar> TToolBar { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TToolBarFormMapping> TToolBarFormMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// AsNoTracking on a set's query skips the change tracker. That suits read-only lookups,
        /// but SaveChanges ignores any edits made to the objects it returns.
        /// </summary>
        public DbSet<TUser> TUser { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TUserClient> TUserClient { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TUserImageMapping> TUserImageMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TUserMessage> TUserMessage { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TUserMessageAttachment> TUserMessageAttachment { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TUserMessageMapping> TUserMessageMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TUserRepairOrder> TUserRepairOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TUserRoleMapping> TUserRoleMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TUserShopMapping> TUserShopMapping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DbSet<TUserSuperior> TUserSuperior { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Set&lt;T&gt;() on the base class reaches any mapped entity type. A type added to the
        /// mapped model needs a matching DbSet property here only if callers are to reach it as a
        /// property.
        /// </summary>
        public DbSet<TWarehouse> TWarehouse { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
