/*
 * Carries a change flag, an edit state and a list of serial-number strings from an event's sender
 * to its handlers; Changed starts false and the list starts empty.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public  class CustomerReturnOrderDataEventArgs:EventArgs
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
            // The setter takes any list, null included, and replaces the one built with the
            // instance.
            set { serialNumber = value; }
        }
        public CustomerReturnOrderDataEventArgs()
        {
          
        }
    }
}
