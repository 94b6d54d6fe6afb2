/*
 * Handles supplier return orders: a soft delete that puts the order's serial-numbered stock back,
 * a quantity rule for order lines, and order-code lookup and generation. DeleteOrder_Old runs
 * three save steps inside one transaction, in a fixed order: restore stock, flag the detail lines,
 * then flag the header. GetNewOrderCode keeps asking NumberManager for a number until ExistsCode
 * reports that no other order uses it.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using ZalbeRio.Data;
using ZalbeRio.Common;
using ZalbeRio.Number;
using System.Transactions;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 供应商返修管理.
    /// </summary>
    public partial class SuppReturnOrderManager : BaseListManager
    {
        /// <summary>
        /// 删除供应商返修单据.
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo DeleteOrder_Old(int orderId)
        {
            // The scope commits only when Complete runs. Each early return leaves it incomplete,
            // so disposing it rolls back any SaveChanges that already ran.
            using (TransactionScope ts = new TransactionScope())
            {
                //检测单据状态:如果未审核则可以删除,否则不可以删除.
                ServiceDBEntities p = (ServiceDBEntities)DbContextHelper.InsDbContext;
                TSupplierReturnOrder mod1 = p.TSupplierReturnOrder.Where(r => r.OrderId == orderId).FirstOrDefault();
                if (mod1 == null) { return new ReturnInfo(-1, "未找到需要删除的记录!"); }
                // A null CheckState counts as unchecked, the same as false, so the delete goes
                // ahead.
                if (mod1.CheckState == null || mod1.CheckState.Value == false)
                {
                    //更新出库单据明细表表-同时恢复库存
                    var re = from s in p.TStockDetails
                             join d in p.TSupplierReturnOrderDetails on s.SerialNumber equals d.SerialNumber
                             select new { p = s, d = d };
                    // The join on SerialNumber selects the stock rows whose serial appears on any
                    // detail line of this order. Setting IsStock to true puts those items back in
                    // stock.
                    foreach (var modReturn in re.Where(r => r.d.OrderId == orderId).Select(r => r.p).ToList())
                    {
                        modReturn.IsStock = true;
                    }
                    // SaveChanges returns the count of affected rows. A result of zero is accepted
                    // here, for example when the order has no detail lines.
                    if (p.SaveChanges() < 0) { return new ReturnInfo(-1, "更新库存出errer!"); }
                    var modDetails = p.TSupplierReturnOrderDetails;
                    foreach (TSupplierReturnOrderDetails dr in modDetails.Where(r => r.OrderId == orderId).ToList())
                    {
                        dr.Deleted = true;
                    }
                    if (p.SaveChanges() < 0) { return new ReturnInfo(-1, "更新明细表出errer!"); }
                    var mod2 = p.TSupplierReturnOrder;
                    // The header is read again from the same context before it is flagged as
                    // deleted.
                    mod1 = mod2.Where(r => r.OrderId == orderId).FirstOrDefault();
                    if (mod1 == null) { return new ReturnInfo(-1, "未找到需要删除的记录!"); }
                    mod1.Deleted = true;
                    mod1.DeletedDt = BaseManager.GetServerDateTime();
                    mod1.DeletedUser = UserManager.CurrentUser.UserName;
                    // Unlike the earlier saves, zero here counts as failure, because the header
                    // row must change.
                    if (p.SaveChanges() <= 0) { return new ReturnInfo(-1, "未找到需要删除的记录!"); }
                }
                else
                {
                    return new ReturnInfo(-1,"单据已审核,不能删除!");
                }
                ts.Complete();
                return new ReturnInfo(1,"");
            }
        }
        /// <summary>
        /// 获取指定商品返修单行的数量.
        /// </summary>
        /// <param name="check"></param>
        /// <param name="returnTypeValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetQuantity(bool check, int returnTypeValue)
        {
            // Traced cases: check true with Default gives 1; check false with Default gives 0;
            // check true with any other type gives 0.
            OrderReturnType returnType = (OrderReturnType)returnTypeValue;
            if (!check && returnType == OrderReturnType.Default)
            {
                return 0;
            }
            if (check && returnType == OrderReturnType.Default)
            {
                return 1;
            }
            if (check)
            {
                return 0;
            }
            // With check false and a non-Default type, only values 2 through 4 count as one: 3
            // gives 1 and 5 gives 0.
            return (returnTypeValue >= 2 && returnTypeValue <= 4) ? 1 : 0;
        }
        /// <summary>
        /// 是否存在指定编号的单据.
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistsCode(int orderId, string orderCode)
        {
            // The order's own id is excluded, so an order being edited does not clash with the
            // code it already has. For example, order 7 keeping its own code returns false.
            var re = from p in ((ServiceDBEntities)DbContextHelper.InsDbContext).TSupplierReturnOrder
                     where p.OrderId != orderId && p.OrderCode == orderCode
                     select p;
            return re.Count() > 0;
        }
        /// <summary>
        /// 获取一个新的单据编号.
        /// </summary>
        /// <param name="orderId">单据id,>0该方法判断传入的orderCode是否重复,如果重复获取一个当前可用的编号.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewOrderCode(int orderId = -1)
        {
            string orderCode;
            if (orderId > 0)
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.SupplierReturnOrder);
            }
            else
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.SupplierReturnOrder);
            }
            // The loop exits only once no other order holds the code, so the returned code is
            // unused at the moment of the last check.
            while (SuppReturnOrderManager.ExistsCode(orderId, orderCode))
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.SupplierReturnOrder);
            }
            return orderCode;
        }
    }
}
