using System;
using System.Data.Entity;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    ///  订单报价表
    /// </summary>
    public class VRepairQuoteOrderList : VBaseEntity
    {
        #region 属性
        /// <summary>
        /// 订单联系人
        /// </summary>
        public string CustomerContact
        {
            get
            {
                return StrExt.MergeContact(CustomerUser, CustomerMobile, "暂无联系方式");
            }
        }
        /// <summary>
        /// 已经确认
        /// </summary>
        public bool IsConfirm { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 订单日期
        /// </summary>
        public DateTime OrderDt { get; set; }
        /// <summary>
        /// 下单用户
        /// </summary>
        public string OrderUser { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        public int CustomerId { get; set; }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 客户联系人
        /// </summary>
        public string CustomerUser { get; set; }
        /// <summary>
        /// 客户手机
        /// </summary>
        public string CustomerMobile { get; set; }
        /// <summary>
        /// 客户地址
        /// </summary>
        public string CustomerAddress { get; set; }
        /// <summary>
        /// 仓库编号
        /// </summary>
        public int WarehouseId { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDt { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdatedDt { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedUser { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        public string UpdatedUser { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 机身码
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 检测内容
        /// </summary>
        public string TestContent { get; set; }
        /// <summary>
        /// 解决方案
        /// </summary>
        public string ResolventContent { get; set; }
        /// <summary>
        /// 状态编号
        /// </summary>
        public int StateId { get; set; }
        /// <summary>
        /// 下步状态
        /// </summary>
        public int NextStateId { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public bool? CheckState { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string CheckUser { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime? CheckDt { get; set; }
        /// <summary>
        /// 删除时间
        /// </summary>
        public DateTime? DeletedDt { get; set; }
        /// <summary>
        /// 删除用户
        /// </summary>
        public string DeletedUser { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        public decimal? TotalMoney { get; set; }
        /// <summary>
        /// 明细主键
        /// </summary>
        public int DetailsId { get; set; }
        /// <summary>
        /// 维修/更换内容
        /// </summary>
        public string RepairContent { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string DetailsRemark { get; set; }
        /// <summary>
        /// 小计
        /// </summary>
        public decimal? SubTotalMoney { get; set; }
        /// <summary>
        /// 产品固定编号
        /// </summary>
        public string ProductGuid { get; set; }
        /// <summary>
        /// 产品编号
        /// </summary>
        public int ProductId { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 现有库存
        /// </summary>
        public int StockQuantity { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 商城编号
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        public int GoodType { get; set; }
        /// <summary>
        /// 送修次数
        /// </summary>
        public int SendTimes { get; set; }
        /// <summary>
        /// 返修次数
        /// </summary>
        public int ReturnTimes { get; set; }
        /// <summary>
        /// 是否备货
        /// </summary>
        public bool IsStock { get; set; }
        /// <summary>
        /// 购买时间
        /// </summary>
        public DateTime? BuyDt { get; set; }
        /// <summary>
        /// 销售日期
        /// </summary>
        public DateTime? SaleDt { get; set; }
        /// <summary>
        /// 发票号
        /// </summary>
        public string InvoiceNo { get; set; }
        /// <summary>
        /// 产品条码
        /// </summary>
        public string BarCode { get; set; }
        /// <summary>
        /// 保质期
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        public int? CommodityType { get; set; }
        /// <summary>
        /// 仓库编码
        /// </summary>
        public string WarehouseCode { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactUser { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get; set; }
        /// <summary>
        /// 邮箱号
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 邮寄地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 是否默认
        /// </summary>
        public bool IsDefault { get; set; }
        /// <summary>
        /// 启用
        /// </summary>
        public bool Enabled { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        public int DisplayOrder { get; set; }
        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalQuantity { get; set; }
        /// <summary>
        /// QQ号
        /// </summary>
        public string QQ { get; set; }
        /// <summary>
        /// 低位警报数量
        /// </summary>
        public int LPAlarmMinQuantity { get; set; }
        /// <summary>
        /// 高位警报数量
        /// </summary>
        public int HPAlarmMaxQuantity { get; set; }
        /// <summary>
        /// 仓库类型
        /// </summary>
        public int WarehouseTypeId { get; set; }
        /// <summary>
        /// 所属区域
        /// </summary>
        public int? AreaId { get; set; }
        /// <summary>
        /// 商品状态编号
        /// </summary>
        public int ProductStateId { get; set; }
        /// <summary>
        /// 商品状态名称
        /// </summary>
        public string StateName { get; set; }
        /// <summary>
        /// 提醒
        /// </summary>
        public bool IsRemind { get; set; }
        /// <summary>
        /// 取消
        /// </summary>
        public bool IsCancel { get; set; }
        /// <summary>
        /// 主状态
        /// </summary>
        public int LastStateDetailsId { get; set; }
        /// <summary>
        /// 最近更新时间
        /// </summary>
        public DateTime LastUpdatedDt { get; set; }
        /// <summary>
        /// 下步状态名称
        /// </summary>
        public string NextStateName { get; set; }
        /// <summary>
        /// 对象类型
        /// </summary>
        public int? ObjectType { get; set; }
        /// <summary>
        /// 对象编号
        /// </summary>
        public int? ObjectId { get; set; }
        /// <summary>
        /// 计划完成时间
        /// </summary>
        public DateTime? PlanCompleteDt { get; set; }
        /// <summary>
        /// 客户类型
        /// </summary>
        public string CustomerWebType { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustomerWebId { get; set; }
        /// <summary>
        /// 快递公司主键
        /// </summary>
        public int? ShippingCompanyId { get; set; }

        public string ShippingOrderCode { get; set; }
        /// <summary>
        /// 栏编号
        /// </summary>
        public int DetailsIndex { get; set; }//（从1开始）
        /// <summary>
        /// 接收人
        /// </summary>
        public string ReceiveUser { get; set; }
        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime ReceiveDt { get; set; }
        /// <summary>
        /// 质保
        /// </summary>
        public int WarrantyId { get; set; }
        /// <summary>
        /// 售后级别
        /// </summary>
        public int ServiceLevel { get; set; }
        /// <summary>
        /// 收货方式
        /// </summary>
        public int ReceiveModeId { get; set; }
        /// <summary>
        /// 产品配置
        /// </summary>
        public string ProductConfig { get; set; }
        /// <summary>
        /// 收货附加项
        /// </summary>
        public string ProductAddend { get; set; }
        /// <summary>
        /// 产品问题
        /// </summary>
        public string ProductProblems { get; set; }
        /// <summary>
        /// 收货备注
        /// </summary>
        public string CustomerDetailsRemark { get; set; }
        /// <summary>
        /// 保修名称
        /// </summary>
        public string WarrantyName { get; set; }

        #endregion
    }
}
