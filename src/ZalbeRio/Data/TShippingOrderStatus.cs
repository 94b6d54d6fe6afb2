/*
 * Holds one status entry for a shipping order, with an OrderId, two timestamps, context text and a
 * virtual TShippingOrder navigation property.
 */
using System;

namespace ZalbeRio.Data
{
    public class TShippingOrderStatus
    {
        public int StateId { get; set; }
        public int OrderId { get; set; }
        public DateTime ftime { get; set; }
        public DateTime time { get; set; }
        public string context { get; set; }
        public System.DateTime CreatedDt { get; set; }
        
        public virtual TShippingOrder TShippingOrder { get; set; }
    }
}
