/*
 * Holds one row of data about a product line item together with its order, shop, warehouse,
 * shipping, warranty and receipt details, as a flat set of read-write properties on top of
 * VBaseEntity. Each property reads and writes its own private backing field directly, with no
 * checks, conversions or links between properties. Nothing in the class ties an Id to its matching
 * name or keeps related dates in order, so whoever fills an instance must set each pair and each
 * date consistently. The order in which properties are assigned does not matter.
 */
using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 反馈产品信息视图
    /// </summary>
    public class VSendSupplierOrderDetails : VBaseEntity
    {
        /// <summary>
        /// Strings in this class start as null rather than empty, so readers of ModelName and the
        /// other text properties must handle null when a value was never assigned.
        /// </summary>
        private string mModelName;
        /// <summary>
        /// 设备型号
        /// </summary>
        public string ModelName
        {
            get { return mModelName; }
            set { mModelName = value; }
        }
        /// <summary>
        /// CommodityType is a plain int, so an unassigned instance reports 0, and the setter checks
        /// no set of allowed values.
        /// </summary>
        private int mCommodityType;
        /// <summary>
        /// 设备类型
        /// </summary>
        public int CommodityType
        {
            get { return mCommodityType; }
            set { mCommodityType = value; }
        }
        /// <summary>
        /// Defaults to false, so an instance whose IsRemind was never assigned reads as not
        /// flagged. RemindDt is stored separately and does not change when this changes.
        /// </summary>
        private bool mIsRemind;
        /// <summary>
        /// 是否提醒反馈信息
        /// </summary>
        public bool IsRemind
        {
            get { return mIsRemind; }
            set { mIsRemind = value; }
        }
        /// <summary>
        /// Nullable, so a missing plan time stays null instead of becoming DateTime.MinValue.
        /// Nothing compares it with ExpirationDate or RemindDt.
        /// </summary>
        private DateTime? mPlanCompleteDt;
        /// <summary>
        /// 计划处理完成时间
        /// </summary>
        public DateTime? PlanCompleteDt
        {
            get { return mPlanCompleteDt; }
            set { mPlanCompleteDt = value; }
        }
        /// <summary>
        /// NextStateId and NextStateName are stored independently, and setting the Id does not
        /// change the name. A caller that changes one must also set the other to keep them
        /// matching, and either may be null.
        /// </summary>
        private int? mNextStateId;
        /// <summary>
        /// 下一步骤
        /// </summary>
        public int? NextStateId
        {
            get { return mNextStateId; }
            set { mNextStateId = value; }
        }
        private string mNextStateName;
        /// <summary>
        /// 下一步骤
        /// </summary>
        public string NextStateName
        {
            get { return mNextStateName; }
            set { mNextStateName = value; }
        }
        /// <summary>
        /// A null ShippingCompanyId does not force ShippingOrderCode to be null or empty, and the
        /// reverse also holds, because the two are assigned separately.
        /// </summary>
        private int? mShippingCompanyId;
        /// <summary>
        /// 物流承运商Id
        /// </summary>
        public int? ShippingCompanyId
        {
            get { return mShippingCompanyId; }
            set { mShippingCompanyId = value; }
        }
        private string mShippingOrderCode;
        /// <summary>
        /// 物流单号
        /// </summary>
        public string ShippingOrderCode
        {
            get { return mShippingOrderCode; }
            set { mShippingOrderCode = value; }
        }
        private bool mIsReturn;
        /// <summary>
        /// 是否返修机
        /// </summary>
        public bool IsReturn
        {
            get { return mIsReturn; }
            set { mIsReturn = value; }
        }
        /// <summary>
        /// The setter does no range check, so any int is accepted, including zero and negatives.
        /// </summary>
        private int mSendTimes;
        /// <summary>
        /// 发送次数
        /// </summary>
        public int SendTimes
        {
            get { return mSendTimes; }
            set { mSendTimes = value; }
        }
        /// <summary>
        /// DetailsId, OrderId and DetailsIndex are separate ints that default to 0. A 0 in any of
        /// them can mean either unassigned or a stored zero, and the class cannot tell these apart.
        /// </summary>
        private int mDetailsId;
        /// <summary>
        /// 详情ID
        /// </summary>
        public int DetailsId
        {
            get { return mDetailsId; }
            set { mDetailsId = value; }
        }
        private string mSerialNumber;
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber
        {
            get { return mSerialNumber; }
            set { mSerialNumber = value; }
        }
        private int mOrderId;
        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderId
        {
            get { return mOrderId; }
            set { mOrderId = value; }
        }
        private int mDetailsIndex;
        /// <summary>
        /// 序号
        /// </summary>
        public int DetailsIndex
        {
            get { return mDetailsIndex; }
            set { mDetailsIndex = value; }
        }
        /// <summary>
        /// Takes three states: true, false, or null when no check result is recorded. A test such
        /// as CheckState == true treats null the same as false.
        /// </summary>
        private bool? mCheckState;
        /// <summary>
        /// 验机状态
        /// </summary>
        public bool? CheckState
        {
            get { return mCheckState; }
            set { mCheckState = value; }
        }
        /// <summary>
        /// Nothing in this class reacts when DeletedDt is set. It is stored like any other value
        /// and does not hide or filter the row.
        /// </summary>
        private DateTime? mDeletedDt;
        /// <summary>
        /// 删除时间
        /// </summary>
        public DateTime? DeletedDt
        {
            get { return mDeletedDt; }
            set { mDeletedDt = value; }
        }
        private string mDetailsRemark;
        /// <summary>
        /// 备注
        /// </summary>
        public string DetailsRemark
        {
            get { return mDetailsRemark; }
            set { mDetailsRemark = value; }
        }
        /// <summary>
        /// WarehouseName is independent of WarehouseId, and ShopName is independent of ShopId, so
        /// changing an Id leaves the name as it was.
        /// </summary>
        private string mWarehouseName;
        /// <summary>
        /// 名称
        /// </summary>
        public string WarehouseName
        {
            get { return mWarehouseName; }
            set { mWarehouseName = value; }
        }
        private string mShopName;
        /// <summary>
        /// 名称
        /// </summary>
        public string ShopName
        {
            get { return mShopName; }
            set { mShopName = value; }
        }
        private DateTime? mRemindDt;
        /// <summary>
        /// 提醒时间
        /// </summary>
        public DateTime? RemindDt
        {
            get { return mRemindDt; }
            set { mRemindDt = value; }
        }
        private string mProductGuid;
        /// <summary>
        /// 商品GUID
        /// </summary>
        public string ProductGuid
        {
            get { return mProductGuid; }
            set { mProductGuid = value; }
        }
        private int mProductId;
        /// <summary>
        /// 商品ID
        /// </summary>
        public int ProductId
        {
            get { return mProductId; }
            set { mProductId = value; }
        }
        private string mProductName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName
        {
            get { return mProductName; }
            set { mProductName = value; }
        }
        /// <summary>
        /// StockQuantity and Quantity are stored separately with no relation enforced. For example,
        /// Quantity 5 with StockQuantity 3 is accepted as is.
        /// </summary>
        private int mStockQuantity;
        /// <summary>
        /// 库存数量
        /// </summary>
        public int StockQuantity
        {
            get { return mStockQuantity; }
            set { mStockQuantity = value; }
        }
        private int mQuantity;
        /// <summary>
        /// 当前库存数量
        /// </summary>
        public int Quantity
        {
            get { return mQuantity; }
            set { mQuantity = value; }
        }
        /// <summary>
        /// A null Price means no price was supplied, which is different from a price of 0m.
        /// Arithmetic with other decimal? values yields null whenever Price is null.
        /// </summary>
        private decimal? mPrice;
        /// <summary>
        /// 商品售价
        /// </summary>
        public decimal? Price
        {
            get { return mPrice; }
            set { mPrice = value; }
        }
        private DateTime? mBuyDt;
        /// <summary>
        /// 购买日期
        /// </summary>
        public DateTime? BuyDt
        {
            get { return mBuyDt; }
            set { mBuyDt = value; }
        }
        private DateTime? mSaleDt;
        /// <summary>
        /// 出库日期
        /// </summary>
        public DateTime? SaleDt
        {
            get { return mSaleDt; }
            set { mSaleDt = value; }
        }
        private string mInvoiceNo;
        /// <summary>
        /// 发票号
        /// </summary>
        public string InvoiceNo
        {
            get { return mInvoiceNo; }
            set { mInvoiceNo = value; }
        }
        private string mBarCode;
        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode
        {
            get { return mBarCode; }
            set { mBarCode = value; }
        }
        private int mShopId;
        /// <summary>
        /// 店铺Id
        /// </summary>
        public int ShopId
        {
            get { return mShopId; }
            set { mShopId = value; }
        }
        private int mWarehouseId;
        /// <summary>
        /// 仓库Id
        /// </summary>
        public int WarehouseId
        {
            get { return mWarehouseId; }
            set { mWarehouseId = value; }
        }
        /// <summary>
        /// CreatedDt and SendDt are non-nullable, so an instance whose value was never set reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime mCreatedDt;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDt
        {
            get { return mCreatedDt; }
            set { mCreatedDt = value; }
        }
        private string mCreatedUser;
        /// <summary>
        /// 创建用户
        /// </summary>
        public string CreatedUser
        {
            get { return mCreatedUser; }
            set { mCreatedUser = value; }
        }
        private string mReceiveUser;
        /// <summary>
        /// 接收用户Id
        /// </summary>
        public string ReceiveUser
        {
            get { return mReceiveUser; }
            set { mReceiveUser = value; }
        }
        private DateTime? mReceiveDt;
        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime? ReceiveDt
        {
            get { return mReceiveDt; }
            set { mReceiveDt = value; }
        }
        /// <summary>
        /// In code, ExpirationDate is unrelated to ReceiveDt and SendDt. A value earlier than
        /// SendDt is stored without complaint.
        /// </summary>
        private DateTime? mExpirationDate;
        /// <summary>
        /// 截至反馈完成时间
        /// </summary>
        public DateTime? ExpirationDate
        {
            get { return mExpirationDate; }
            set { mExpirationDate = value; }
        }
        /// <summary>
        /// WarrantyName is set independently of WarrantyId, and ReceiveModeName independently of
        /// ReceiveModeId further down. Names are never derived from Ids.
        /// </summary>
        private string mWarrantyName;
        /// <summary>
        /// 保修方式名称
        /// </summary>
        public string WarrantyName
        {
            get { return mWarrantyName; }
            set { mWarrantyName = value; }
        }
        private string mReceiveModeName;
        /// <summary>
        /// 名称
        /// </summary>
        public string ReceiveModeName
        {
            get { return mReceiveModeName; }
            set { mReceiveModeName = value; }
        }
        private DateTime mSendDt;
        /// <summary>
        /// 流入日期
        /// </summary>
        public DateTime SendDt
        {
            get { return mSendDt; }
            set { mSendDt = value; }
        }
        private int mWarrantyId;
        /// <summary>
        /// 保修方式
        /// </summary>
        public int WarrantyId
        {
            get { return mWarrantyId; }
            set { mWarrantyId = value; }
        }
        /// <summary>
        /// A null ServiceLevel is distinct from 0, and the class applies no ordering or limits to
        /// the level.
        /// </summary>
        private int? mServiceLevel;
        /// <summary>
        /// 处理优先级
        /// </summary>
        public int? ServiceLevel
        {
            get { return mServiceLevel; }
            set { mServiceLevel = value; }
        }
        /// <summary>
        /// ProductConfig, ProductAddend and ProductProblems are free text with no length or format
        /// checks here.
        /// </summary>
        private string mProductConfig;
        /// <summary>
        /// 机器配置
        /// </summary>
        public string ProductConfig
        {
            get { return mProductConfig; }
            set { mProductConfig = value; }
        }
        private string mProductAddend;
        /// <summary>
        /// 机器附属品
        /// </summary>
        public string ProductAddend
        {
            get { return mProductAddend; }
            set { mProductAddend = value; }
        }
        private string mProductProblems;
        /// <summary>
        /// 机器故障描述
        /// </summary>
        public string ProductProblems
        {
            get { return mProductProblems; }
            set { mProductProblems = value; }
        }
        private int mReceiveModeId;
        /// <summary>
        /// 收货方式Id
        /// </summary>
        public int ReceiveModeId
        {
            get { return mReceiveModeId; }
            set { mReceiveModeId = value; }
        }
    }
}
