/*
 * Holds one line of a supplier return order, keyed by DetailsId and tied to its order by OrderId
 * and the TSupplierReturnOrder reference, as plain auto-properties with no logic.
 */
namespace ZalbeRio.Data
{
    using System;
    
    public class TSupplierReturnOrderDetails
    {
        public int DetailsId { get; set; }
        public int DetailsIndex { get; set; }
        public string SerialNumber { get; set; }
        public int OrderId { get; set; }
        public string DetailsRemark { get; set; }
        public int ReturnType { get; set; }
        public Nullable<bool> CheckState { get; set; }
        public bool Deleted { get; set; }
        public Nullable<int> CRK { get; set; }  
        public int SendTimes { get; set; }
        public int StateId { get; set; }
        public int NextStateId { get; set; }

        public virtual TSupplierReturnOrder TSupplierReturnOrder { get; set; }
    }
}
