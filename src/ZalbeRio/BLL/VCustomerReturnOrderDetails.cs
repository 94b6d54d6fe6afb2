using System;
using System.Data.SqlClient;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    ///  视图_客户返修主从表
    /// </summary>
    public class VCustomerReturnOrderDetails : VBaseEntity
    {
        /// <summary>
        /// 计划完成日期
        /// </summary>
        public DateTime? PlanCompleteDt { get; set; }
        /// <summary>
        /// 下一状态
        /// </summary>
        public int? NextStateId { get; set; }
        /// <summary>
        /// Read-only display name derived from NextStateId on every read. It is not stored, so
        /// setting NextStateId is the only way to change it.
        /// </summary>
        public string NextStateName
        {
            get
            {
                string states = string.Empty;
                // With no next state the property yields an empty string, never null, so callers
                // can bind or concatenate it directly.
                if (NextStateId != null)
                    states = ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString(""))).GetStateName();
                return states;
            }
        }
        /// <summary>
        /// 返修次数
        /// </summary>
        public int ReturnTimes { get; set; }
        /// <summary>
        /// 发货次数
        /// </summary>
        public int SendTimes { get; set; }
        /// <summary>
        /// 商品类型（铂金卡、钻石卡）
        /// </summary>
        public int CommodityType { get; set; }

        /// <summary>
        /// 服务等级
        /// </summary>
        public int ServiceLevel { get; set; }

        /// <summary>
        /// Read-only display label for ServiceLevel, computed on each read. Example: ServiceLevel 2
        /// gives "完整", and ServiceLevel 5 falls back to "注册".
        /// </summary>
        public string ServiceLevelName
        {
            get
            {
                // The default label covers ServiceLevel 0 and every value other than 1 or 2,
                // including negatives. A new level therefore shows this label until it gets its
                // own case.
                string name = "注册";
                switch (ServiceLevel)
                {
                    // The levels map 1 to "完善" and 2 to "完整". Keep these cases in step with
                    // whatever writes ServiceLevel, or the stored level will be shown under the
                    // default label.
                    case 1:
                        name = "完善";
                        break;
                    case 2:
                        name = "完整";
                        break;
                }
                return name;
            }
        }

        /// <summary>
        /// 商品类型(1.新货2.份数3.坏机件)
        /// </summary>
        public int GoodType { get; set; }
        /// <summary>
        /// 细单ID
        /// </summary>
        public int DetailsId { get; set; }
        /// <summary>
        /// 返修单ID
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 细单 序号
        /// </summary>
        public int DetailsIndex { get; set; }
        /// <summary>
        /// 接收人员名称
        /// </summary>
        public string ReceiveUser { get; set; }
        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime ReceiveDt { get; set; }
        /// <summary>
        /// 保修ID
        /// </summary>
        public int WarrantyId { get; set; }
        /// <summary>
        /// 保修名称
        /// </summary>
        public string WarrantyName { get; set; }
        /// <summary>
        /// 接收方式名称
        /// </summary>
        public string ReceiveModeName { get; set; }
        /// <summary>
        /// 货物信息（内部配件）
        /// </summary>
        public string ProductConfig { get; set; }
        /// <summary>
        /// 货物维修附加物
        /// </summary>
        public string ProductAddend { get; set; }
        /// <summary>
        /// 货物故障描述
        /// </summary>
        public string ProductProblems { get; set; }
        /// <summary>
        /// 接收方式
        /// </summary>
        public int ReceiveModeId { get; set; }
        /// <summary>
        /// 商品检测状态
        /// </summary>
        public bool? CheckState { get; set; }
        /// <summary>
        /// 检测时间
        /// </summary>
        public DateTime? CheckDt { get; set; }
        /// <summary>
        /// 检测人员名称
        /// </summary>
        public string CheckUser { get; set; }
        /// <summary>
        /// 作废时间
        /// </summary>
        public DateTime? DeletedDt { get; set; }
        /// <summary>
        /// 作废人员名称
        /// </summary>
        public string DeletedUser { get; set; }
        /// <summary>
        /// 返修细单备注
        /// </summary>
        public string DetailsRemark { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int? SupplierId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }
        /// <summary>
        /// 维修人员名称
        /// </summary>
        public string RepairUser { get; set; }
        /// <summary>
        /// 回寄仓库名称
        /// </summary>
        public string WarehouseName { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }
        /// <summary>
        /// 是否提醒
        /// </summary>
        public bool IsRemind { get; set; }
        /// <summary>
        /// 商品唯一码
        /// </summary>
        public string ProductGuid { get; set; }
        /// <summary>
        /// 商品序列号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public int ProductId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 现有库存数量
        /// </summary>
        public int StockQuantity { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public int Quantity { get; set; }
        /// <summary>
        /// 单价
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
        /// 过期日期
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// 发票号码
        /// </summary>
        public string InvoiceNo { get; set; }
        /// <summary>
        /// 商品条码
        /// </summary>
        public string BarCode { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 入库仓库编号ID
        /// </summary>
        public int WarehouseId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDt { get; set; }
        /// <summary>
        /// 创建人员名称
        /// </summary>
        public string CreatedUser { get; set; }
         /// <summary>
        /// 下一业务对象类型
        /// </summary>
        public int NextObjectType { get; set; }
        /// <summary>
        /// 下一业务对象
        /// </summary>
        public int NextObjectId { get; set; }
        /// <summary>
        ///质检人员
        /// </summary>
        public string QCUserName { get; set; }


    }
}
