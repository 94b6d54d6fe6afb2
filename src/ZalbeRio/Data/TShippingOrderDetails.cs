/*
 * Holds one line item of a shipping order, with its own check state and deletion flag.
 */
using System;

namespace ZalbeRio.Data
{
    public class TShippingOrderDetails
    {
        public int DetailsId { get; set; }
        /// <summary>
        /// OrderId and the TShippingOrder reference both name the parent; nothing here keeps them
        /// in step.
        /// </summary>
        public int OrderId { get; set; }
        public int DetailsIndex { get; set; }
        public string SerialNumber { get; set; }
        public Nullable<bool> CheckState { get; set; }
        public string DetailsRemark { get; set; }
        public bool Deleted { get; set; }
    
        public virtual TShippingOrder TShippingOrder { get; set; }
    }
}
