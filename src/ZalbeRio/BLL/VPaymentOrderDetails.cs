/*
 * Holds one detail line of a payment order as plain properties on top of VBaseEntity. Every
 * accessor only reads or writes its own backing field or auto-property, with no validation,
 * defaults or derived values. The ids, product fields, quantity, amounts and check flag travel
 * together as one record. Any rule between them, such as keeping this amount within NotTotalMoney,
 * has to be enforced by whatever code fills the object.
 */
using System;

namespace ZalbeRio.BLL
{
    public class VPaymentOrderDetails : VBaseEntity
    {
        #region 属性
        private int _cId;
        public int CId
        {
            get { return _cId; }
            set { _cId = value; }
        }
        private string _serialNumber;
        /// <summary>
        /// 流水号
        /// </summary>
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        /// <summary>
        /// Kept as a string rather than a Guid, so no format is checked and null or empty values
        /// are stored as given.
        /// </summary>
        private string _productGuid;
        /// <summary>
        /// 产品资料Guid
        /// </summary>
        public string ProductGuid
        {
            get { return _productGuid; }
            set { _productGuid = value; }
        }

        private int _orderId;
        /// <summary>
        /// 订单Id
        /// </summary>
        public int OrderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }

        private string _productName;
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        private string _barCode;
        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode
        {
            get { return _barCode; }
            set { _barCode = value; }
        }

        private int _objectType;
        /// <summary>
        /// 对象类型
        /// </summary>
        public int ObjectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }
        /// <summary>
        /// 0=未知，1=会员，2=机构，3=供应商，4=渠道
        /// </summary>
        private int _businessType;
        /// <summary>
        /// 业务类型
        /// </summary>
        public int BusinessType
        {
            get { return _businessType; }
            set { _businessType = value; }
        }
        /// <summary>
        /// Any int is accepted, including zero and negatives; a new instance starts at 0.
        /// </summary>
        private int _quantity;
        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        /// <summary>
        /// Non-nullable, so an instance whose date was never set reports DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime _createdDt;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreatedDt
        {
            get { return _createdDt; }
            set { _createdDt = value; }
        }
        /// <summary>
        /// Nullable: null means no amount was set and is distinct from an amount of 0.
        /// </summary>
        private decimal? _totalMoney;

        public decimal? TotalMoney
        {
            get { return _totalMoney; }
            set { _totalMoney = value; }
        }

        private string _detailsRemark;
        /// <summary>
        /// 详细备注
        /// </summary>
        public string DetailsRemark
        {
            get { return _detailsRemark; }
            set { _detailsRemark = value; }
        }
        /// <summary>
        /// A bool? has three states: true, false, and null when no result has been set.
        /// </summary>
        private bool? _checkState;
        /// <summary>
        /// 损坏检查
        /// </summary>
        public bool? CheckState
        {
            get { return _checkState; }
            set { _checkState = value; }
        }
        /// <summary>
        /// 未收（未付）金额：选择明细时的欠款，本次金额不能超过它
        /// </summary>
        public decimal? NotTotalMoney { get; set; }
        /// <summary>
        /// 收款人
        /// </summary>
        public string ReceiveUser { get; set; }
        #endregion
    }
}
