using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户订单详细
    /// </summary>
    public class VSendCustomerOrderDetails : VBaseEntity
    {
        /// <summary>
        /// 测试描述
        /// </summary>
        public string TestContent
        {
            // This and the next three properties all read through WXContentItem, so reading any of
            // them first triggers the lookup by SerialNumber. If that lookup yields null, these
            // getters throw NullReferenceException.
            get { return WXContentItem.TestContent; }
        }

        /// <summary>
        /// 原因描述
        /// </summary>
        public string ReasonContent
        {
            get { return WXContentItem.ReasonContent; }
        }

        /// <summary>
        /// 解决方案
        /// </summary>
        public string ResolventContent
        {
            get { return WXContentItem.ResolventContent; }
        }

        /// <summary>
        /// 费用
        /// </summary>
        public decimal FeeMoney
        {
            get { return WXContentItem.FeeMoney; }
        }


        /// <summary>
        /// Holds the repair content after the first lookup, so it is fetched at most once per
        /// instance while the lookup returns non-null.
        /// </summary>
        WXContent _wxcontent;
        /// <summary>
        /// 返修数据详细内容
        /// </summary>
        public WXContent WXContentItem
        {
            get
            {
                // A null result is not cached, so every later access queries again until a
                // non-null value comes back.
                if (_wxcontent == null)
                {
                    // The key is SerialNumber as it stands at first access. Setting SerialNumber
                    // after that does not refresh the cached content, so assign it before reading
                    // any content property.
                    _wxcontent = TestProductManager.GetWXContent(SerialNumber);
                }
                return _wxcontent;
            }
        }

        /// <summary>
        /// 是否有保修卡
        /// </summary>
        public Nullable<bool> HasWarrantyCard { get; set; }

        /// <summary>
        /// 状态ID
        /// </summary>
        public Int32 StateId { get; set; }
        /// <summary>
        /// 状态名称
        /// </summary>
        public String StateName { get; set; }
        /// <summary>
        /// 1单品2套系3赠品
        /// </summary>
        public Int32 CommodityType { get; set; }
        /// <summary>
        /// 是否已提醒
        /// </summary>
        public Boolean IsRemind { get; set; }
        /// <summary>
        /// 预计完成日期
        /// </summary>
        public DateTime? PlanCompleteDt { get; set; }
        /// <summary>
        /// 下一维修状态
        /// </summary>
        public Nullable<int> NextStateId { get; set; }
        /// <summary>
        /// 下一维修状态中文
        /// </summary>
        public String NextStateName { get; set; }
        /// <summary>
        /// 产品类别
        /// </summary>
        public string GoodTypeName
        {
            // The Int32 is turned into text and parsed back as the GoodType enum. Enum.Parse
            // accepts numeric text, including numbers not declared as members, so an unknown code
            // still parses. A number outside the enum's underlying range throws OverflowException.
            // "this." selects the property, while the cast and typeof refer to the enum type of
            // the same name.
            get { return ((GoodType)Enum.Parse(typeof(GoodType), this.GoodType.ToString())).GetName(); }
        }

        /// <summary>  
        /// 产品类型
        /// </summary>  
        public Int32 GoodType { get; set; }

        /// <summary>  
        /// 是否关结案
        /// </summary>  
        public Nullable<int> CRK { get; set; }

        /// <summary>  
        /// 是否关结案
        /// </summary>  
        public String CRKName
        {
            get
            {
                // The comparison is lifted over the nullable CRK, so a null CRK, or any value
                // other than In, reads as not closed.
                if (CRK == ZalbeRio.BLL.CRK.In.GetValue())
                {
                    // 已结案 means the case is closed.
                    return "已结案";
                }
                // 未结案 means the case is not closed.
                return "未结案";
            }
        }
        /// <summary>
        /// 详细的ID
        /// </summary>
        public Int32 DetailsId { get; set; }
        /// <summary>
        /// 序号1开始
        /// </summary>
        public Int32 DetailsIndex { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public Int32 OrderId { get; set; }
        /// <summary>
        /// 0=未检验，1=已检验
        /// </summary>
        public Nullable<bool> CheckState { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public String DetailsRemark { get; set; }
        /// <summary>
        /// 取回方式 1快递，2自提，3服务商
        /// </summary>
        public Int32 RetrievalMode { get; set; }
        /// <summary>
        /// 处理方式 1退货，2换货 ，3非保维护
        /// </summary>
        public Int32 ReturnType { get; set; }
        /// <summary>
        /// 初审反馈内容
        /// </summary>
        public String FeedbackContent { get; set; }
        /// <summary>
        /// 要求取回的时间，取最近的
        /// </summary>
        public DateTime RetrieveDt { get; set; }
        /// <summary>
        /// 收货仓库
        /// </summary>
        public String WarehouseName { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public String ShopName { get; set; }
        /// <summary>
        /// 产品编码
        /// </summary>
        public String ProductGuid { get; set; }
        /// <summary>
        /// 序列号，机号
        /// </summary>
        public String SerialNumber { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public Int32 ProductId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public String ProductName { get; set; }
        /// <summary>
        /// 库存数量
        /// </summary>
        public Nullable<int> StockQuantity { get; set; }
        /// <summary>
        /// 销售数量
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public Nullable<decimal> Price { get; set; }
        /// <summary>
        /// 购买日期
        /// </summary>
        public Nullable<DateTime> BuyDt { get; set; }
        /// <summary>
        /// 发货日期
        /// </summary>
        public Nullable<DateTime> SaleDt { get; set; }
        /// <summary>
        /// 失效日期(必填)
        /// </summary>
        public Nullable<DateTime> ExpirationDate { get; set; }
        /// <summary>
        /// 发票号
        /// </summary>
        public String InvoiceNo { get; set; }
        /// <summary>
        /// 条码号
        /// </summary>
        public String BarCode { get; set; }
        /// <summary>
        /// 保内保外商店ID
        /// </summary>
        public Nullable<int> ShopId { get; set; }
        /// <summary>
        /// 收获商品的仓库ID,维护出货要用,寄件人地址参照此仓库
        /// </summary>
        public Int32 WarehouseId { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreatedDt { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public String CreatedUser { get; set; }
        /// <summary>
        /// 收获人
        /// </summary>
        public String ReceiveUser { get; set; }
        /// <summary>
        /// 到货日期
        /// </summary>
        public Nullable<DateTime> ReceiveDt { get; set; }
        /// <summary>
        /// 质检保修类型
        /// </summary>
        public Nullable<Int32> WarrantyId { get; set; }
        /// <summary>
        /// 询问类型
        /// </summary>
        public String WarrantyName { get; set; }
        /// <summary>
        /// 服务时效等级 0不符合时效 1正常维护 2客户自寄绿色通道 3我司直接登门 4客户自送绿色通道 5客户自送 6服务商登门
        /// </summary>
        public Nullable<int> ServiceLevel { get; set; }
        /// <summary>
        /// 寄取名称
        /// </summary>
        public String ReceiveModeName { get; set; }
        /// <summary>
        /// 货品配置
        /// </summary>
        public String ProductConfig { get; set; }
        /// <summary>
        /// 附加产品
        /// </summary>
        public String ProductAddend { get; set; }
        /// <summary>
        /// 出现问题
        /// </summary>
        public String ProductProblems { get; set; }
        /// <summary>
        /// 寄取ID
        /// </summary>
        public int? ReceiveModeId { get; set; }
        /// <summary>
        /// 维修类型
        /// </summary>
        public Int32? RepairType { get; set; }
        /// <summary>
        /// 维修人ID
        /// </summary>
        public Int32? RepairUserId { get; set; }
        /// <summary>
        /// 维修人名称
        /// </summary>
        public String RepairUserName { get; set; }
    }
}
