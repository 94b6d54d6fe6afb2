using System;

namespace ZalbeRio.Data
{
    public class VProduct : TProduct
    {
        public string CategoryName { get; set; }
        public string SupplierName { get; set; }
        public DateTime? SaleDt { get; set; }
        public DateTime? ExpirationDate { get; set; }
    }

}
