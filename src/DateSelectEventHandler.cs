/*
 * Delegate passing DateHelperArgs to its handlers and returning no value.
 */
namespace RaldeRel {
    public delegate void DateSelectEventHandler(DateHelperArgs e);
}
