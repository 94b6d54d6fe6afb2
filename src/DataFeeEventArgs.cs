/*
 * Event payload for fee detail rows. It holds an edit status, a change flag, one
 * VProductFeeDetails item, a list of such items, an order id and a row index. Every member is a
 * simple get/set property. The EditState auto-property starts at the enum's default value, and
 * OrderId and RowIndex start at 0.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 自定费用列表序列化对象
    /// </summary>
    public class DataFeeEventArgs : System.EventArgs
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

        VProductFeeDetails value = null;
        /// <summary>
        /// 值
        /// </summary>
        public VProductFeeDetails Item
        {
            get { return value; }
            // The setter must write this.value because the bare name value here means the setter's
            // implicit parameter, not the backing field.
            set { this.value = value; }
        }
        List<VProductFeeDetails> items = null;
        public List<VProductFeeDetails> Items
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

        public DataFeeEventArgs() { }

        /// <summary>
        /// Items stays null and OrderId and RowIndex stay 0, so callers that need them must assign
        /// them after construction.
        /// </summary>
        public DataFeeEventArgs(bool change, VProductFeeDetails item = null)
        {
            this.Changed = change;
            Item = item;
        }
    }
}
