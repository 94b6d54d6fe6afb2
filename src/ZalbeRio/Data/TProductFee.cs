using System;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 订单费用表: 记录订单以及订单对应的费用, 以便结算  实体类
    /// </summary>
    public class TProductFee
    {
        /// <summary>
        /// Nothing is set here. Decimal amounts start at zero and dates at DateTime.MinValue until
        /// assigned.
        /// </summary>
        public TProductFee()
        {
        }

    	public int PFId{ get; set; } // PFId (Primary key)
    	public int ObjectId{ get; set; } // ObjectId
    	public decimal ReceivablePayable{ get; set; } // ReceivablePayable
    	public decimal ReceivedPaid{ get; set; } // ReceivedPaid
    	public decimal TotalMoney{ get; set; } // TotalMoney
    	public int ObjectType{ get; set; } // ObjectType
    	public string SerialNumber{ get; set; } // SerialNumber
    	public string CreatedUser{ get; set; } // CreatedUser
    	public System.DateTime CreatedDt{ get; set; } // CreatedDt
    	public System.DateTime UpdatedDt{ get; set; } // UpdatedDt

    }
}
