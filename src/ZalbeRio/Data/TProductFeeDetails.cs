/*
 * Plain data holder for one fee record, carrying its amounts, order date, serial number and
 * account order reference, with no logic or validation of its own.
 */
namespace ZalbeRio.Data
{
    using System;

    public class TProductFeeDetails
    {
        public int FeeId { get; set; }

        public DateTime OrderDt { get; set; }

        public int SubjectId { get; set; }

        public string FeeName { get; set; }

        public string SerialNumber { get; set; }

        public decimal ReceivablePayable { get; set; }

        public decimal ReceivedPaid { get; set; }

        /// <summary>
        /// Set on its own, like the two amounts above; nothing in this class keeps the three
        /// amounts consistent with each other.
        /// </summary>
        public decimal TotalMoney { get; set; }

        public int ObjectType { get; set; }

        public string Remark { get; set; }

        public string CreatedUser { get; set; }

        public string AccountOrderCode { get; set; }

        public int AccountOrderId { get; set; }
    }
}
