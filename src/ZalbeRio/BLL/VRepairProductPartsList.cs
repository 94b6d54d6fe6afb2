/*
 * Carries one repair part row for a product serial number, with item, model, spec, quantity,
 * price, total, creator and state.
 */
using System;
namespace ZalbeRio.BLL
{
	public class VRepairProductPartsList:VBaseEntity
	{
		public int PartId {get;set;}
		public string SerialNumber{get;set;}
		public DateTime CreatedDt{get;set;}
		public string CreatedUser{get;set;}
		public int ProductId{get;set;}
		public string ProductName{get;set;}
		public int Quantity{get;set;}
		public decimal Price{get;set;}
		/// <summary>
		/// Set on its own, not computed here from Quantity and Price.
		/// </summary>
		public decimal TotalMoney{get;set;}
		public string ModelName{get;set;}
		public string Spec{get;set;}
		public string Remark{get;set;}
		public int StateId{get;set;}
	}
}
