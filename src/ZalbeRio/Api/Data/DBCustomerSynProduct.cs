/*
 * Data holders for a batch of product state rows tied to customers. DBCustomerSynProduct adds a
 * list of DBSynProductState entries to what it inherits from BaseDBApi, and each entry holds
 * product, customer, state and shipping fields.
 */
using System;
using System.Collections.Generic;

namespace ZalbeRio.Api.Data
{
    public class DBCustomerSynProduct :BaseDBApi
    {
        /// <summary>
        /// Stays null until assigned, because no constructor creates the list.
        /// </summary>
        public List<DBSynProductState> States { get; set; }
    }
    public class DBSynProductState
    {
        public Guid ProductId { get; set; }
        public int CustomerId { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public string ProductProblems { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTel { get; set; }
        public Guid PStateId { get; set; }
        public int StateId { get; set; }
        public string StateName { get; set; }
        public string Remark { get; set; }
        public string UpdatedUser { get; set; }
        /// <summary>
        /// Nullable, unlike CreatedDt and UpdatedDt, so a row can carry no upload time.
        /// </summary>
        public DateTime? UploadDt { get; set; }
        public string ShipCompanyCode { get; set; }
        public string ShippingOrderCode { get; set; }
    }
}
