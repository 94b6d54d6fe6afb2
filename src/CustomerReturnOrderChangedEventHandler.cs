/*
 * Delegate passing CustomerReturnOrderDataEventArgs to handlers, returning no value.
 */
namespace RaldeRel {
    public delegate void CustomerReturnOrderChangedEventHandler(CustomerReturnOrderDataEventArgs e);
}
