namespace ZalbeRio.BLL
{
    /// <summary>
    /// 配置项名称（config\Setting.config、config\db.config 等配置文件中的键）
    /// </summary>
    public static class SettingName
    {
        #region 数据库
        /// <summary>
        /// 默认数据库服务器
        /// </summary>
        public const string DefaultDBServer = "DefaultDBServer";
        /// <summary>
        /// 默认数据库用户
        /// </summary>
        public const string DefaultDBUser = "DefaultDBUser";
        /// <summary>
        /// 默认数据库密码
        /// </summary>
        public const string DefaultDBPassword = "DefaultDBPassword";
        /// <summary>
        /// 默认数据库名
        /// </summary>
        public const string DefaultDBName = "DefaultDBName";
        /// <summary>
        /// 安装数据库时创建的数据库用户的密码
        /// </summary>
        public const string DatabaseUserPassword = "DatabaseUserPassword";
        #endregion

        #region 界面
        /// <summary>
        /// 皮肤
        /// </summary>
        public const string SkinName = "SkinName";
        /// <summary>
        /// 主界面背景图片
        /// </summary>
        public const string BackgroundMainImage = "BackgroundMainImage";
        /// <summary>
        /// 主界面标志的位置
        /// </summary>
        public const string BackgroundMainLogoLocation = "BackgroundMainLogoLocation";
        /// <summary>
        /// 左侧导航模式
        /// </summary>
        public const string NavigationShowMode = "NavigationShowMode";
        /// <summary>
        /// 每页显示的记录数
        /// </summary>
        public const string PageSize = "PageSize";
        /// <summary>
        /// 首页加载的资讯数
        /// </summary>
        public const string LoadNewsCount = "LoadNewsCount";
        /// <summary>
        /// 首页加载的帮助数
        /// </summary>
        public const string LoadHelpCount = "LoadHelpCount";
        /// <summary>
        /// 任务数刷新间隔（分钟）
        /// </summary>
        public const string FastFreshTime = "FastFreshTime";
        /// <summary>
        /// 任务数最后刷新时间
        /// </summary>
        public const string TaskCount_LastDateTime = "TaskCount_LastDateTime";
        #endregion

        #region Excel
        /// <summary>
        /// 默认导出Excel的路径
        /// </summary>
        public const string Default_OutExcelFilePath = "Default_OutExcelFilePath";
        /// <summary>
        /// 默认导入Excel的路径
        /// </summary>
        public const string Default_ImportExcelFilePath = "Default_ImportExcelFilePath";
        /// <summary>
        /// 编辑工作表时是否自动填入系统编码
        /// </summary>
        public const string Default_ImportExcelFileAutoCode = "Default_ImportExcelFileAutoCode";
        #endregion

        #region 单据保存后的操作
        /// <summary>
        /// 客户收货单更新配置
        /// </summary>
        public const string UpdateLaterCustomerReturnOrder = "UpdateLaterCustomerReturnOrder";
        /// <summary>
        /// 送厂维修单更新配置
        /// </summary>
        public const string UpdateLaterSendSupplierOrder = "UpdateLaterSendSupplierOrder";
        /// <summary>
        /// 返厂收货单更新配置
        /// </summary>
        public const string UpdateLaterSupplierReturnOrder = "UpdateLaterSupplierReturnOrder";
        /// <summary>
        /// 返客维修单更新配置
        /// </summary>
        public const string UpdateLaterSendCustomerOrder = "UpdateLaterSendCustomerOrder";
        /// <summary>
        /// 报价单更新配置
        /// </summary>
        public const string UpdateLaterRepairQuoteOrder = "UpdateLaterRepairQuoteOrder";
        /// <summary>
        /// 入库单更新配置
        /// </summary>
        public const string UpdateLaterRKOrder = "UpdateLaterRKOrder";
        /// <summary>
        /// 出库单更新配置
        /// </summary>
        public const string UpdateLaterCKOrder = "UpdateLaterCKOrder";
        #endregion

        #region 系统
        /// <summary>
        /// 作业日志记录的保存天数，小于等于0则不限制
        /// </summary>
        public const string WorkLogDataDays = "WorkLogDataDays";
        /// <summary>
        /// 业务数据的加载天数
        /// </summary>
        public const string WorkDataDays = "WorkDataDays";
        /// <summary>
        /// 条码允许为空
        /// </summary>
        public const string BarCodeAllowEmpty = "BarCodeAllowEmpty";
        /// <summary>
        /// 自动维修自检
        /// </summary>
        public const string AutoRepairSelfCheck = "AutoRepairSelfCheck";
        /// <summary>
        /// 消息附件的最大大小
        /// </summary>
        public const string MessageAttachmentMaxSize = "MessageAttachmentMaxSize";
        #endregion

        #region 公司与报表
        /// <summary>
        /// 报表表头
        /// </summary>
        public const string ReportHeader = "ReportHeader";
        /// <summary>
        /// 报表公司名称
        /// </summary>
        public const string ReportCompanyName = "ReportCompanyName";
        /// <summary>
        /// 报表公司地址
        /// </summary>
        public const string ReportCompanyAddress = "ReportCompanyAddress";
        /// <summary>
        /// 公司名称
        /// </summary>
        public const string CompanyName = "CompanyName";
        /// <summary>
        /// 联系人
        /// </summary>
        public const string ContactUser = "ContactUser";
        /// <summary>
        /// 电话
        /// </summary>
        public const string Tel = "Tel";
        /// <summary>
        /// 地址
        /// </summary>
        public const string Address = "Address";
        #endregion

        #region 同步
        /// <summary>
        /// 是否启用同步
        /// </summary>
        public const string SynOutEnabled = "SynOutEnabled";
        /// <summary>
        /// 同步地址
        /// </summary>
        public const string SynUrl = "SynUrl";
        /// <summary>
        /// 淘宝接口
        /// </summary>
        public const string TBApi = "TBApi";
        /// <summary>
        /// 是否同步商品状态
        /// </summary>
        public const string TB_OrderState_Enabled = "TB_OrderState_Enabled";
        /// <summary>
        /// 商品状态最后同步时间
        /// </summary>
        public const string TB_OrderState_LastDateTime = "TB_OrderState_LastDateTime";
        /// <summary>
        /// 客户信息最后同步时间
        /// </summary>
        public const string TB_CustomerInfo_LastDateTime = "TB_CustomerInfo_LastDateTime";
        /// <summary>
        /// 报修单最后同步时间
        /// </summary>
        public const string TB_BXOrder_LastDateTime = "TB_BXOrder_LastDateTime";
        /// <summary>
        /// 商品状态的同步间隔（分钟）
        /// </summary>
        public const int TB_OrderState_Tick4Task = 1;
        /// <summary>
        /// 客户信息的同步间隔（分钟）
        /// </summary>
        public const int TB_CustomerInfo_Tick4Task = 1;
        /// <summary>
        /// 报修单的同步间隔（分钟）
        /// </summary>
        public const int TB_BXRepairOrder_Tick4Task = 1;
        #endregion

        /// <summary>
        /// 取件提醒天数
        /// </summary>
        public const string GetRepairRemindDays = "GetRepairRemindDays";

        /// <summary>
        /// 结案提醒天数
        /// </summary>
        public const string CloseStateRemindDays = "CloseStateRemindDays";

        /// <summary>
        /// 打包提醒天数
        /// </summary>
        public const string PackageNumberRemindDays = "PackageNumberRemindDays";

        /// <summary>
        /// 客户取回提醒天数
        /// </summary>
        public const string CustomerGetRemindDays = "CustomerGetRemindDays";
    }
}
