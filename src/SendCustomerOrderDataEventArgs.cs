/*
 * Event data passing a change flag, an edit state, a list of serial-number strings and a list of
 * VSendCustomerOrderDetails rows from the raiser to its handlers.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public  class SendCustomerOrderDataEventArgs:EventArgs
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
        /// <summary>
        /// Created empty per instance, so an event raised before any rows are added still gives
        /// handlers a list with Count zero rather than null.
        /// </summary>
        List<VSendCustomerOrderDetails> details =new List<VSendCustomerOrderDetails>();
        /// <summary>
        /// 产品明细
        /// </summary>
        public List<VSendCustomerOrderDetails> Details
        {
            get { return details; }
            set { details = value; }
        }
        public SendCustomerOrderDataEventArgs()
        {
          
        }
    }
}
