/*
 * Delegate passing SupplierReturnOrderDataEventArgs to handlers, returning no value.
 */
namespace RaldeRel {
    public delegate void SupplierReturnOrderChangedEventHandler(SupplierReturnOrderDataEventArgs e);    
}
