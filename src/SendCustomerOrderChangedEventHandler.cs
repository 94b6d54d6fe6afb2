/*
 * Delegate passing SendCustomerOrderDataEventArgs to handlers, returning no value.
 */
namespace RaldeRel {
    public delegate void SendCustomerOrderChangedEventHandler(SendCustomerOrderDataEventArgs e);    
}
