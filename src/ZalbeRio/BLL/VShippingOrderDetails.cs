/*
 * Two data-holder classes: one for a shipping order's line items (serial number, product,
 * quantity, barcode, check state) and one for the order header (parties, addresses, amounts,
 * review and audit fields). Each public property reads and writes one private field, with no
 * validation or derived logic. The two classes share no state or object reference; a detail row is
 * tied to a header only by holding the same OrderId value. The header also has two read-only
 * aliases that expose existing fields under other names. Both derive from VBaseEntity.
 */
using System;





using System.Transactions;



namespace ZalbeRio.BLL
{
    /// <summary>

    /// View ViewShippingOrderDetails 的CS

    /// </summary>

    public class VShippingOrderDetails : VBaseEntity
    {

        #region 私有字段
        /// <summary>
        /// Each field backs exactly one property of this class, in declared order: ffi for
        /// DetailsId through ffs for BarCode.
        /// </summary>
        private int ffi;
        private int ffj;
        private int ffk;
        private string ffl;
        /// <summary>
        /// Nullable so a row can hold three states (true, false, or null for not yet set) instead
        /// of defaulting to false.
        /// </summary>
        private System.Nullable<bool> ffm;
        private string ffn;
        private string ffo;
        /// <summary>
        /// ffo (string) and ffp (int) both hold product identifiers but are kept separately;
        /// setting one never changes the other.
        /// </summary>
        private int ffp;
        private string ffq;
        private int ffr;
        private string ffs;

        #endregion


        #region 构造函数

        /// <summary>
        /// Sets nothing, so a new instance has 0 in every int, null in every string and null in
        /// CheckState until each is assigned.
        /// </summary>
        public VShippingOrderDetails()
        {

        }

        #endregion

        #region Get、Set 方法
        /// <summary>
        /// 明细ID
        /// </summary>
        public int DetailsId
        {
            get { return ffi; }
            set { ffi = value; }
        }
        /// <summary>
        /// 单据ID
        /// </summary>
        public int OrderId
        {
            // Only a stored value; it links this row to a VShippingOrderHeader solely by matching
            // that header's OrderId.
            get { return ffj; }
            set { ffj = value; }
        }
        /// <summary>
        /// 顺序号
        /// </summary>
        public int DetailsIndex
        {
            get { return ffk; }
            set { ffk = value; }
        }
        /// <summary>
        /// 产品序列号
        /// </summary>
        public string SerialNumber
        {
            get { return ffl; }
            set { ffl = value; }
        }
        /// <summary>
        /// 验证状态
        /// </summary>
        public System.Nullable<bool> CheckState
        {
            get { return ffm; }
            set { ffm = value; }
        }
        /// <summary>
        /// 设备备注
        /// </summary>
        public string DetailsRemark
        {
            get { return ffn; }
            set { ffn = value; }
        }
        /// <summary>
        /// 产品ID
        /// </summary>
        public string ProductGuid
        {
            get { return ffo; }
            set { ffo = value; }
        }
        /// <summary>
        /// 产品ID
        /// </summary>
        public int ProductId
        {
            get { return ffp; }
            set { ffp = value; }
        }
        /// <summary>
        /// ProductName
        /// </summary>
        public string ProductName
        {
            get { return ffq; }
            set { ffq = value; }
        }
        /// <summary>
        /// 发货数量
        /// </summary>
        public int Quantity
        {
            // Accepted as given, with no range check, so zero or negative quantities are stored
            // unchanged.
            get { return ffr; }
            set { ffr = value; }
        }
        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode
        {
            get { return ffs; }
            set { ffs = value; }
        }




        #endregion
    }



    /// <summary>

    /// View ViewShippingOrderHeader 的CS

    /// </summary>

