/*
 * Defines two data holders with no logic beyond setting values: DJSItem carries one item's state,
 * serial number, planned completion time and reminder flags, and StateTag carries order, product
 * and shipping values plus a list naming those same properties.
 */
using ZalbeRio.Common;
using System;
using System.Collections.Generic;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 倒计时项
    /// </summary>
    public class DJSItem
    {
        /// <summary>
        /// 状态ID
        /// </summary>
        public int StateId { get; set; }

        public string SerialNumber { get; set; }

        public int? RepairState { get; set; }

        public DateTime? PlanCompleteDt{ get; set; }

        public bool IsRemind { get; set; }

        public bool? CheckState { get; set; }
    }

    public class StateTag
    {

        public StateTag() { }

        public StateTag(string orderCode)
        {
            OrderCode = orderCode;
        }

        public StateTag(string orderCode, string productGuid)
        {
            OrderCode = orderCode;
            ProductGuid = productGuid;
        }
        public DateTime CurrentDateTime { get; set; }
        public string ShippingOrderCode { get; set; }

        public string ShippingCompany { get; set; }

        public string OrderCode { get; set; }

        public string ProductGuid { get; set; }

        public List<string> Tags
        {
            get
            {
                // A new list is built on each read, so changing it does not affect later reads;
                // each entry matches one property name of this class, so keep them in step when
                // renaming.
                return new List<string>() { "CurrentDateTime", "ShippingOrderCode", "ShippingCompany", "OrderCode", "ProductGuid" };
            }
        }

    }
}
