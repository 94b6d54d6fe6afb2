/*
 * Holds one customer account record as plain auto-properties over BaseDBApi, covering identity,
 * login, contact, audit and sync fields; it has no logic, so the code that fills or reads it
 * decides every value.
 */
using System;
using System.ServiceModel;
using System.Net.Sockets;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.OleDb;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ZalbeRio.Api.Data
{
    public class DBBXCustomer : BaseDBApi
    {
        /// <summary>
        /// Value-type fields such as UserId, CreatedDt and Enabled cannot be null and fall back to
        /// their defaults, for example DateTime.MinValue, when left unset.
        /// </summary>
        public Guid UserId { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string Password { get; set; }
        public string Mobile { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public bool Enabled { get; set; }
        public bool IsSyn { get; set; }
        public string UserName { get; set; }
        public string Fax { get; set; }
        public string ContactUser { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public string Weixin { get; set; }
        public string QQ { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string PostNo { get; set; }
        /// <summary>
        /// From here on, the Nullable fields can hold null to mean no value was given.
        /// </summary>
        public Nullable<int> DisplayOrder { get; set; }
        public string Remark { get; set; }
        public Nullable<Guid> MappingId { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> StartObjectType { get; set; }
        public Nullable<bool> ValidateState { get; set; }
        public Nullable<DateTime> ValidateDt { get; set; }
        public Guid CustomerGuid { get; set; }
    }
}
