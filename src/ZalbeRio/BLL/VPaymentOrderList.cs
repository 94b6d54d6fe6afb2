/*
 * Flat read model for one row of the payment order list. It holds order header values, audit
 * values and product detail values side by side. Most members are plain auto-properties that
 * whoever builds the row fills in. Three read-only properties turn stored codes into display text
 * on each read, using extension methods from ZalbeRio.Common. Those names are not cached, so
 * changing CheckState, BusinessType or ObjectType changes what they return right away.
 */
using System;
using ZalbeRio.Common;
namespace ZalbeRio.BLL
{
    /// <summary>
    /// 收支单列表视图
    /// </summary>
    public class VPaymentOrderList
    {
        /// <summary>
        /// Derived on every read from CheckState through ToCheckState. Because CheckState is a
        /// nullable bool, null, true and false are the three inputs that extension can receive.
        /// </summary>
        public string CheckStateName
        {
            get
            {
                return this.CheckState.ToCheckState();
            }
        }
        /// <summary>
        /// Converts the stored int code to the BusinessType enum by printing it as decimal text and
        /// parsing it back with Enum.Parse. For example, a code of 3 becomes "3" and then the
        /// member whose value is 3. Enum.Parse accepts numeric text even when no member has that
        /// value, so an unknown code still yields an enum value, and GetName decides what text it
        /// gets.
        /// </summary>
        public string BusinessTypeName
        {
            get
            {
                return ((BusinessType)Enum.Parse(typeof(BusinessType), BusinessType.ToString())).GetName();
            }
        }

        /// <summary>
        /// 店铺id
        /// </summary>
        public int ShopId
        {
            get;
            set;
        }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName
        {
            get;
            set;
        }
        /// <summary>
        /// Uses the same int-to-text-to-enum round trip as BusinessTypeName, applied to the
        /// ObjectType code before GetName produces the display text.
        /// </summary>
        public string ObjectTypeName
        {
            get
            {
                return ((ObjectType)Enum.Parse(typeof(ObjectType), ObjectType.ToString())).GetName();
            }
        }

        /// <summary>
        /// 订单编号
        /// </summary>
        public int OrderId
        {
            get;
            set;
        }
        /// <summary>
        /// 订单生成日期
        /// </summary>
        public DateTime OrderDt
        {
            get;
            set;
        }
        /// <summary>
        /// 摘要
        /// </summary>
        public string Summary
        {
            get;
            set;
        }
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderCode
        {
            get;
            set;
        }
        /// <summary>
        /// 对象名称
        /// </summary>
        public string ObjectName
        {
            get;
            set;
        }

        /// <summary>
        /// 对象编号
        /// </summary>
        public int ObjectId
        {
            get;
            set;
        }
        /// <summary>
        /// 业务类型
        /// </summary>
        public int BusinessType
        {
            // Raw code behind BusinessTypeName; it stays an int here, and only the computed
            // property maps it to the enum.
            get;
            set;
        }
        /// <summary>
        /// 总金额
        /// </summary>
        public decimal TotalMoney
        {
            get;
            set;
        }
        /// <summary>
        /// 付款人
        /// </summary>
        public string PayUser
        {
            get;
            set;
        }
        /// <summary>
        /// 收款人
        /// </summary>
        public string ReceiveUser
        {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDt
        {
            get;
            set;
        }
        /// <summary>
        /// 创建用户
        /// </summary>
        public string CreatedUser
        {
            get;
            set;
        }

        /// <summary>
        /// 对象类型
        /// </summary>
        public int ObjectType
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get;
            set;
        }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string PaymentMode
        {
            get;
            set;
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        public bool? CheckState
        {
            // Nullable, so a row can hold no value here at all; CheckStateName reflects whichever
            // of the three states is stored.
            get;
            set;
        }
        /// <summary>
        /// 审核人
        /// </summary>
        public string CheckUser
        {
            get;
            set;
        }
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime? CheckDt
        {
            // Nullable like CheckState, so a row may carry no check date.
            get;
            set;
        }
        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity
        {
            get;
            set;
        }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 产品编码
        /// </summary>
        public string ProductGuid
        {
            get;
            set;
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName
        {
            get;
            set;
        }
        /// <summary>
        /// 商品条码
        /// </summary>
        public string BarCode
        {
            get;
            set;
        }
        /// <summary>
        /// 明细备注
        /// </summary>
        public string DetailsRemark
        {
            get;
            set;
        }
    }
}
