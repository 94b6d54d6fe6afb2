using ZalbeRio.Common;
using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// Flat row for the customer return order list, combining order, detail, product and shipping
    /// fields. The *Name properties are worked out on each read, from the numeric ids set alongside
    /// them.
    /// </summary>
    public class VCustomerReturnOrderList : VBaseEntity
    {
        /// <summary>
        /// 工单状态ID
        /// </summary>
        public int? OrderStateId { get; set; }

        /// <summary>
        /// 工单后置状态ID
        /// </summary>
        public int? OrderNextStateId { get; set; }

        /// <summary>
        /// 审核状态名称
        /// </summary>
        public string CheckStateName
        {
            get
            {
                return CheckState.ToCheckState();
            }
        }

        /// <summary>
        /// 后置状态工单流程名称
        /// </summary>
        public string NextStreamName
        {
            get
            {
                // Based on NextStateId (the current order's next step), not OrderNextStateId;
                // OrderNextStreamName covers that one.
                if (NextStateId.HasValue)
                {
                    // Enum.Parse accepts the numeric string, so an id with no matching RepairState
                    // member still parses to that number instead of throwing. A null id gives an
                    // empty string rather than a name.
                    return ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString(""))).GetStreamName();
                }
                return "";
            }
        }

        /// <summary>
        /// 后置状态名称
        /// </summary>
        public string NextStateName
        {
            get
            {
                if (NextStateId.HasValue)
                {
                    // Same parse as NextStreamName, but returns the state name rather than the
                    // stream name.
                    return ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString(""))).GetStateName();
                }
                return "";
            }
        }

        /// <summary>
        /// 工单后置状态工单流程名称
        /// </summary>
        public string OrderNextStreamName
        {
            get
            {
                // A null OrderNextStateId gives an empty string. A set value is parsed as a
                // number, the same way as NextStateId.
                if (OrderNextStateId.HasValue)
                {
                    return ((RepairState)Enum.Parse(typeof(RepairState), OrderNextStateId.ObjToString(""))).GetStreamName();
                }
                return "";
            }
        }

        /// <summary>
        /// 工单后置流程对象类型
        /// </summary>
        public int? NextObjectType { get; set; }

        /// <summary>
        /// 工单后置流程对象ID
        /// </summary>
        public int? NextObjectId { get; set; }

        /// <summary>
        /// 是否退件
        /// </summary>
        public bool? IsReturn { get; set; }

        /// <summary>
        /// 商品类型
        /// </summary>
        public string GoodTypeName
        {
            get
            {
                // GoodType here is the int property, while the cast and typeof name the enum of
                // the same name. ToString gives a numeric string such as "2", which Enum.Parse
                // accepts even when no member has that value. Unlike CommodityTypeName, there is
                // no fallback if the parse or GetName throws.
                return ((GoodType)Enum.Parse(typeof(GoodType), this.GoodType.ToString()))
                    .GetName();
            }
        }

        /// <summary>
        /// 商品所属
        /// </summary>
        public int? CommodityType { get; set; }

        public string CommodityTypeName
        {
            get
            {
                try
                {
                    // Reading this property has a side effect: a null CommodityType is written
                    // back as Customer's value, so the field is never null after the first read.
                    if (this.CommodityType == null)
                    {
                        this.CommodityType = BLL.CommodityType.Customer.GetValue();
                    }
                    // ObjToString is given an empty-string default, but CommodityType cannot be
                    // null at this point, so the string is always the stored number.
                    var val = (CommodityType)Enum.Parse(typeof(CommodityType), this.CommodityType.ObjToString(""));
                    // Only Own shows its own name. Every other value, including numbers that match
                    // no member, is shown as Customer.
                    if (val == BLL.CommodityType.Own)
                    {
                        return ((CommodityType)val).GetName();
                    }
                    else
                    {
                        return ((CommodityType)BLL.CommodityType.Customer).GetName();
                    }
                }
                catch
                {
                    // Any failure in parsing or naming falls back to Customer's name rather than
                    // propagating out of the getter.
                    return ((CommodityType)BLL.CommodityType.Customer).GetName();
                }
            }
        }

        /// <summary>
        /// 客户和客户电话
        /// </summary>
        public String CustomerContact { get { return StrExt.MergeContact(CustomerUser, CustomerMobile); } }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 商品类型GoodType
        /// </summary>
        public int GoodType { get; set; }

        /// <summary>
        /// 按经销商ReceiveRMA时有,用以计算应收应付
        /// </summary>
        public Decimal ReceivablePayable { get; set; }

        /// <summary>
        /// 按经销商ReceiveRMA时有,用以计算应收应付
        /// </summary>
        public Decimal ReceivedPaid { get; set; }

        /// <summary>
        /// 按经销商ReceiveRMA时有,用以计算应收应付
        /// </summary>
        public Decimal NotTotalMoney { get; set; }

        /// <summary>
        /// 当前工单下一步状态
        /// </summary>
        public int? NextStateId { get; set; }

        /// <summary>
        /// 当前工单下一步状态里配置的倒计时天数
        /// </summary>
        public string CountDownTimes { get; set; }

        /// <summary>
        /// 大区ID
        /// </summary>
        public int AreaId { get; set; }

        /// <summary>
        /// 大区
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// 上报问题类别ID
        /// </summary>
        public int? CategoryId { get; set; }

        /// <summary>
        /// 上报问题类别
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// 当前工单状态
        /// </summary>
        public int StateId { get; set; }

        /// <summary>
        /// 当前工单状态名称
        /// </summary>
        public string StateName { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustomerWebNo { get { return StrExt.MergeString(CustomerWebType, CustomerWebId); } }

        /// <summary>
        ///工单生成
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        /// 工单编号
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 工单生成日期
        /// </summary>
        public DateTime OrderDt { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 工单联系人
        /// </summary>
        public string CustomerUser { get; set; }

        /// <summary>
        /// 客户手机
        /// </summary>
        public string CustomerMobile { get; set; }

        /// <summary>
        /// 经销商ID
        /// </summary>
        public int CustomerId { get; set; }

        /// <summary>
        /// 工单生成期经销商地址
        /// </summary>
        public string CustomerAddress { get; set; }

        /// <summary>
        /// 客户等级
        /// </summary>
        public string CustomerWebType { get; set; }

        /// <summary>
        ///客户编号
        /// </summary>
        public string CustomerWebId { get; set; }

        /// <summary>
        /// 工单生成期仓库ID
        /// </summary>
        public int WarehouseId { get; set; }

        /// <summary>
        /// 工单生成期仓库名称
        /// </summary>
        public string WarehouseName { get; set; }

        /// <summary>
        /// 工单生成期门店ID
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 工单生成期门店名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        ///工单生成员
        /// </summary>
        public string OrderUser { get; set; }

        /// <summary>
        /// 工单备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 工单数量
        /// </summary>
        public int TotalQuantity { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreatedDt { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        public DateTime UpdatedDt { get; set; }

        /// <summary>
        /// 创建员
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 更新员
        /// </summary>
        public string UpdatedUser { get; set; }

        /// <summary>
        /// 服务类型
        /// </summary>
        public string ServiceLevelName
        {
            get
            {
                string _rt = "";
                // Maps the stored level to its display text: 0 gives 普通, 1 gives 加急 and 2 gives
                // 特急. Any other value, such as 3 or -1, gives an empty string.
                switch (ServiceLevel)
                {
                    case 0: _rt = "普通"; break;
                    case 1: _rt = "加急"; break;
                    case 2: _rt = "特急"; break;
                    default: break;
                }
                return _rt;
            }
        }

        /// <summary>
        /// 型号
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 工单详情ID
        /// </summary>
        public int DetailsId { get; set; }

        /// <summary>
        /// 工单详情序号
        /// </summary>
        public int DetailsIndex { get; set; }

        /// <summary>
        /// 收货员
        /// </summary>
        public string ReceiveUser { get; set; }

        /// <summary>
        /// 收货日期
        /// </summary>
        public DateTime ReceiveDt { get; set; }

        /// <summary>
        /// 保修条款ID
        /// </summary>
        public int WarrantyId { get; set; }

        /// <summary>
        /// 保修条款
        /// </summary>
        public string WarrantyName { get; set; }

        /// <summary>
        /// 服务等级
        /// </summary>
        public int ServiceLevel { get; set; }

        /// <summary>
        /// 工单生成方式名称
        /// </summary>
        public string ReceiveModeName { get; set; }

        /// <summary>
        /// 产品配置
        /// </summary>
        public string ProductConfig { get; set; }

        /// <summary>
        /// 产品附件
        /// </summary>
        public string ProductAddend { get; set; }

        /// <summary>
        /// 产品故障问题
        /// </summary>
        public string ProductProblems { get; set; }

        /// <summary>
        /// 工单生成方式ID
        /// </summary>
        public int ReceiveModeId { get; set; }

        /// <summary>
        /// 工单状态
        /// </summary>
        public bool? CheckState { get; set; }

        /// <summary>
        /// 工单检查日期
        /// </summary>
        public DateTime? CheckDt { get; set; }

        /// <summary>
        /// 工单检查员
        /// </summary>
        public string CheckUser { get; set; }

        /// <summary>
        /// 删除日期
        /// </summary>
        public DateTime? DeletedDt { get; set; }

        /// <summary>
        /// 删除人
        /// </summary>
        public string DeletedUser { get; set; }

        /// <summary>
        /// 工单备注
        /// </summary>
        public string DetailsRemark { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SupplierId { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplierName { get; set; }

        /// <summary>
        /// 计划完成日期
        /// </summary>
        public DateTime? PlanCompleteDt { get; set; }

        /// <summary>
        /// 是否已提醒
        /// </summary>
        public bool IsRemind { get; set; }
      
        /// <summary>
        /// 货物GUID
        /// </summary>
        public string ProductGuid { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 货物数量
        /// </summary>
        public int StockQuantity { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        ///购买日期
        /// </summary>
        public DateTime? BuyDt { get; set; }

        /// <summary>
        /// 出厂日期
        /// </summary>
        public DateTime? SaleDt { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// 发票号
        /// </summary>
        public string InvoiceNo { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 物流公司ID
        /// </summary>
        public int? ShippingCompanyId { get; set; }

        /// <summary>
        ///物流公司名称 
        /// </summary>
        public string ShippingCompanyName { get; set; }

        /// <summary>
        /// 物流单号
        /// </summary>
        public string ShippingOrderCode { get; set; }

        /// <summary>
        /// 质检员名称
        /// </summary>
        public string QCUserName { get; set; }
    }
}
