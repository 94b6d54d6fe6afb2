/*
 * Two data classes extending WBaseEntity, declaring only auto-properties: one for an order to a
 * supplier, one for an order for a customer. Both repeat product, brand and model fields, and
 * nothing keeps an id in step with its name.
 */
namespace ZalbeRio.Data
	{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Data.Common;
	
	using ZalbeRio.Data;
	using ZalbeRio.Common;
	
	public class WSendSupplierOrder : WBaseEntity
		{
		/// <summary>
		/// A list rather than one id, so an order may name several shops; it is null until
		/// assigned.
		/// </summary>
		public List<int> ShopId { get; set; }
		public string OrderCode { get; set; }
		public string SupplierName { get; set; }
		/// <summary>
		/// A string here, while WSendCustomerOrder keeps SupplierId as an int, so copying between
		/// them needs a conversion.
		/// </summary>
		public string SupplierId { get; set; }
		public string SupplierUser { get; set; }
		public string SupplierTel { get; set; }
		public string SupplierMobile { get; set; }
		public string SupplierAddress { get; set; }
		public string SupplierQQ { get; set; }
		public string OrderUser { get; set; }
		public string ProductGuid { get; set; }
		public string ProductName { get; set; }
		public string BarCode { get; set; }
		public int BrandId { get; set; }
		public string BrandName { get; set; }
		public int ModelId { get; set; }
		public string ModelName { get; set; }
		}
	
	public class WSendCustomerOrder : WBaseEntity
		{
		public List<int> ShopId { get; set; }
		public string OrderCode { get; set; }
		public string CustomerName { get; set; }
		public string CustomerUser { get; set; }
		public string CustomerTel { get; set; }
		public string CustomerQQ { get; set; }
		public string CustomerWebNo { get; set; }
		public string WarehouseName { get; set; }
		public string OrderUser { get; set; }
		public string ProductGuid { get; set; }
		public string ProductName { get; set; }
		public string BarCode { get; set; }
		public int BrandId { get; set; }
		public string BrandName { get; set; }
		public int ModelId { get; set; }
		public string ModelName { get; set; }
		public int SupplierId { get; set; }
		public string SupplierName { get; set; }
		/// <summary>
		/// Nullable, so null can mean not set, apart from zero; CRKType works the same way.
		/// </summary>
		public Nullable<int> StreamType { get; set; }
		public Nullable<int> CRKType { get; set; }
		}
	}
