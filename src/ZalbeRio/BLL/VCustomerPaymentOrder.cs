using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// Extends TStockDetails with the amount already received and settlement state; JSDt is
    /// nullable, so a record can have no settlement date.
    /// </summary>
    public class VCustomerPaymentOrder : TStockDetails
    {
        /// <summary>
        ///  已收款金额
        /// </summary>
        public decimal PreMoney { get; set; }  

        /// <summary>
        /// 是否结算
        /// </summary>
        public bool IsJS { get;set; }

        /// <summary>
        /// 单据类型
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// 结算日期
        /// </summary>
        public DateTime? JSDt { get; set; }
        
        /// <summary>
        /// 结算人员
        /// </summary>
        public string JSUser { get; set; }
    }
}
