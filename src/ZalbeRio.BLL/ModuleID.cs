namespace ZalbeRio.BLL
{
    /// <summary>
    /// 模块编号（TModule.ModuleId），菜单、工具栏、表格列、权限与选择助手按它查找模块
    /// </summary>
    public static class ModuleID
    {
        public const string Brand = "Brand";
        public const string CKOrder = "CKOrder";
        public const string CKOrderHelper = "CKOrderHelper";
        public const string CanSendCustomerHelper = "CanSendCustomerHelper";
        public const string CanSupplierReturnHelper = "CanSupplierReturnHelper";
        public const string Customer = "Customer";
        public const string CustomerAccountDetails = "CustomerAccountDetails";
        public const string CustomerAccountList = "CustomerAccountList";
        public const string CustomerArea = "CustomerArea";
        public const string CustomerCategory = "CustomerCategory";
        public const string CustomerExchangeInProductHelper = "CustomerExchangeInProductHelper";
        public const string CustomerExchangeOutProductHelper = "CustomerExchangeOutProductHelper";
        public const string CustomerGetType = "CustomerGetType";
        public const string CustomerHelper = "CustomerHelper";
        public const string CustomerOrder = "CustomerOrder";
        public const string CustomerOrderFeeList = "CustomerOrderFeeList";
        public const string CustomerOrderQueryList = "CustomerOrderQueryList";
        public const string CustomerReturnOrder = "CustomerReturnOrder";
        public const string CustomerReturnOrderDetail = "CustomerReturnOrderDetail";
        public const string CustomerReturnOrderList = "CustomerReturnOrderList";
        public const string CustomerSendOrder = "CustomerSendOrder";
        public const string CustomerSource = "CustomerSource";
        public const string CustomerSourceHelper = "CustomerSourceHelper";
        public const string CustomerType = "CustomerType";
        public const string CustomerTypeHelper = "CustomerTypeHelper";
        public const string DepartmentHelper = "DepartmentHelper";
        public const string EnumCRKType = "EnumCRKType";
        public const string ExpressOrder = "ExpressOrder";
        public const string Message = "Message";
        public const string NewSerialHelper = "NewSerialHelper";
        public const string NextState = "NextState";
        public const string NotBaoXiuOrderList = "NotBaoXiuOrderList";
        public const string NotRepairQuoteConfirmList = "NotRepairQuoteConfirmList";
        public const string NotRepairQuoteOrderList = "NotRepairQuoteOrderList";
        public const string NotRepairSelfOrderList = "NotRepairSelfOrderList";
        public const string NotSendSupplierOrderList = "NotSendSupplierOrderList";
        public const string NotSupplierReturnOrderList = "NotSupplierReturnOrderList";
        public const string OrderShipList = "OrderShipList";
        public const string PaySubject = "PaySubject";
        public const string PaySubjectHelper = "PaySubjectHelper";
        public const string PaymentModeHelper = "PaymentModeHelper";
        public const string PaymentMoneyOrder = "PaymentMoneyOrder";
        public const string PaymentMoneyOrderHelper = "PaymentMoneyOrderHelper";
        public const string PaymentOrderSummaryHelper = "PaymentOrderSummaryHelper";
        public const string Product = "Product";
        public const string ProductAddend = "ProductAddend";
        public const string ProductCategory = "ProductCategory";
        public const string ProductCategoryHelper = "ProductCategoryHelper";
        public const string ProductColor = "ProductColor";
        public const string ProductConfigHelper = "ProductConfigHelper";
        public const string ProductFullHelper = "ProductFullHelper";
        public const string ProductGuid = "ProductGuid";
        public const string ProductHelper = "ProductHelper";
        public const string ProductOrder = "ProductOrder";
        public const string ProductProblems = "ProductProblems";
        public const string ProductProblemsHelper = "ProductProblemsHelper";
        public const string RKOrder = "RKOrder";
        public const string ReceiveMode = "ReceiveMode";
        public const string ReceiveMoneyOrder = "ReceiveMoneyOrder";
        public const string ReceiveMoneyOrderHelper = "ReceiveMoneyOrderHelper";
        public const string ReceiveOrderSummaryHelper = "ReceiveOrderSummaryHelper";
        public const string ReceiveUser = "ReceiveUser";
        public const string RepairLog = "RepairLog";
        public const string RepairPayMoneyOrder = "RepairPayMoneyOrder";
        public const string RepairPayMoneyOrderHelper = "RepairPayMoneyOrderHelper";
        public const string RepairQuoteOrder = "RepairQuoteOrder";
        public const string RepairQuoteOrderList = "RepairQuoteOrderList";
        public const string RepairQuoteOrderHelper = "RepairQuoteOrderHelper";
        public const string RepairState = "RepairState";
        public const string Role = "Role";
        public const string SaleOrder = "SaleOrder";
        public const string SelfRepairOrder_Add = "SelfRepairOrder_Add";
        public const string SendCustomerOrder = "SendCustomerOrder";
        public const string SendCustomerOrderHelper = "SendCustomerOrderHelper";
        public const string SendCustomerOrderList = "SendCustomerOrderList";
        public const string SendExchangedCustomerOrder = "SendExchangedCustomerOrder";
        public const string SendSuppOrder = "SendSuppOrder";
        public const string SendSupplierOrder = "SendSupplierOrder";
        public const string SendSupplierOrderHelper = "SendSupplierOrderHelper";
        public const string SendSupplierOrderList = "SendSupplierOrderList";
        public const string ServiceLevel = "ServiceLevel";
        public const string ShippingCompany = "ShippingCompany";
        public const string ShippingCompanyHelper = "ShippingCompanyHelper";
        public const string ShippingOrder = "ShippingOrder";
        public const string ShippingOrderHelper = "ShippingOrderHelper";
        public const string ShippingOrderID = "ShippingOrderID";
        public const string ShippingOrderList = "ShippingOrderList";
        public const string Shop = "Shop";
        public const string ShopArea = "ShopArea";
        public const string ShopHelper = "ShopHelper";
        public const string Supplier = "Supplier";
        public const string SupplierAccountDetails = "SupplierAccountDetails";
        public const string SupplierAccountList = "SupplierAccountList";
        public const string SupplierArea = "SupplierArea";
        public const string SupplierCategory = "SupplierCategory";
        public const string SupplierExchangedOutProductHelper = "SupplierExchangedOutProductHelper";
        public const string SupplierExchangedReturnOrder = "SupplierExchangedReturnOrder";
        public const string SupplierHelper = "SupplierHelper";
        public const string SupplierOrderFeeList = "SupplierOrderFeeList";
        public const string SupplierReturnOrder = "SupplierReturnOrder";
        public const string SupplierReturnOrderHelper = "SupplierReturnOrderHelper";
        public const string SupplierReturnOrderList = "SupplierReturnOrderList";
        public const string SupplierType = "SupplierType";
        public const string SupplierTypeHelper = "SupplierTypeHelper";
        public const string User = "User";
        public const string UserHelper = "UserHelper";
        public const string Users = "Users";
        public const string VFullPaymentOrderListHelper = "VFullPaymentOrderListHelper";
        public const string Warehouse = "Warehouse";
        public const string WarehouseHelper = "WarehouseHelper";
        public const string Warranty = "Warranty";
        public const string WebTypeHelper = "WebTypeHelper";
        public const string CRKOrderList = "CRKOrderList";
        /// <summary>
        /// 产品型号（基础资料 TBaseInfo，Excel导入产品时新增）
        /// </summary>
        public const string ProductModel = "ProductModel";
    }
}
