/*
 * Event payload for shipping order rows. It holds an edit status, a change flag, one
 * VShippingOrderList item, a list of them, an order id and a row index, all exposed as plain
 * get/set properties. Reference members default to null and the integers to 0.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 自定义委托Ship
    /// </summary>
    public class DataShipEventArgs : System.EventArgs
    {

        /// <summary>
        /// 编辑状态
        /// </summary>
        public EditStatus EditState { get; set; }
        bool change = false;
        /// <summary>
        /// 是否有更改
        /// </summary>
        public bool Changed
        {
            get { return change; }
            set { change = value; }
        }
        
        VShippingOrderList value = null;
        /// <summary>
        /// 值
        /// </summary>
        public VShippingOrderList Item
        {
            get { return value; }
            // this.value selects the field; plain value would refer to the setter's incoming
            // parameter.
            set { this.value = value; }
        }
        List<VShippingOrderList> items = null;
        public List<VShippingOrderList> Items
        {
            get { return items; }
            set { items = value; }
        }
        

        int _orderid;
        public int OrderId
        {
            get { return _orderid; }
            set { _orderid = value; }
        }

        int _rowindex;
        public int RowIndex
        {
            get { return _rowindex; }
            set { _rowindex = value; }
        }

        public DataShipEventArgs() { }

        /// <summary>
        /// This constructor takes no item, so Item must be assigned through its property after
        /// construction.
        /// </summary>
        public DataShipEventArgs(bool change)
        {
            this.Changed = change;
        }
    }
}
