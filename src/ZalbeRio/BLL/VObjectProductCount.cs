namespace ZalbeRio.BLL
{
    /// <summary>
    /// Per-object counts; the two totals are computed on each read from the counts, not stored.
    /// NotRepairSelfCount is in neither total. E.g. supplier counts 2 not sent, 5 not returned, 3
    /// returned give SupplierTotalCount 10, and customer counts 4 unsent and 6 sent give
    /// CustomerTotalCount 10.
    /// </summary>
    public class VObjectProductCount
    {
        /// <summary>
        /// 机种Id
        /// </summary>
        public int ObjectId { get; set; }

        /// <summary>
        /// 机种代码
        /// </summary>
        public string ObjectCode { get; set; }

        /// <summary>
        /// 机种名称
        /// </summary>
        public string ObjectName { get; set; }

        /// <summary>
        /// 未发送供应商数量
        /// </summary>
        public int NotSendSupplierCount { get; set; }

        /// <summary>
        /// 未维修自检数量
        /// </summary>
        public int NotRepairSelfCount { get; set; }

        /// <summary>
        /// 未供应商返修数量
        /// </summary>
        public int NotSuppplierReturnCount { get; set; }

        /// <summary>
        /// 未发送客户数量
        /// </summary>
        public int NotSendCustomerCount { get; set; }

        /// <summary>
        /// 已发送客户数量
        /// </summary>
        public int SendCustomerCount { get; set; }

        /// <summary>
        /// 供应商已返回数量
        /// </summary>
        public int SupplierReturnCount { get; set; }

        /// <summary>
        /// 客户总数量
        /// </summary>
        public int CustomerTotalCount { get { return NotSendCustomerCount + SendCustomerCount; } }

        /// <summary>
        /// 供应商总数量
        /// </summary>
        public int SupplierTotalCount { get { return NotSendSupplierCount + NotSuppplierReturnCount + SupplierReturnCount; } }
    }
}
