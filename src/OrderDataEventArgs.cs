/*
 * Bundles order data for event handlers: a change flag, an edit state, serial numbers and
 * whichever of several order, product or detail payloads the raiser fills in. Each two-argument
 * constructor sets Changed plus one payload property. Every other payload stays null except
 * SerialNumber, which starts as an empty list. Handlers should therefore check which payload is
 * non-null before reading it.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public  class OrderDataEventArgs:EventArgs
    {
        public bool Changed= false;

        public EditStatus editState;

        private List<string> serialNumber  =new List<string>();
        /// <summary>
        /// 序列号流水
        /// </summary>
        public List<string> SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        /// <summary>
        /// Starts null, unlike SerialNumber, so readers should test it before iterating.
        /// </summary>
        private List<VFullOrderList> fullOrderList ;
        public List<VFullOrderList> FullOrderList
        {
            get { return fullOrderList; }
            set { fullOrderList = value; }
        }
        /// <summary>
        /// Unlike the other payloads, CRKItem is set by no constructor, only through its property.
        /// </summary>
        private VCRKOrderList cRKItem;
        public VCRKOrderList CRKItem
        {
            get { return cRKItem; }
            set { cRKItem = value; }
        }

        private List<VProduct> productList;
      
        public List<VProduct> ProductList
        {
            get { return productList; }
            set { productList = value; }
        }

        private SaleProduct saleProduct;
        /// <summary>
        /// 现有机型
        /// </summary>
        public SaleProduct SaleProduct
        {
            get { return saleProduct; }
            set { saleProduct = value; }
        }
        private VBaseEntity detail;
        /// <summary>
        /// 订单明细
        /// </summary>
        public VBaseEntity Detail
        {
            get { return detail; }
            set { detail = value; }
        }
        public OrderDataEventArgs()
        {
          
        }
        /// <summary>
        /// The overload is chosen by the compile-time type of the second argument; for example,
        /// passing a List&lt;VProduct&gt; runs the last constructor and fills only ProductList.
        /// </summary>
        public OrderDataEventArgs(bool changed, SaleProduct product)
        {
            Changed = changed;
            SaleProduct = product;
        }
        public OrderDataEventArgs(bool changed, VBaseEntity detail)
        {
            Changed = changed;
            this.Detail = detail;
        }
        public OrderDataEventArgs(bool changed, List<VFullOrderList> fullOrderList )
        {
            Changed = changed;
            FullOrderList = fullOrderList;
        }
        public OrderDataEventArgs(bool changed, List<VProduct> details)
        {
            Changed = changed;
            ProductList = details;
        }
    }
}
