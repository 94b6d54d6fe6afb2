/*
 * Delegate passing DataEventArgs to its handlers and returning no value.
 */
namespace RaldeRel {
    public delegate void DataChangedEventHandler(DataEventArgs e);
}
