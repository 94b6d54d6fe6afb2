/*
 * Event payload for product problem rows. It carries an edit status, a change flag, one
 * VProductProblemsList item, a list of such items, an order id, a row index and a related
 * VRepairQuoteOrderDetails. All members are get/set properties with no validation. References
 * default to null, numbers to 0, and EditState to its enum default.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 自定义委托Problem
    /// </summary>
    public class DataProblemEventArgs : System.EventArgs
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
        
        VProductProblemsList value = null;
        /// <summary>
        /// 值
        /// </summary>
        public VProductProblemsList Item
        {
            get { return value; }
            // this.value is required because the unqualified value is the setter's implicit
            // parameter.
            set { this.value = value; }
        }

        /// <summary>
        /// Stays null unless set explicitly, since neither constructor assigns it.
        /// </summary>
        VRepairQuoteOrderDetails _quotedetail = null;
        public VRepairQuoteOrderDetails QuoteDetail
        {
            get { return _quotedetail; }
            set { _quotedetail = value; }
        }

        List<VProductProblemsList> items = null;
        public List<VProductProblemsList> Items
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

        public DataProblemEventArgs() { }

        /// <summary>
        /// Only Changed and Item are initialised. QuoteDetail and Items remain null, and OrderId
        /// and RowIndex remain 0.
        /// </summary>
        public DataProblemEventArgs(bool change, VProductProblemsList item = null)
        {
            this.Changed = change;
            Item = item;
        }
    }
}
