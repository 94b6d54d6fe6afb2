/*
 * Delegate passing OrderDataEventArgs to its handlers and returning no value.
 */
namespace RaldeRel {
    public delegate void OrderDetailsEditEventHandler(OrderDataEventArgs e);
}
