/*
 * Plain data record pairing the source item of an exchange with its destination item, each with a
 * serial number, product identifier, name, bar code and quantity, plus order time, object name and
 * remark.
 */
using System;

namespace ZalbeRio.BLL
{
    public class VExchanged
    {
        public DateTime OrderDt { get; set; }
        public string ObjectName { get; set; }
        public string SourceSerialNumber { get; set; }
        public string SourceProductGuid { get; set; }
        public string SourceProductName { get; set; }
        public string SourceBarCode { get; set; }
        public int SourceQuantity { get; set; }
        public string DestSerialNumber { get; set; }
        public string DestProductGuid { get; set; }
        public string DestProductName { get; set; }
        public string DestBarCode { get; set; }
        /// <summary>
        /// Nullable, unlike SourceQuantity, so a row can carry no destination quantity at all.
        /// </summary>
        public int? DestQuantity { get; set; }
        public string Remark { get; set; }
    }
}
