/*
 * Delegate passing DataProblemEventArgs to its handlers, returning no value.
 */
namespace RaldeRel {
    public delegate void DataProblemChangedEventHandler(DataProblemEventArgs e);
}
