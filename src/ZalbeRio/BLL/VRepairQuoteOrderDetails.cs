/*
 * Holds one repair quote line, linked to its order by OrderId, with an optional subtotal and
 * repair text.
 */
namespace ZalbeRio.BLL
{
	public class VRepairQuoteOrderDetails:VBaseEntity
	{
		public int DetailsId{get;set;}
		public int OrderId{get;set;}
		public decimal? SubTotalMoney{get;set;}
		public string RepairContent{get;set;}
		public string DetailsRemark{get;set;}
	}
}
