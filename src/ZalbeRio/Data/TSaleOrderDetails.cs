using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TSaleOrderDetails
    {
        public int DetailsId { get; set; }
        public int OrderId { get; set; }
        public int DetailsIndex { get; set; }
        public int ProductId { get; set; }
        public string SerialNumber { get; set; }
        public string BarCode { get; set; }
        public string BatchNo { get; set; }
        public System.DateTime ProduceDt { get; set; }
        public System.DateTime SaleDt { get; set; }
        public System.DateTime ExpirationDate { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal TotalMoney { get; set; }
        public string DetailsRemark { get; set; }
        public Nullable<bool> CheckState { get; set; }
    }
}