    public class VShippingOrderHeader : VBaseEntity
    {
        #region 私有字段
        /// <summary>
        /// fft is read by both OrderId and ShippingOrderId, and ffy by both ShipOrderCode and
        /// ShippingOrderNo; every other field backs exactly one property.
        /// </summary>
        private int fft;
        private string ffu;
        private int ffv;
        private string ffw;
        /// <summary>
        /// Non-nullable, so an unassigned order date reads as DateTime.MinValue rather than null;
        /// the same holds for fgs and fgt.
        /// </summary>
        private System.DateTime ffx;
        private string ffy;
        private int ffz;
        private int fga;
        private string fgb;
        private string fgc;
        private string fgd;
        private string fge;
        private string fgf;
        private string fgg;
        private int fgh;
        private string fgi;
        private string fgj;
        private string fgk;
        private string fgl;
        /// <summary>
        /// Stored as assigned; it is never summed from detail quantities, so it changes only when
        /// TotalMoney is set.
        /// </summary>
        private decimal fgm;
        private int fgn;
        /// <summary>
        /// Null here means no review result, which is distinct from false.
        /// </summary>
        private System.Nullable<bool> fgo;
        private string fgp;
        /// <summary>
        /// Nullable so an unreviewed order holds no review time instead of DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> fgq;
        /// <summary>
        /// A plain bool, so a new header reads as not sent (false).
        /// </summary>
        private bool fgr;
        private System.DateTime fgs;
        private System.DateTime fgt;
        private string fgu;
        private string fgv;
        private string fgw;
        /// <summary>
        /// Null means the record has no termination time; any non-null value is kept as given.
        /// </summary>
        private System.Nullable<System.DateTime> fgx;
        private string fgy;
        #endregion

        #region 构造函数

        /// <summary>
        /// Assigns nothing, leaving each field at its type default until the properties are set.
        /// </summary>
        public VShippingOrderHeader()
        {

        }

