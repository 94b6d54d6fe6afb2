/*
 * Delegate passing SelectEventArgs to its handlers and returning no value.
 */
namespace RaldeRel {
    public delegate void DataSelectEventHandler(SelectEventArgs e);
}
