/*
 * Holds criteria for querying account detail records on top of WBaseEntity: an object id, an
 * optional date window, a product and a business type. Each is a plain stored property, and
 * nothing checks one against another.
 */
using System;
using System.Windows.Forms;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public  class WAccountDetails : WBaseEntity
    {
        private int _ObjectId;
        /// <summary>
        /// 售后服务订单
        /// </summary>
        public int ObjectId
        {
            get { return _ObjectId; }
            set { _ObjectId = value; }
        }
        /// <summary>
        /// Nullable, so this bound can be left unset. Nothing here requires CheckStartDt to be
        /// earlier than CheckEndDt.
        /// </summary>
        private DateTime? _CheckStartDt;
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime? CheckStartDt
        {
            get { return _CheckStartDt; }
            set { _CheckStartDt = value; }
        }
        private DateTime? _CheckEndDt;
        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime? CheckEndDt
        {
            get { return _CheckEndDt; }
            set { _CheckEndDt = value; }
        }
        private string _ProductGuid;
        /// <summary>
        /// 产品Id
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
        /// <summary>
        /// Non-nullable int, so an instance never given a value holds 0, the first code listed.
        /// Unlike an int?, it cannot be left empty.
        /// </summary>
        private int _BusinessType;
        /// <summary>
        /// 0=未知，1=会员，2=机构，3=供应商，4=渠道
        /// </summary>
        public int BusinessType
        {
            get { return _BusinessType; }
            set { _BusinessType = value; }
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
    }
}
