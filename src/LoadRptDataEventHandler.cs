/*
 * Delegate with no parameters and no return value, for report-data loading.
 */
namespace RaldeRel {
    public delegate void LoadRptDataEventHandler();
}
