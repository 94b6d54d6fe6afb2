/*
 * Delegate taking a list of ids and an enabled flag, returning an int.
 */
namespace RaldeRel {
    using System.Collections.Generic;
    public delegate int UpdateEnabledEventHandler(List<int> ids, bool enabled);
}
