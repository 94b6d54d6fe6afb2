/*
 * Holds one line of a repair quote, tied to its parent order both by the OrderId value and by a
 * reference.
 */
namespace ZalbeRio.Data
{
	using System;
	
public class TRepairQuoteOrderDetails
{

    public int DetailsId { get; set; }

    public int OrderId { get; set; }

    public Nullable<decimal> SubTotalMoney { get; set; }

    public string RepairContent { get; set; }

    public string DetailsRemark { get; set; }

    public virtual TRepairQuoteOrder TRepairQuoteOrder { get; set; }

}

}
