using System;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public class VSendCustomerOrderList : VBaseEntity
    {
        private WXContent _wxcontent;

        /// <summary>
        /// 案件测试结果
        /// </summary>
        public string TestContent { get ; set ; }
        /// <summary>
        /// 案件故障原因
        /// </summary>
        public string ReasonContent { get; set; }
        /// <summary>
        /// 案件维修方案
        /// </summary>
        public string ResolventContent { get; set; }
        /// <summary>
        /// 应收待收
        /// </summary>
        public decimal FeeMoney => WXContentItem.FeeMoney;
        /// <summary>
        /// 关联的维修记录
        /// </summary>
        public WXContent WXContentItem
        {
            get
            {
                if (_wxcontent == null)
                {
                    _wxcontent = (WXContent)TestProductManager.GetWXContent(SerialNumber);
                }
                return _wxcontent;
            }
        }
        /// <summary>
        /// 是否有保修卡
        /// </summary>
        public bool? HasWarrantyCard { get; set; }
        /// <summary>
        /// 预计下个环节
        /// </summary>
        public string OrderNextStreamName => OrderNextStateId.HasValue ? ((RepairState)Enum.Parse(typeof(RepairState), OrderNextStateId.ObjToString())).GetStreamName() : @"未知";
        /// <summary>
        /// 预计下个环节ID
        /// </summary>
        public int? OrderNextStateId { get; set; }

        /// <summary>
        /// 单据最后一个状态
        /// </summary>
        public int? OrderStateId { get; set; }
        /// <summary>
        /// 下一阶段
        /// </summary>
        public string NextStreamName => NextStateId.HasValue ? ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString())).GetStreamName() : @"未知";
        /// <summary>
        /// 下一状态
        /// </summary>
        public string NextStateName => NextStateId.HasValue ? ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString())).GetStateName() : @"未知";
        /// <summary>
        /// 下一状态ID
        /// </summary>
        public int? NextStateId { get; set; }

        /// <summary>
        /// 整机类型编号
        /// </summary>
        public int GoodType { get; set; }
        /// <summary>
        /// 整机类型名称
        /// </summary>
        public string GoodTypeName => ((GoodType)Enum.Parse(typeof(GoodType), this.GoodType.ToString())).GetName();

        /// <summary>
        /// 成品类型编号
        /// </summary>
        public int? CommodityType { get; set; }

        /// <summary>
        /// 成品类型名称
        /// </summary>
        public string CommodityTypeName
        {
            get
            {
                if (!CommodityType.HasValue) return @"未知";
                var type = ((CommodityType)Enum.Parse(typeof(CommodityType), CommodityType.ObjToString()));

                return type == ZalbeRio.BLL.CommodityType.Own ? ZalbeRio.BLL.CommodityType.Own.GetName()
                                                             : ZalbeRio.BLL.CommodityType.Customer.GetName();
            }
        }

        /// <summary>
        /// 返回物流公司ID
        /// </summary>
        public int? ShippingCompanyId { get; set; }

        /// <summary>
        /// 返回物流公司名称
        /// </summary>
        public string ShippingCompanyName { get; set; }

        /// <summary>
        /// 返回物流单号
        /// </summary>
        public string ShippingOrderCode { get; set; }

        /// <summary>
        /// 是否已经换货了
        /// </summary>
        public bool? IsExchanged { get; set; }

        /// <summary>
        /// 维修CRK
        /// </summary>
        public int? CRK { get; set; }
        /// <summary>
        /// 维修CRK名称
        /// </summary>
        public string CRKName
        {
            get
            {

                var temp = string.Empty;

                switch ((OrderReturnType)Enum.Parse(typeof(OrderReturnType), ReturnType.ObjToString()))
                {
                    case OrderReturnType.Default:
                        temp = @"入库";
                        break;
                    case OrderReturnType.Return:
                        temp = @"已返厂";
                        break;
                    case OrderReturnType.GiveUp:
                        temp = @"已返厂";
                        break;
                    case OrderReturnType.Exchanged:
                        temp = CRK == ZalbeRio.BLL.CRK.In.GetValue() ? @"入库" : @"已返厂";
                        break;
                }
                return temp;
            }
        }


        /// <summary>
        /// 用户/公司/专卖/平台/联系方式合一
        /// </summary>
        public string CustomerContact => Common.StrExt.MergeContact(CustomerUser, CustomerMobile, @"");

        /// <summary>
        /// 验机状态
        /// </summary>
        public string CheckStateName => CheckState.ToCheckState();

        /// <summary>
        /// 维修方式名称
        /// </summary>
        public string RetrievalModeName { get; set; }

        /// <summary>
        /// 返回上一次维修记录
        /// </summary>
        public string RepairLog => RepairLogManager.GetCurrentLog(SerialNumber);

        /// <summary>
        /// 处理方式名称
        /// </summary>
        public string ReturnTypeName => ((OrderReturnType)Enum.Parse(typeof(OrderReturnType), ReturnType.ObjToString())).GetName();

        /// <summary>
        /// 接单日期
        /// </summary>
        public DateTime? ReceiveDt { get; set; }

        /// <summary>
        /// 是否开启催单
        /// </summary>
        public bool? RemindEnabled { get; set; }

        /// <summary>
        /// 应收/待收
        /// </summary>
        public decimal? ReceivablePayable { get; set; }

        /// <summary>
        /// 已收/已款
        /// </summary>
        public decimal? ReceivedPaid { get; set; }

        /// <summary>
        /// 未收/未付
        /// </summary>
        public decimal? NotTotalMoney { get; set; }

        /// <summary>
        /// 维修流程
        /// </summary>
        public int? ProductStream { get; set; }

        /// <summary>
        /// 流程倒计时（此时间为案件达到倒计时时间的0点开始计算，1是明天、2是后天，语文要求今天或者明天或者付备注）
        /// </summary>
        public string CountDownTimes { get; set; }

        /// <summary>
        /// 区域代码
        /// </summary>
        public int? AreaId { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// 品类代码
        /// </summary>
        public int? CategoryId { get; set; }

        /// <summary>
        /// 品类名称
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// 当前状态
        /// </summary>
        public int? StateId { get; set; }

        /// <summary>
        /// 当前状态名称
        /// </summary>
        public string StateName
        {
            get
            {

                var temp = string.Empty;

                if (StateId > 0)
                {
                    if (ReturnType == OrderReturnType.Exchanged.GetValue() && CRK == ZalbeRio.BLL.CRK.Out.GetValue())
                    {
                        temp = @"未知";
                    }
                    else
                    {
                        temp = ((RepairState)Enum.Parse(typeof(RepairState), StateId.ObjToString())).GetStateName();
                    }
                }
                else
                {
                    temp = @"未知";
                }
                return temp;
            }
        }

        /// <summary>
        /// 当前仓库
        /// </summary>
        public int InWarehouseId { get; set; }

        /// <summary>
        /// 当前入库仓库名称
        /// </summary>
        public string InWarehouseName { get; set; }

        /// <summary>
        /// 当前出库仓库
        /// </summary>
        public int OutWarehouseId { get; set; }

        /// <summary>
        /// 当前出库仓库名称
        /// </summary>
        public string OutWarehouseName { get; set; }

        /// <summary>
        /// 单据命名
        /// </summary>
        public int? OrderId { get; set; }

        /// <summary>
        /// 发单门店代码
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 发单门店名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 销售单号
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 发单日期
        /// </summary>
        public DateTime OrderDt { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        public int? CustomerId { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public string CustomerUser { get; set; }

        /// <summary>
        /// 客户电话
        /// </summary>
        public string CustomerMobile { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        public string CustomerAddress { get; set; }

        /// <summary>
        /// 客户网站类型
        /// </summary>
        public string CustomerWebType { get; set; }

        /// <summary>
        /// 客户网站号码
        /// </summary>
        public string CustomerWebId { get; set; }

        /// <summary>
        /// 提交人
        /// </summary>
        public string OrderUser { get; set; }

        /// <summary>
        /// 合计数量
        /// </summary>
        public int? TotalQuantity { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreatedDt { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        public DateTime? UpdatedDt { get; set; }

        /// <summary>
        /// 创建人员
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 更新人员
        /// </summary>
        public string UpdatedUser { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 明细编号
        /// </summary>
        public int? DetailsId { get; set; }

        /// <summary>
        /// 明细顺序
        /// </summary>
        public int? DetailsIndex { get; set; }

        /// <summary>
        /// 是否验机
        /// </summary>
        public bool? CheckState { get; set; }

        /// <summary>
        /// 验机日期
        /// </summary>
        public DateTime? CheckDt { get; set; }

        /// <summary>
        /// 验机人员
        /// </summary>
        public string CheckUser { get; set; }

        /// <summary>
        /// 删除日期
        /// </summary>
        public DateTime? DeletedDt { get; set; }

        /// <summary>
        /// 删除人员
        /// </summary>
        public string DeletedUser { get; set; }

        /// <summary>
        /// 明细备注
        /// </summary>
        public string DetailsRemark { get; set; }

        /// <summary>
        /// 维修方式
        /// </summary>
        public int? RetrievalMode { get; set; }

        /// <summary>
        /// 处理方式
        /// </summary>
        public int? ReturnType { get; set; }

        /// <summary>
        /// 客户反馈内容
        /// </summary>
        public string FeedbackContent { get; set; }

        /// <summary>
        /// 取件时间
        /// </summary>
        public DateTime? RetrieveDt { get; set; }

        /// <summary>
        /// 预计完成日期
        /// </summary>
        public DateTime? PlanCompleteDt { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        public string ProductGuid { get; set; }

        /// <summary>
        /// 机身码
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 商品代码
        /// </summary>
        public int? ProductId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 型号名称
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        public int? StockQuantity { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int? Quantity { get; set; }

        /// <summary>
        /// 售价
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// 购买日期
        /// </summary>
        public DateTime? BuyDt { get; set; }

        /// <summary>
        /// 销售日期
        /// </summary>
        public DateTime? SaleDt { get; set; }

        /// <summary>
        /// 到期日
        /// </summary>
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string InvoiceNo { get; set; }

        /// <summary>
        /// 商品条码
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// 接收人员
        /// </summary>
        public string ReceiveUser { get; set; }

        /// <summary>
        /// 保修类型
        /// </summary>
        public int? WarrantyId { get; set; }

        /// <summary>
        /// 保修名称
        /// </summary>
        public string WarrantyName { get; set; }

        /// <summary>
        /// 服务等级
        /// </summary>
        public int? ServiceLevel { get; set; }

        /// <summary>
        /// 接收方式名称
        /// </summary>
        public string ReceiveModeName { get; set; }

        /// <summary>
        /// 机子配置
        /// </summary>
        public string ProductConfig { get; set; }

        /// <summary>
        /// 附加配备
        /// </summary>
        public string ProductAddend { get; set; }

        /// <summary>
        /// 故障描述
        /// </summary>
        public string ProductProblems { get; set; }

        /// <summary>
        /// 接收方式
        /// </summary>
        public int? ReceiveModeId { get; set; }

        /// <summary>
        /// 维修类型
        /// </summary>
        public int? RepairType { get; set; }

        /// <summary>
        /// 维修人员编号
        /// </summary>
        public int? RepairUserId { get; set; }

        /// <summary>
        /// 维修人员名称
        /// </summary>
        public string RepairUserName { get; set; }
    }
}
