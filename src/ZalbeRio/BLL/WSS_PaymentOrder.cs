/*
 * Holds search criteria for payment orders on top of WBaseEntity: a date range, customer name and
 * type, an order amount range, a business type and a product. Value-type criteria are declared
 * nullable, so each can stay null instead of defaulting to 0 or DateTime.MinValue. The class only
 * stores values and never checks them against each other.
 */
using System;
using System.Windows.Forms;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public class WPaymentOrder : WBaseEntity
    {
        /// <summary>
        /// Not tied to EndDt, so either or both may be null.
        /// </summary>
        private DateTime? _StartDt;
        /// <summary>
        /// 业务开始日期
        /// </summary>
        public DateTime? StartDt
        {
            get { return _StartDt; }
            set { _StartDt = value; }
        }
        private DateTime? _EndDt;
        /// <summary>
        /// 业务结束日期
        /// </summary>
        public DateTime? EndDt
        {
            get { return _EndDt; }
            set { _EndDt = value; }
        }
        private string _ObjectName;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string ObjectName
        {
            get { return _ObjectName; }
            set { _ObjectName = value; }
        }
        private int? _ObjectType;
        /// <summary>
        /// 客户类型
        /// </summary>
        public int? ObjectType
        {
            get { return _ObjectType; }
            set { _ObjectType = value; }
        }
        /// <summary>
        /// No check that MinTotalMoney is at most MaxTotalMoney; a caller can store 500 here and
        /// 100 as the maximum, and both are kept as given.
        /// </summary>
        private decimal? _MinTotalMoney;
        /// <summary>
        /// 最小订单金额
        /// </summary>
        public decimal? MinTotalMoney
        {
            get { return _MinTotalMoney; }
            set { _MinTotalMoney = value; }
        }
        private decimal? _MaxTotalMoney;
        /// <summary>
        /// 最大订单金额
        /// </summary>
        public decimal? MaxTotalMoney
        {
            get { return _MaxTotalMoney; }
            set { _MaxTotalMoney = value; }
        }
        /// <summary>
        /// Declared int? here, so null stays distinct from 0, the first code in the list.
        /// </summary>
        private int? _BusinessType;
        /// <summary>
        /// 业务类型0=未知，1=会员，2=机构，3=供应商，4=渠道
        /// </summary>
        public int? BusinessType
        {
            get { return _BusinessType; }
            set { _BusinessType = value; }
        }
        private string _ProductGuid;
        /// <summary>
        /// 产品Guid
        /// </summary>
        public string ProductGuid
        {
            get { return _ProductGuid; }
            set { _ProductGuid = value; }
        }
        private string _ProductName;
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }
    }
}
