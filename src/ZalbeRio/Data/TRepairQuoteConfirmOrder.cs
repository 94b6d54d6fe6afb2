/*
 * Holds one repair quote confirmation order as plain settable properties, with no logic or
 * validation.
 */
using System;

namespace ZalbeRio.Data
{
    using System;
    
    public class TRepairQuoteConfirmOrder
    {
        public int OrderId { get; set; }

        public string OrderCode { get; set; }

        /// <summary>
        /// Each of these DateTime values is non-nullable, so one that is never set reads as
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime OrderDt { get; set; }
        public string OrderUser { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public string Remark { get; set; }
        public string SerialNumber { get; set; }
        public int StateId { get; set; }
        /// <summary>
        /// This class does not tie it to StateId.
        /// </summary>
        public int NextStateId { get; set; }
    }
}
