/*
 * Delegate passing DataFeeEventArgs to its handlers and returning no value.
 */
namespace RaldeRel {
    public delegate void DataFeeChangedEventHandler(DataFeeEventArgs e);
}
