/*
 * Six dialog kinds numbered 1 to 6, AutoCheck through QueryShippingOrder.
 */
namespace RaldeRel {
    public enum DialogType {
        AutoCheck = 1, Check = 2, NoCheck = 3, Counting=4, Authorization=5,QueryShippingOrder=6
    }
}
