using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TShippingCompany
    {
        public int CompanyId { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string ContactUser { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string QQ { get; set; }
        public string Address { get; set; }
        public string WebSite { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public string Remark { get; set; }
        public bool Enabled { get; set; }
        public int DisplayOrder { get; set; }
    }
}
