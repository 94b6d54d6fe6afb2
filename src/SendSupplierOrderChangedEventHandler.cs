/*
 * Delegate passing SendSupplierOrderDataEventArgs to handlers, returning no value.
 */
namespace RaldeRel {
    public delegate void SendSupplierOrderChangedEventHandler(SendSupplierOrderDataEventArgs e);    
}
