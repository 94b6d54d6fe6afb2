/*
 * Delegate taking a list of integer ids and returning an int.
 */
using System.Collections.Generic;

namespace RaldeRel {
    public delegate int DeleteRowsEventHandler(List<int> ids);
}
