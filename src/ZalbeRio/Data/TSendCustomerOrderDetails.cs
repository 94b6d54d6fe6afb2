/*
 * Holds one line of a send-to-customer order, tied to its order through OrderId and the back
 * reference. It carries the item's serial number, return, retrieval, state and repair fields.
 */
using System;

namespace ZalbeRio.Data
{
    public class TSendCustomerOrderDetails
    {
        public TSendCustomerOrderDetails()
        {
            // New lines start with ReturnType and RetrievalMode set to 1, so an object built this
            // way never holds the int default of 0 in these two fields.
            this.ReturnType = 1;
            this.RetrievalMode = 1;
        }

        public int DetailsId { get; set; }
        public int DetailsIndex { get; set; }
        public int OrderId { get; set; }
        public string SerialNumber { get; set; }
        public string DetailsRemark { get; set; }
        public int ReturnType { get; set; }
        public string FeedbackContent { get; set; }
        public int RetrievalMode { get; set; }
        public DateTime RetrieveDt { get; set; }
        public Nullable<bool> CheckState { get; set; }
        public bool Deleted { get; set; }
        public Nullable<int> CRK { get; set; }
        public int StateId { get; set; }
        public int NextStateId { get; set; }
        public bool HasWarrantyCard { get; set; }
        public Nullable<int> RepairUserId { get; set; }
        public string RepairUserName { get; set; }

        public virtual TSendCustomerOrder TSendCustomerOrder { get; set; }
    }
}
