/*
 * Holds the details of one sold product line as a mutable record. Each property reads and writes
 * its own private field directly, with no checks, conversion or links between properties, so
 * values stay exactly as a caller set them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Dispatcher;
using System.Data.OleDb;

namespace RaldeRel
{
    public class SaleProduct
    {
        /// <summary>
        /// The string fields start as null, so code reading these properties must handle null for
        /// any value never set.
        /// </summary>
        private string _SerialNumber;
        private int _ProductId;
        private string _ProductCode;
        private string _ProductName;
        /// <summary>
        /// Price and Quantity start at zero and accept any value, negative ones included, because
        /// the setters do not validate.
        /// </summary>
        private decimal _Price;
        private int _Quantity;
        private string _BatchNo;       
        private string _BarCodeFix;
        private string _BarCode;
        /// <summary>
        /// Until assigned, the three DateTime fields hold DateTime.MinValue, which looks like a
        /// real date unless callers check for it.
        /// </summary>
        private DateTime _SaleDt;
        private DateTime _ProduceDt;
        private DateTime _ExpirationDate;
        private string _Remark;
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }
        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }
        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }
        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        public int Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        public string BatchNo
        {
            get { return _BatchNo; }
            set { _BatchNo = value; }
        }

        public string BarCodeFix
        {
            get { return _BarCodeFix; }
            set { _BarCodeFix = value; }
        }
        public string BarCode
        {
            get { return _BarCode; }
            set { _BarCode = value; }
        }
        public DateTime SaleDt 
        {
            get { return _SaleDt; }
            set { _SaleDt = value; }
        }
        public DateTime ProduceDt
        {
            get { return _ProduceDt; }
            set { _ProduceDt = value; }
        }
        public DateTime ExpirationDate
        {
            get { return _ExpirationDate; }
            set { _ExpirationDate = value; }
        }
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }
        /// <summary>
        /// The empty constructor leaves every field at its default, so callers must set the
        /// properties before the object holds meaningful data.
        /// </summary>
        public SaleProduct()
        {

        }
    }
}
