/*
 * Event data holding a change flag plus two lists, product GUID strings and long values. Both
 * lists are created empty with each instance, so handlers can add to them without a null check
 * unless a setter replaces them.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public  class ProductDataEventArgs:EventArgs
    {
        public bool Changed= false;

        List<string> productGuid =new List<string>();
        /// <summary>
        /// 产品GUID
        /// </summary>
        public List<string> ProductGuid
        {
            get { return productGuid; }
            set { productGuid = value; }
        }
        List<long> details =new List<long>();
        /// <summary>
        /// 产品明细
        /// </summary>
        public List<long> Details
        {
            get { return details; }
            set { details = value; }
        }
        public ProductDataEventArgs()
        {
          
        }
    }
}
