/*
 * Two members with values from 0: Grid as 0 and Bar as 1.
 */
namespace RaldeRel {
    public enum MType {
        Grid=0,Bar=1
    }
}
