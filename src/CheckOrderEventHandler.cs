/*
 * Delegate that takes an order id and returns a ReturnInfo.
 */
using ZalbeRio.Common;

namespace RaldeRel {
    public delegate ReturnInfo CheckOrderEventHandler(int orderId);
}
