/*
 * Describes one returned item in a return order, keyed by serial number, with receive, warranty,
 * service and problem data plus current and next state ids. OrderId and the order reference both
 * identify the parent.
 */
using System;

namespace ZalbeRio.Data
{
    public class TCustomerReturnOrderDetails
    {
        public int DetailsId { get; set; }
        public int OrderId { get; set; }
        public string SerialNumber { get; set; }
        public int DetailsIndex { get; set; }
        public string ReceiveUser { get; set; }
        public System.DateTime ReceiveDt { get; set; }
        public int WarrantyId { get; set; }
        public int ServiceLevel { get; set; }
        public string ProductConfig { get; set; }
        public string ProductAddend { get; set; }
        public string ProductProblems { get; set; }
        public int ReceiveModeId { get; set; }
        public string DetailsRemark { get; set; }
        public Nullable<bool> CheckState { get; set; }
        public bool Deleted { get; set; }
        /// <summary>
        /// Plain integers; this class enforces no link between StateId and NextStateId.
        /// </summary>
        public int StateId { get; set; }
        public int NextStateId { get; set; }

        public virtual TCustomerReturnOrder TCustomerReturnOrder { get; set; }
    }
}
