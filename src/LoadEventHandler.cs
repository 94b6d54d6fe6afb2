/*
 * Delegate with no parameters and no return value, for load callbacks.
 */
namespace RaldeRel {
    public delegate void LoadEventHandler();
}
