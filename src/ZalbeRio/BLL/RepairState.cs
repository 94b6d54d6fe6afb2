using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 流程表中的状态
    /// </summary>
    public enum RepairState
    {
        [Stream(-1, "取消", "已取消", true)]
        Cancel = -1,
        [Stream(0, "未开始", "未开始", true)]
        Init = 0,
        
        //////////////////-----------------------------报修报障  (01)
        [Stream(1, "报障报修", "已报修", true)]
        BaoXiu_OK = 1,


        [Stream(2, "报障报修", "已取消", true)]
        BaoXiu_Cancel = 2,


        [Stream(3, "报障报修", "已拒绝", true)]
        BaoXiu_Refuse = 3,

        //////////////////-----------------------------客户返修 (10-19)
        /// <summary>
        /// 与客户的返修流程      10
        /// </summary>
        [Stream(10, "客户返修", "已受理", true)]
        CustomerReturn = 10,

        //////////////////-----------------------------维修报价  (20-29)
        /// <summary>
        /// 返修时，需要有维修报价           20
        /// </summary>
        [Stream(20, "维修报价", "已报价", true)]
        RepairQuote = 20,


        /// <summary>
        /// 用于在报价当中客户的确认中过度        21
        /// </summary>
        [Stream(21, "维修报价", "报价确认中", true)]
        QuoteConfirming = 21,

        /// <summary>
        /// 报价时，不能接受                      22
        /// </summary>
        [Stream(22, "维修报价", "报价拒绝", true)]
        QuoteConfirmed_Fail = 22,

        /// <summary>
        /// 报价当中双方认可的报价               23   
        /// </summary>
        [Stream(23, "维修报价", "报价通过", true)]
        QuoteConfirmed_Success = 23,

        //////////////////-----------------------------送修厂商  (30-39)
        /// <summary>
        /// 送修厂家                 30                取回  
        /// </summary>
        [Stream(30, "送修厂商", "已送修", true)]
        SendSupplier = 30,


        /// <summary>
        /// 厂商返回                   37          （返回到客户）
        /// </summary>
        [Stream(37, "厂商返回", "已返回", true)]
        SupplierReturn = 37,

         /// <summary>
        /// 厂商换货          38
        /// </summary>
        [Stream(38, "厂商换货", "[厂]已换货", true)]
        SupplierReturn_ExChanged = 38,

        /// <summary>
        /// 厂商退货           39
        /// </summary>
        [Stream(39, "厂商退货", "[厂]已退货", true)]
        SupplierReturn_Return = 39,

        //////////////////-----------------------------内部自修  (40-49)
        /// <summary>
        /// 进入内部自修状态                40
        /// </summary>
        [Stream(40,"内部自修","修理中",true)]
        Repairing =40,

        [Stream(48, "自修失败", "修理失败", true)]
        Repair_Fail = 48,

        [Stream(49, "自修成功", "自修成功", true)]
        Repair_Success = 49,

        //////////////////-----------------------------派工上门  (50-59)
        [Stream(50,"派工上门","已派工",true)]
        SendWorker = 50,


        [Stream(58, "施工失败", "施工失败", true)]
        ShiGong_Fail = 58,

        [Stream(59, "施工成功", "施工成功", true)]
        ShiGong_Success = 59,

        //////////////////-----------------------------客户验收  (60-69)
        [Stream(60,"检测验收","验收中",true)]
        Checking = 60,

        
        [Stream(68,"验收失败","验收失败",true)]
        Check_Fail = 68,


         [Stream(69, "验收成功", "验收成功", true)]
        Check_Success = 69,


        //////////////////-----------------------------服务中心 70以上均为 服务中心
        /// <summary>
        /// 通知客户来取机器
        /// </summary>
        [Stream(70, "通知取件", "已通知取件", true)]
          Notice_Pickup = 70,

        /// <summary>
        /// 通知客户取走机器                85
        /// </summary>
        [Stream(85,"客户取回","已取回",true)]
        SendCust = 85,

        /// <summary>
        /// 客户换货          86
        /// </summary>
        [Stream(86, "客户换货", "已换货", true)]
        SendCust_ExChanged = 86,

        /// <summary>
        /// 客户退货           87
        /// </summary>
        [Stream(87, "客户退货", "已退货", true)]
        SendCust_Return = 87,


        [Stream(90,"客户回访","已回访",true)]
        ReturnVisit = 90,



        [Stream(199, "返修完成", "已完成", true)]
        Completed = 199
    }
}
