/*
 * Carries one fee line for an order and product, with the amount due, the amount already settled
 * and the object it belongs to, and has no base class. Every property is a plain field wrapper
 * except TotalMoney. TotalMoney is computed on each read from ReceivablePayable and ReceivedPaid,
 * so the outstanding balance always follows those two fields and cannot be set on its own.
 */
using System;

namespace ZalbeRio.BLL
{
    public class VProductFeeDetails
    {
        #region 属性
        private int _AccountOrderId;
        /// <summary>
        /// 订单id
        /// </summary>
        public int AccountOrderId
        {
            get { return _AccountOrderId; }
            set { _AccountOrderId = value; }
        }
        private string _AccountOrderCode;
        /// <summary>
        /// 款项单号
        /// </summary>
        public string AccountOrderCode
        {
            get { return _AccountOrderCode; }
            set { _AccountOrderCode = value; }
        }

        private int _ObjectId;
        /// <summary>
        /// 对象Id
        /// </summary>
        public int ObjectId
        {
            get { return _ObjectId; }
            set { _ObjectId = value; }
        }

        private string _ObjectName;
        /// <summary>
        /// 对象名称
        /// </summary>
        public string ObjectName
        {
            get { return _ObjectName; }
            set { _ObjectName = value; }
        }

        private string _ProductGuid;
        /// <summary>
        /// 商品Id
        /// </summary>
        public string ProductGuid
        {
            get { return _ProductGuid; }
            set { _ProductGuid = value; }
        }

        private string _ProductName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }

        private int _FeeId;
        /// <summary>
        /// 费用Id
        /// </summary>
        public int FeeId
        {
            get { return _FeeId; }
            set { _FeeId = value; }
        }

        /// <summary>
        /// Non-nullable, so an instance whose date was never set reports DateTime.MinValue.
        /// </summary>
        private DateTime _OrderDt;
        /// <summary>
        /// 业务创建日期
        /// </summary>
        public DateTime OrderDt
        {
            get { return _OrderDt; }
            set { _OrderDt = value; }
        }

        private int _SubjectId;
        /// <summary>
        /// 费用科目
        /// </summary>
        public int SubjectId
        {
            get { return _SubjectId; }
            set { _SubjectId = value; }
        }
        private string _FeeName;
        /// <summary>
        /// 费用名称
        /// </summary>
        public string FeeName
        {
            get { return _FeeName; }
            set { _FeeName = value; }
        }

        private string _SerialNumber;
        /// <summary>
        /// 流水号
        /// </summary>
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }
        /// <summary>
        /// 待收费
        /// </summary>
        private decimal _ReceivablePayable;

        /// <summary>
        /// Non-nullable decimal, so an unset amount reads as 0 and adds nothing to TotalMoney.
        /// </summary>
        public decimal ReceivablePayable
        {
            get { return _ReceivablePayable; }
            set { _ReceivablePayable = value; }
        }
        /// <summary>
        /// 已收费
        /// </summary>
        private decimal _ReceivedPaid;

        /// <summary>
        /// Defaults to 0. A value larger than ReceivablePayable is accepted and makes TotalMoney
        /// negative.
        /// </summary>
        public decimal ReceivedPaid
        {
            get { return _ReceivedPaid; }
            set { _ReceivedPaid = value; }
        }

        /// <summary>
        /// Outstanding balance, read-only and recomputed on every read with no stored field behind
        /// it. Example: receivable 500 and received 200 give 300; receivable 100 and received 150
        /// give -50; both left at 0 give 0.
        /// </summary>
        public decimal TotalMoney
        {
            // Decimal subtraction throws OverflowException if the difference falls outside the
            // decimal range, for example with ReceivablePayable near decimal.MaxValue and
            // ReceivedPaid a large negative value.
            get { return ReceivablePayable - ReceivedPaid; }
        }

        /// <summary>
        /// Plain int with default 0, so an instance never given a type holds code 0 from the list.
        /// </summary>
        private int _ObjectType;
        /// <summary>
        /// 对象类型0=未知，1=会员，2=机构，3=供应商，4=渠道
        /// </summary>
        public int ObjectType
        {
            get { return _ObjectType; }
            set { _ObjectType = value; }
        }

        private string _Remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        private string _CreatedUser;
        /// <summary>
        /// 创建用户
        /// </summary>
        public string CreatedUser
        {
            get { return _CreatedUser; }
            set { _CreatedUser = value; }
        }
        #endregion
    }
}
