/*
 * Delegate taking DataProblemEventArgs, the same argument type as DataProblemChangedEventHandler.
 */
namespace RaldeRel {
    public delegate void DataQuoteChangedEventHandler(DataProblemEventArgs e);
}
