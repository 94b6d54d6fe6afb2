/*
 * Delegate taking DeleteTypeEventArgs and returning an int to the caller.
 */
namespace RaldeRel {
    public delegate int DeleteDataEventHandler(DeleteTypeEventArgs e);
}
