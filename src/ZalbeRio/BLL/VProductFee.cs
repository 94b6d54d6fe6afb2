/*
 * Two plain data carriers hold flattened rows: one for a fee line tied to an object and product,
 * one for the header of a payment order. Neither holds logic beyond read-only properties computed
 * from their own fields, so callers only fill the settable properties and read the derived ones
 * back.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using ZalbeRio.BLL;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// One fee record per object and product, with the amount due and the amount already settled
    /// kept apart so the open balance can be derived.
    /// </summary>
    public class VProductFee
    {
        public int ObjectId { get; set; }  
        
        public string ObjectCode { get; set; }
        
        public string ObjectName { get; set; }

        public string ProductGuid { get; set; }

        public string ProductName { get; set; }

        public int PFId { get; set; }

        public DateTime OrderDt { get; set; }

        public int SubjectId { get; set; }

        public string SubjectName { get; set; }

        public string FeeName { get; set; }

        public string SerialNumber { get; set; }

        public decimal ReceivablePayable { get; set; }

        public decimal ReceivedPaid { get; set; }

        /// <summary>
        /// The open balance is recomputed on every read and never stored, so it always matches the
        /// two amounts. For example, 500 receivable with 200 received gives 300. Overpayment yields
        /// a negative value.
        /// </summary>
        public decimal TotalMoney { get { return ReceivablePayable - ReceivedPaid; } }

        /// <summary>
        /// 单据类型
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 制单人员
        /// </summary>
        public string CreatedUser { get; set; }
    }

    /// <summary>
    /// Integer codes for business type and object type are stored as set, and their display names
    /// are produced only when read.
    /// </summary>
    public class VPaymentOrderHeader
    {
        public int OrderId { get; set; }

        public DateTime OrderDt { get; set; }

        public string Summary { get; set; }

        public string OrderCode { get; set; }

        public string ObjectName { get; set; }

        public int ObjectId { get; set; }

        public int BusinessType { get; set; }

        /// <summary>
        /// The int is turned into a numeric string and parsed back into the enum. Enum.Parse
        /// accepts a numeric string even when no member has that value, so an undefined code
        /// reaches GetName rather than failing here.
        /// </summary>
        public string BusinessTypeName { get { return ((BusinessType)Enum.Parse(typeof(BusinessType), BusinessType.ToString())).GetName(); } }

        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal TotalMoney { get; set; }

        /// <summary>
        /// 付款人员
        /// </summary>
        public string PayUser { get; set; }

        /// <summary>
        /// 收款人员
        /// </summary>
        public string ReceiveUser { get; set; }

        /// <summary>
        /// 制单日期
        /// </summary>
        public DateTime CreatedDt { get; set; }

        /// <summary>
        /// 制单人员
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 对象类型
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// 对象类型名称
        /// </summary>
        public string ObjectTypeName { get { return ((ObjectType)Enum.Parse(typeof(ObjectType), ObjectType.ToString())).GetName(); } }

        /// <summary>
        /// 说明
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 付款方式
        /// </summary>
        public string PaymentMode { get; set; }

        /// <summary>
        /// 出纳状态
        /// </summary>
        public bool? CheckState { get; set; }

        /// <summary>
        /// 出纳人员
        /// </summary>
        public string CheckUser { get; set; }

        /// <summary>
        /// 出纳日期
        /// </summary>
        public DateTime? CheckDt { get; set; }
    }

}
