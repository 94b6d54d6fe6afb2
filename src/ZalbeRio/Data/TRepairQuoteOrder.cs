/*
 * Holds one repair quote order's header data as plain settable properties, and links it to its
 * detail lines through a collection whose items carry the same OrderId. No property validates or
 * computes anything, and TotalMoney is stored on its own rather than summed from the details'
 * SubTotalMoney here.
 */
namespace ZalbeRio.Data
{
	using System;
	using System.Collections.Generic;
	
public class TRepairQuoteOrder
{

    public TRepairQuoteOrder()
    {

        // Starts the detail collection empty rather than null, so details can be added to a new
        // order at once; the HashSet compares items by reference, since the detail class overrides
        // no equality.
        this.TRepairQuoteOrderDetails = new HashSet<TRepairQuoteOrderDetails>();

    }


    public int OrderId { get; set; }

    public string OrderCode { get; set; }

    public System.DateTime OrderDt { get; set; }

    public string OrderUser { get; set; }

    public int CustomerId { get; set; }

    public string CustomerName { get; set; }

    public string CustomerUser { get; set; }

    public string CustomerMobile { get; set; }

    public string CustomerAddress { get; set; }

    public int WarehouseId { get; set; }

    public string WarehouseName { get; set; }

    public System.DateTime CreatedDt { get; set; }

    public System.DateTime UpdatedDt { get; set; }

    public string CreatedUser { get; set; }

    public string UpdatedUser { get; set; }

    public string Remark { get; set; }

    public Nullable<bool> CheckState { get; set; }

    public string CheckUser { get; set; }

    public Nullable<System.DateTime> CheckDt { get; set; }

    public bool Deleted { get; set; }

    public Nullable<System.DateTime> DeletedDt { get; set; }

    public string DeletedUser { get; set; }

    public Nullable<decimal> TotalMoney { get; set; }

    public string SerialNumber { get; set; }

    public string TestContent { get; set; }

    public string ResolventContent { get; set; }

    public int StateId { get; set; }

    public int NextStateId { get; set; }

    public bool IsConfirm { get; set; }

    public virtual ICollection<TRepairQuoteOrderDetails> TRepairQuoteOrderDetails { get; set; }

}

}
