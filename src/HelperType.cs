/*
 * Five helper kinds numbered 1 to 5: Grid, Tree, CheckBoxList, Date, DateTime.
 */
using System;

namespace RaldeRel {
    public enum HelperType {
        Grid = 1, Tree = 2, CheckBoxList = 3, Date = 4, DateTime = 5
    }
}
