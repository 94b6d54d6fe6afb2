/*
 * Event data passing a change flag, an edit state and three lists to handlers: serial-number
 * strings, VSendSupplierOrderDetails rows and VCustomerReturnOrderList entries. Every list is
 * created empty with the instance and can be swapped wholesale through its setter.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public  class SendSupplierOrderDataEventArgs:EventArgs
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
        List<VSendSupplierOrderDetails> details =new List<VSendSupplierOrderDetails>();
        /// <summary>
        /// 产品明细
        /// </summary>
        public List<VSendSupplierOrderDetails> Details
        {
            get { return details; }
            set { details = value; }
        }

        /// <summary>
        /// Holds the customer-return-order entries beside the detail rows, so one event carries
        /// both; an untouched list reaches handlers with Count zero.
        /// </summary>
        List<VCustomerReturnOrderList> customerReturnOrderList = new List<VCustomerReturnOrderList>();
        /// <summary>
        /// 客退单信息
        /// </summary>
        public List<VCustomerReturnOrderList> CustomerReturnOrderList
        {
            get { return customerReturnOrderList; }
            set { customerReturnOrderList = value; }
        }

        public SendSupplierOrderDataEventArgs()
        {
          
        }
    }
}
