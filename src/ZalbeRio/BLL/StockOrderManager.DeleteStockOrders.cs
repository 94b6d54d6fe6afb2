/*
 * Soft-deletes stock-in and stock-out orders, and checks whether an order code is already in use.
 * Each delete method first finds the order header of the given direction and refuses if it has
 * been approved. It then marks the detail rows and the header as deleted and records who deleted
 * it and when. The in-stock variant first zeroes the stock quantity of each serial number the
 * order brought in, through SetClearSerialNumber. All writes of one delete run in a single
 * TransactionScope, so an early failure return leaves the database unchanged.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Linq;
using System.Data.Entity;
using System.Runtime.CompilerServices;
using System.Transactions;

namespace ZalbeRio.BLL
{
    public partial class StockOrderManager : BaseListManager
    {        
        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ReturnInfo DeleteInStockOrder(int orderId)
        {
            // Any return before scope.Complete() disposes the scope without completing it, which
            // rolls back every SaveChanges already made in this method.
            using (TransactionScope scope = new TransactionScope())
            {
                ServiceDBEntities db = new ServiceDBEntities();
                var q = from item in db.TCRKOrder
                        where item.CRK == (byte)CRK.In && item.OrderId == orderId
                        select item;
                TCRKOrder model = q.FirstOrDefault();
                if (model == null)
                {
                    return new ReturnInfo(-1, "删除订单失败。");
                }

                // A null CheckState counts as not approved, so only an explicit true blocks the
                // deletion.
                if (model.CheckState != null)
                {
                    if (model.CheckState.Value == true)
                    {
                        return new ReturnInfo(-1, "订单已审核，不能删除。");
                    }
                }

                //删除子订单，先还原库存
                var q2 = from item in db.TStockDetails
                         join item2 in db.TCRKOrderDetails on
                         item.SerialNumber equals item2.SerialNumber
                         where item2.OrderId == orderId
                         select item;

                // Joins stock records to this order's detail rows on serial number, so only the
                // serials this order brought in are loaded. The context tracks them, so the next
                // SaveChanges writes the changes made to them.
                var detailItems = q2.ToList();

                //还原序列码库存
                foreach (var item in detailItems)
                {
                    SetClearSerialNumber(item);
                }

                // SaveChanges returns the number of rows written. If the order has no matching
                // stock rows, nothing changes, 0 comes back and the whole delete fails and rolls
                // back.
                if (db.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "删除子订单失败。");
                }

                var q3 = from item in db.TCRKOrderDetails
                         where item.OrderId == orderId
                         select item;

                var q3Items = q3.ToList();

                // Details are flagged rather than removed, so they stay in the table with Deleted
                // set.
                foreach (var item in q3Items)
                {
                    item.Deleted = true;
                }

                if (db.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "删除子订单失败。");
                }

                //删除订单               
                var q4 = from item in db.TCRKOrder
                         where item.CRK == (byte)CRK.In && item.OrderId == orderId
                         select item;

                // Reads the header again with the same filter as at the start. A miss here also
                // returns before Complete and rolls back.
                TCRKOrder model4 = q4.FirstOrDefault();
                if (model4 == null)
                {
                    return new ReturnInfo(-1, "删除订单失败。");
                }

                model4.Deleted = true;

                // The deletion time comes from the local clock, and the user comes from the
                // signed-in user.
                model4.DeletedDt = DateTime.Now;
                model4.DeletedUser = UserManager.CurrentUser.UserName;

                if (db.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "删除订单失败。");
                }

                // Marks the transaction to commit when the using block disposes the scope.
                scope.Complete();

                return new ReturnInfo(1, "");
            }
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ReturnInfo DeleteOutStockOrder(int orderId)
        {
            using (TransactionScope scope = new TransactionScope())
            {
                ServiceDBEntities db = new ServiceDBEntities();
                var q = from item in db.TCRKOrder
                        where item.CRK == (byte)CRK.Out && item.OrderId == orderId
                        select item;
                TCRKOrder model = q.FirstOrDefault();
                if (model == null)
                {
                    return new ReturnInfo(-1, "删除订单失败。");
                }

                if (model.CheckState != null)
                {
                    if (model.CheckState.Value == true)
                    {
                        return new ReturnInfo(-1, "订单已审核，不能删除。");
                    }
                }

                //删除子订单
                var q2 = from item in db.TCRKOrderDetails
                         where item.OrderId == orderId
                         select item;

                // Unlike the in-stock case, no stock is restored here; only the order's detail
                // rows are flagged as deleted.
                foreach (var item in q2.ToList())
                {
                    item.Deleted = true;
                }

                // An order with no detail rows writes nothing, gets 0 back and fails here.
                if (db.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "删除子订单失败。");
                }

                //删除订单               
                var q4 = from item in db.TCRKOrder
                         where item.CRK == (byte)CRK.Out && item.OrderId == orderId
                         select item;

                TCRKOrder model4 = q4.FirstOrDefault();
                if (model4 == null)
                {
                    return new ReturnInfo(-1, "删除订单失败。");
                }

                model4.Deleted = true;

                model4.DeletedDt = DateTime.Now;
                model4.DeletedUser = UserManager.CurrentUser.UserName;

                if (db.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "删除订单失败。");
                }

                scope.Complete();

                return new ReturnInfo(1, "");
            }
        }

        /// <summary>
        /// 还原序列码库存：删除入库单时清空该序列码的库存数量
        /// </summary>
        private static void SetClearSerialNumber(TStockDetails item)
        {
            // This only changes the tracked entity; the SaveChanges call in DeleteInStockOrder
            // writes it.
            item.StockQuantity = 0;
        }

        /// <summary>
        /// 验证订单是否存在
        /// </summary>
        /// <param name="orderId">如果是修改订单编码不重复，orderid传入订单ID</param>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistsCode(Int32 orderId, string orderCode)
        {
            ServiceDBEntities db = new ServiceDBEntities();
            // orderId leaves out the order being edited, so its own code does not count as a
            // clash; a new order passes an id that matches no order. The query has no Deleted or
            // CRK filter, so codes of deleted orders and of both in and out orders all count.
            var q = from item in db.TCRKOrder
                    where item.OrderId != orderId && item.OrderCode == orderCode
                    select item;

            // Count() > 0 runs the count in the database rather than loading the rows.
            return q.Count() > 0;
        }
    }
}
