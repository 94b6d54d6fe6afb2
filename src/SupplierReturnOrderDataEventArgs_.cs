/*
 * Event data passing a change flag, an edit state and three lists to handlers: serial-number
 * strings, VSupplierReturnOrderDetails rows and VSendSupplierOrderList entries. Each list begins
 * empty for every new instance, and setters replace a list rather than merge into it.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public  class SupplierReturnOrderDataEventArgs:EventArgs
    {
        public bool Changed= false;

        public EditStatus editState;

        List<string> serialNumber  =new List<string>();
        /// <summary>
        /// 序列号流水
        /// </summary>
        public List<string> SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        List<VSupplierReturnOrderDetails> details =new List<VSupplierReturnOrderDetails>();
        /// <summary>
        /// 产品明细
        /// </summary>
        public List<VSupplierReturnOrderDetails> Details
        {
            get { return details; }
            set { details = value; }
        }

          /// <summary>
          /// Holds the send-supplier order entries next to the detail rows; assigning a new list
          /// here discards any entries already added to the old one.
          /// </summary>
          List<VSendSupplierOrderList> sendSupplierOrderList = new List<VSendSupplierOrderList>();
        /// <summary>
        /// 厂商送修单信息
        /// </summary>
        public List<VSendSupplierOrderList> SendSupplierOrderList
        {
            get { return sendSupplierOrderList; }
            set { sendSupplierOrderList = value; }
        }
        public SupplierReturnOrderDataEventArgs()
        {
          
        }
    }
}
