using System;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public class VSupplierReturnOrderList : VBaseEntity
    {
        /// <summary>
        /// 售后单下一阶段的流水名称
        /// </summary>
        public string OrderNextStreamName
        {
            get
            {
                try
                {
                    if (OrderNextStateId > 0)
                    {
                        return ((RepairState)Enum.Parse(typeof(RepairState), OrderNextStateId.ObjToString())).GetStreamName();
                    }
                    return string.Empty;
                }
                catch 
                {
                    return string.Empty;    
                }
            }
        }

        public int? OrderStateId { get; set; }

        public int? OrderNextStateId { get; set; }

        /// <summary>
        /// 当前阶段名称
        /// </summary>
        public string StateName
        {
            get
            {
                string stateName = "";
                if (CommodityType == ZalbeRio.BLL.CommodityType.Own.GetValue())
                {
                    stateName = "自营退货";
                }
                else if (StateId > 0)
                {
                    if (ReturnType == OrderReturnType.Exchanged.GetValue() && CRK == ZalbeRio.BLL.CRK.In.GetValue())
                    {
                        stateName = "";
                    }
                    else
                    {
                        stateName = ((RepairState)Enum.Parse(typeof(RepairState), StateId.ObjToString())).GetStateName();
                    }
                }
                return stateName;
            }
        }

        /// <summary>
        /// 下一阶段的流水名称
        /// </summary>
        public string NextStreamName
        {
            get
            {
                if (CommodityType == ZalbeRio.BLL.CommodityType.Own.GetValue())
                {
                    if (IsReturn == true)
                    {
                        return "自营退货流";
                    }
                    return "经销商退货流";
                }
                if (NextStateId != null)
                {
                    return ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString())).GetStreamName();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 下一阶段状态名称
        /// </summary>
        public string NextStateName
        {
            get 
            {
                if (CommodityType == ZalbeRio.BLL.CommodityType.Own.GetValue())
                {
                    if (IsReturn == true)
                    {
                        return "自营退货";
                    }
                    return "提交退货单";
                }
                if (NextStateId != null)
                {
                    return ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString())).GetStateName();
                }
                return string.Empty;
            }
        }

        public int? NextStateId { get; set; }

        public bool IsReturn { get; set; }

        public int? CommodityType { get; set; }

        public string CommodityTypeName
        {
            get
            {
                if (this.CommodityType == null)
                {
                    return ZalbeRio.BLL.CommodityType.Customer.GetName();
                }
                var type = (CommodityType)Enum.Parse(typeof(CommodityType), this.CommodityType.ObjToString());
                return ((type == ZalbeRio.BLL.CommodityType.Own) ? ZalbeRio.BLL.CommodityType.Own.GetName()
                    : ZalbeRio.BLL.CommodityType.Customer.GetName());
            }
        }

        /// <summary>
        /// 程序发送次数
        /// </summary>
        public int SendTimes { get; set; }

        /// <summary>
        /// 程序发送日期
        /// </summary>
        public DateTime? SendDt { get; set; }

        /// <summary>
        /// 程序发送方式ID
        /// </summary>
        public int? SendModeId { get; set; }

        /// <summary>
        /// 程序发送方式名称
        /// </summary>
        public string SendModeName { get; set; }
        /// <summary>
        /// 出入仓
        /// </summary>
        public int? CRK { get; set; }

        /// <summary>
        /// 出入仓名称
        /// </summary>
        public string CRKName
        {
            get
            {
                //出入仓
                string sCRK;
                if (this.ReturnType == (int)OrderReturnType.GiveUp || this.ReturnType == (int)OrderReturnType.Return)
                {
                    sCRK = "退";
                }
                else if (this.ReturnType == (int)OrderReturnType.Default)
                {
                    sCRK = "售后";
                }
                else if (this.ReturnType == (int)OrderReturnType.Exchanged)
                {
                    if (this.CRK == ZalbeRio.BLL.CRK.In.GetValue())
                    {
                        sCRK = "售后";
                    }
                    else
                    {
                        sCRK = "退";
                    }
                }
                else
                {
                    sCRK = "";
                }
                return sCRK;
            }
        }

        /// <summary>
        /// 经销商ID
        /// </summary>
        public int? CustomerId { get; set; }

        /// <summary>
        /// 经销商名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 提醒是否开启
        /// </summary>
        public bool? RemindEnabled { get; set; }

        /// <summary>
        /// 供应商联系人
        /// </summary>
        public string SupplierContact
        {
            get
            {
                return SupplierUser.MergeContact(SupplierMobile,"");
            }
        }

        /// <summary>
        /// 审核状态
        /// </summary>
        public string CheckStateName
        {
            get 
            {
                return CheckState.ToCheckState(); 
            }
        }

        /// <summary>
        /// 审核状态
        /// </summary>
        public bool? CheckState { get; set; }
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime? CheckDt { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string CheckUser { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool? IsDeleted { get; set; }
        /// <summary>
        /// 删除日期
        /// </summary>
        public DateTime? DeletedDt { get; set; }
        /// <summary>
        /// 删除人
        /// </summary>
        public string DeletedUser { get; set; }

        /// <summary>
        /// 维修历程
        /// </summary>
        public string RepairLog { get { return RepairLogManager.GetCurrentLog(SerialNumber); } }

        /// <summary>
        /// 返回类型名称
        /// </summary>
        public string ReturnTypeName
        {
            get
            {
                return ((OrderReturnType)Enum.Parse(typeof(OrderReturnType), ReturnType.ObjToString())).GetName();
            }
        }

        /// <summary>
        /// 应收应付
        /// </summary>
        public decimal? ReceivablePayable { get; set; }

        /// <summary>
        /// 已收已付
        /// </summary>
        public decimal? ReceivedPaid { get; set; }
        /// <summary>
        /// 未收未付
        /// </summary>
        public decimal? NotTotalMoney { get; set; }

        /// <summary>
        /// 产品流次数
        /// </summary>
        public int? ProductStream { get; set; }

        /// <summary>
        /// 第几次参与售后
        /// </summary>
        public string CountDownTimes { get; set; }

        /// <summary>
        /// 客户区域ID
        /// </summary>
        public int? AreaId { get; set; }
        /// <summary>
        /// 客户区域名称
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// 产品类型ID(客户类型ID)
        /// </summary>
        public int? CategoryId { get; set; }
        /// <summary>
        /// 产品类型名称
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// 当前阶段生产日志ID
        /// </summary>
        public int? StateId { get; set; }

        /// <summary>
        /// 售后单ID
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 售后单编号
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 售后单提交日期
        /// </summary>
        public DateTime OrderDt { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SupplierId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }
        /// <summary>
        /// 供应商联系人
        /// </summary>
        public string SupplierUser { get; set; }
        /// <summary>
        /// 供应商手机号
        /// </summary>
        public string SupplierMobile { get; set; }
        /// <summary>
        /// 供应商地址
        /// </summary>
        public string SupplierAddress { get; set; }
        /// <summary>
        /// 售后单总数量
        /// </summary>
        public int? TotalQuantity { get; set; }
        /// <summary>
        /// 经销商（店铺）ID
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 经销商联系人
        /// </summary>
        public string OrderUser { get; set; }
        /// <summary>
        /// 客户反馈
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 售后单创建日期
        /// </summary>
        public DateTime CreatedDt { get; set; }
        /// <summary>
        /// 售后单更新日期
        /// </summary>
        public DateTime UpdatedDt { get; set; }
        /// <summary>
        /// 售后单创建人
        /// </summary>
        public string CreatedUser { get; set; }
        /// <summary>
        /// 售后单更新人
        /// </summary>
        public string UpdatedUser { get; set; }
        /// <summary>
        /// 售后单详细ID
        /// </summary>
        public int DetailsId { get; set; }
        /// <summary>
        /// 售后单详细索引
        /// </summary>
        public int DetailsIndex { get; set; }
        /// <summary>
        /// 客户反馈
        /// </summary>
        public string DetailsRemark { get; set; }
        /// <summary>
        /// 返回类型
        /// </summary>
        public int ReturnType { get; set; }
        /// <summary>
        /// 经销商（店铺）名称
        /// </summary>
        public string ShopName { get; set; }
        /// <summary>
        /// 售后单计划完成日期
        /// </summary>
        public DateTime? PlanCompleteDt { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public string ProductGuid { get; set; }
        /// <summary>
        /// 设备SN编号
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
        /// 库存数量
        /// </summary>
        public int StockQuantity { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }
        /// <summary>
        /// 单位成本
        /// </summary>
        public decimal? Price { get; set; }
        /// <summary>
        /// 购买日期
        /// </summary>
        public DateTime? BuyDt { get; set; }
        /// <summary>
        /// 出售日期
        /// </summary>
        public DateTime? SaleDt { get; set; }
        /// <summary>
        /// 保修截止日期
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
        /// 来往仓ID
        /// </summary>
        public int InWarehouseId { get; set; }
        /// <summary>
        /// 来往仓名称
        /// </summary>
        public string InWarehouseName { get; set; }
        /// <summary>
        /// 走往仓ID
        /// </summary>
        public int OutWarehouseId { get; set; }
        /// <summary>
        /// 走往仓名称
        /// </summary>
        public string OutWarehouseName { get; set; }
        /// <summary>
        /// 开箱人
        /// </summary>
        public string ReceiveUser { get; set; }
        /// <summary>
        /// 开箱日期
        /// </summary>
        public DateTime ReceiveDt { get; set; }

        /// <summary>
        /// 保修期
        /// </summary>
        public int? WarrantyId { get; set; }
        /// <summary>
        /// 保修期
        /// </summary>
        public string WarrantyName { get; set; }

        /// <summary>
        /// 服务等级
        /// </summary>
        public int? ServiceLevel { get; set; }

        /// <summary>
        /// 接收方式
        /// </summary>
        public string ReceiveModeName { get; set; }

        /// <summary>
        /// 产品配置
        /// </summary>
        public string ProductConfig { get; set; }
        /// <summary>
        /// 附件
        /// </summary>
        public string ProductAddend { get; set; }
        /// <summary>
        /// 产品故障照片
        /// </summary>
        public string ProductProblems { get; set; }

        /// <summary>
        /// 接收方式
        /// </summary>
        public int? ReceiveModeId { get; set; }

        /// <summary>
        /// 维修人
        /// </summary>
        public string RepairUser { get; set; }

        /// <summary>
        /// 回寄物流公司ID
        /// </summary>
        public int? ShippingCompanyId { get; set; }

        /// <summary>
        /// 回寄物流公司名称
        /// </summary>
        public string ShippingCompanyName { get; set; }

        /// <summary>
        /// 回寄物流单号
        /// </summary>
        public string ShippingOrderCode { get; set; }
    }
}
