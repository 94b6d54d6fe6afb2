using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TCustomer
    {
        public int CustomerId { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public int CategoryId { get; set; }
        public int SourceId { get; set; }
        public string SourceName { get; set; }
        public int TypeId { get; set; }
        public string TypeName { get; set; }
        public int AreaId { get; set; }
        public string Address { get; set; }
        public string PostNo { get; set; }
        public string ContactUser { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public string Weixin { get; set; }
        public string QQ { get; set; }
        public string WebType { get; set; }
        public string WebId { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
        public string Password { get; set; }
        public System.Guid CustomerGuid { get; set; }
        public bool IsSyn { get; set; }
        public bool IsWebBX { get; set; }
        public string CreatedUser { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public string Remark { get; set; }
        public bool Enabled { get; set; }
        public int DisplayOrder { get; set; }
    }
}