        #endregion
        #region Get、Set 方法
        /// <summary>
        /// 单据ID
        /// </summary>
        public int OrderId
        {
            // Writing this also changes ShippingOrderId, because both read fft.
            get { return fft; }
            set { fft = value; }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName
        {
            get { return ffu; }
            set { ffu = value; }
        }
        /// <summary>
        /// 公司Id
        /// </summary>
        public int CompanyId
        {
            get { return ffv; }
            set { ffv = value; }
        }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string OrderCode
        {
            get { return ffw; }
            set { ffw = value; }
        }
        /// <summary>
        /// 单据日期
        /// </summary>
        public System.DateTime OrderDt
        {
            get { return ffx; }
            set { ffx = value; }
        }
        /// <summary>
        /// 发货单号
        /// </summary>
        public string ShipOrderCode
        {
            // Writing this also changes ShippingOrderNo, because both read ffy.
            get { return ffy; }
            set { ffy = value; }
        }
        /// <summary>
        /// 单据类型
        /// </summary>
        public int ObjectType
        {
            get { return ffz; }
            set { ffz = value; }
        }
        /// <summary>
        /// 收货方（对应供应商ID）
        /// </summary>
        public int ReceiveCompanyId
        {
            // Kept independently of ReceiveCompany; assigning the id does not look up or refresh
            // the name.
            get { return fga; }
            set { fga = value; }
        }
        /// <summary>
        /// 收货方（Receive_Company_Id对应的公司名称）
        /// </summary>
        public string ReceiveCompany
        {
            get { return fgb; }
            set { fgb = value; }
        }
        /// <summary>
        /// 收货人
        /// </summary>
        public string ReceiveUser
        {
            get { return fgc; }
            set { fgc = value; }
        }
        /// <summary>
        /// 收货地址
        /// </summary>
        public string ReceiveAddress
        {
            get { return fgd; }
            set { fgd = value; }
        }
        /// <summary>
        /// 收货区域编号
        /// </summary>
        public string ReceiveAreaCode
        {
            // Held as a string, so any leading zeros in an area code are kept.
            get { return fge; }
            set { fge = value; }
        }
        /// <summary>
        /// 收货方电话（对应公司表的一般联系电话）
        /// </summary>
        public string ReceiveTel
        {
            get { return fgf; }
            set { fgf = value; }
        }
        /// <summary>
        /// 发货人（操作员B）
        /// </summary>
        public string SendUser
        {
            get { return fgg; }
            set { fgg = value; }
        }
        /// <summary>
        /// 客户端ID
        /// </summary>
        public int SendCompanyId
        {
            // Kept independently of SendCompany; the two must be assigned together to stay
            // consistent.
            get { return fgh; }
            set { fgh = value; }
        }
        /// <summary>
        /// 客户端名称
        /// </summary>
        public string SendCompany
        {
            get { return fgi; }
            set { fgi = value; }
        }
        /// <summary>
        /// 发货方电话
        /// </summary>
        public string SendTel
        {
            get { return fgj; }
            set { fgj = value; }
        }
        /// <summary>
        /// 发货方区域编号
        /// </summary>
        public string SendAreaCode
        {
            get { return fgk; }
            set { fgk = value; }
        }
        /// <summary>
        /// 发货方地址
        /// </summary>
        public string SendAddress
        {
            get { return fgl; }
            set { fgl = value; }
        }
        /// <summary>
        /// 订单总金额
        /// </summary>
        public decimal TotalMoney
        {
            // Decimal keeps exact currency amounts; for example, assigning 0.1m three times in a
            // sum yields exactly 0.3m.
            get { return fgm; }
            set { fgm = value; }
        }
        /// <summary>
        /// 所属店铺ID
        /// </summary>
        public int ShopId
        {
            get { return fgn; }
            set { fgn = value; }
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        public System.Nullable<bool> CheckState
        {
            get { return fgo; }
            set { fgo = value; }
        }
        /// <summary>
        /// 审核用户
        /// </summary>
        public string CheckUser
        {
            get { return fgp; }
            set { fgp = value; }
        }
        /// <summary>
        /// 审核时间
        /// </summary>
        public System.Nullable<System.DateTime> CheckDt
        {
            get { return fgq; }
            set { fgq = value; }
        }
        /// <summary>
        /// 是否发货
        /// </summary>
        public bool IsSend
        {
            get { return fgr; }
            set { fgr = value; }
        }
        /// <summary>
        /// 数据创建时间
        /// </summary>
        public System.DateTime CreatedDt
        {
            get { return fgs; }
            set { fgs = value; }
        }
        /// <summary>
        /// 数据更新时间
        /// </summary>
        public System.DateTime UpdatedDt
        {
            get { return fgt; }
            set { fgt = value; }
        }
        /// <summary>
        /// 创建账号
        /// </summary>
        public string CreatedUser
        {
            get { return fgu; }
            set { fgu = value; }
        }
        /// <summary>
        /// 修改账号
        /// </summary>
        public string UpdatedUser
        {
            get { return fgv; }
            set { fgv = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return fgw; }
            set { fgw = value; }
        }
        /// <summary>
        /// 记录终止时间
        /// </summary>
        public System.Nullable<System.DateTime> DeletedDt
        {
            get { return fgx; }
            set { fgx = value; }
        }
        /// <summary>
        /// 记录终止账号
        /// </summary>
        public string DeletedUser
        {
            get { return fgy; }
            set { fgy = value; }
        }
        /// <summary>
        /// 发货单ID（列表查询快递状态时按此名称读取）
        /// </summary>
        public int ShippingOrderId
        {
            // Getter only, returning the same field as OrderId: after OrderId = 42,
            // ShippingOrderId reads 42. To change it, assign OrderId.
            get { return fft; }
        }
        /// <summary>
        /// 快递单号（列表查询快递状态时按此名称读取）
        /// </summary>
        public string ShippingOrderNo
        {
            // Getter only, returning the same field as ShipOrderCode, so it reads null until
            // ShipOrderCode is assigned and then mirrors each later change.
            get { return ffy; }
        }

        #endregion
    }

}
