/*
 * Records and removes the detail lines of a supplier return order, along with the stock,
 * product-state and repair-log changes tied to each line. AddOrderDetails takes the context and
 * order as plain objects and casts them to ServiceDBEntities and TSupplierReturnOrder. It calls
 * SaveChanges once per detail, so when it returns an error, the details before the failing one
 * have already been saved. DeleteOrder opens its own context and a TransactionScope. It first
 * reverses each detail's stock or product-state effects, then removes the details, then removes
 * the order header.
 */
namespace ZalbeRio.BLL
{
    using ZalbeRio.Common;
    using ZalbeRio.Data;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Transactions;

    public partial class SuppReturnOrderManager : BaseListManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ReturnInfo AddOrderDetails(object context, object order, List<VSupplierReturnOrderDetails> details)
        {
            // DetailsIndex is 1-based and advances only after a detail has been fully processed;
            // any failure returns at once, so the stored indices have no gaps.
            int index = 1;
            foreach (VSupplierReturnOrderDetails detail in details)
            {
                try
                {
                    // Counts the non-deleted detail rows that already carry this serial number,
                    // before this detail's row is added; e.g. two existing active rows give
                    // sendTimes 3.
                    int sendTimes = ((ServiceDBEntities) context).TSupplierReturnOrderDetails.Where<TSupplierReturnOrderDetails>(a => (a.SerialNumber == detail.SerialNumber) && (a.Deleted == false)).Count<TSupplierReturnOrderDetails>() + 1;
                    // An incoming ReturnType 2 detail adds a stock entry in the order's inbound
                    // warehouse with a send count of 0; every other detail only has its send count
                    // updated to the computed value.
                    if ((detail.ReturnType == 2) && (detail.CRK == CRK.In.GetValue()))
                    {
                        detail.WarehouseId = ((TSupplierReturnOrder) order).InWarehouseId;
                        detail.CreatedUser = ((TSupplierReturnOrder) order).CreatedUser;
                        detail.SendTimes = 0;
                        StockManager.AddSupplierReturnStockDateils((ServiceDBEntities) context, detail);
                    }
                    else
                    {
                        StockManager.UpdateSendTimes((ServiceDBEntities) context, detail.SerialNumber, sendTimes);
                    }
                    // Copies the detail's commodity and goods types onto the first stock row for
                    // the serial and saves at once; if no stock row exists, this step is skipped.
                    TStockDetails stockDetails = ((ServiceDBEntities) context).TStockDetails.Where<TStockDetails>(a => a.SerialNumber == detail.SerialNumber).FirstOrDefault<TStockDetails>();
                    if (stockDetails != null)
                    {
                        stockDetails.CommodityType = new int?(detail.CommodityType);
                        stockDetails.GoodType = detail.GoodType;
                        ((DbContext) context).SaveChanges();
                    }
                    TSupplierReturnOrderDetails info = ((ServiceDBEntities) context).TSupplierReturnOrderDetails.Create();
                    info = ((ServiceDBEntities) context).TSupplierReturnOrderDetails.Create();
                    info.DetailsIndex = index;
                    info.SerialNumber = detail.SerialNumber;
                    info.OrderId = ((TSupplierReturnOrder) order).OrderId;
                    info.DetailsRemark = detail.DetailsRemark;
                    info.ReturnType = detail.ReturnType;
                    info.CheckState = null;
                    info.Deleted = false;
                    info.CRK = detail.CRK;
                    // Incoming exchanged items start over in the Init repair state with no sends;
                    // all other details keep the states supplied by the caller.
                    if ((detail.ReturnType == OrderReturnType.Exchanged.GetValue()) && (detail.CRK == CRK.In.GetValue()))
                    {
                        info.StateId = RepairState.Init.GetValue();
                        info.NextStateId = RepairState.Init.GetValue();
                        info.SendTimes = 0;
                    }
                    else
                    {
                        info.SendTimes = sendTimes;
                        info.StateId = detail.StateId;
                        // A null NextStateId throws here, and the general catch turns that into a
                        // -1 result.
                        info.NextStateId = detail.NextStateId.Value;
                    }
                    ((ServiceDBEntities) context).TSupplierReturnOrderDetails.Add(info);
                    ((DbContext) context).SaveChanges();
                    // Looks up the detail's current state; it is passed to the product-state
                    // update together with the requested next state.
                    TRepairState state = RepairStateManager.Get((ServiceDBEntities) context, new int?(detail.StateId));
                    StateTag tag = new StateTag(((TSupplierReturnOrder) order).OrderCode, detail.ProductGuid);
                    if ((detail.ReturnType == OrderReturnType.Default.GetValue()) || (detail.ReturnType == OrderReturnType.Return.GetValue()) || (detail.ReturnType == OrderReturnType.Exchanged.GetValue()) || (detail.CRK == CRK.Out.GetValue()))
                    {
                        // Only customer-owned items get a product-state update, but every detail
                        // that enters this branch is logged.
                        if (detail.CommodityType == CommodityType.Customer.GetValue())
                        {
                            ProductStateManager.Update((ServiceDBEntities) context, detail.SerialNumber, detail.CommodityType, state, detail.NextStateId, detail.PlanCompleteDt, -1, ((TSupplierReturnOrder) order).ShippingCompanyId, "", tag, "");
                        }
                        RepairLogManager.AddSystemLog((ServiceDBEntities) context, detail.SerialNumber, CurrentState, ActionType.New, "");
                    }
                    index++;
                }
                catch (DbEntityValidationException exception)
                {
                    // Validation failures are formatted by Utils.GetError, and processing stops at
                    // the first failing detail.
                    return new ReturnInfo(-1, Utils.GetError(exception));
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
            // A result of 1 with an empty message means every detail was processed.
            return new ReturnInfo(1, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo DeleteOrder(int orderId)
        {
            ServiceDBEntities me = DbContextHelper.InsDbContext;
            // Work saved inside the scope is rolled back on Dispose unless Complete is reached, so
            // each early return below undoes the earlier SaveChanges calls.
            TransactionScope scope = new TransactionScope();
            try
            {
                TSupplierReturnOrder entity = me.TSupplierReturnOrder.Where<TSupplierReturnOrder>(a => a.OrderId == orderId).FirstOrDefault<TSupplierReturnOrder>();
                if (entity == null)
                {
                    return new ReturnInfo(-1, "查询单据" + orderId + "不存在！");
                }
                // A null or false CheckState allows deletion; only an order already marked checked
                // is refused.
                if (entity.CheckState != null)
                {
                    bool? nullable = entity.CheckState;
                    if (nullable.Value)
                    {
                        return new ReturnInfo(-1, "单据已审核不能删除！");
                    }
                }
                // ToList materialises the details before any entity is removed inside the loop.
                foreach (TSupplierReturnOrderDetails details in me.TSupplierReturnOrderDetails.Where<TSupplierReturnOrderDetails>(a => a.OrderId == orderId).ToList<TSupplierReturnOrderDetails>())
                {
                    // Undoes what AddOrderDetails did: an incoming exchanged item loses its stock
                    // row.
                    if ((details.ReturnType == OrderReturnType.Exchanged.GetValue()) && (details.CRK == CRK.In.GetValue()))
                    {
                        TStockDetails stock = me.TStockDetails.Where<TStockDetails>(s => s.SerialNumber == details.SerialNumber).FirstOrDefault<TStockDetails>();
                        if (stock != null)
                        {
                            me.TStockDetails.Remove(stock);
                        }
                    }
                    else if (me.TProductRepairStateMapping.Any(m => m.SerialNumber == details.SerialNumber && m.StateId == details.StateId && m.CheckState == false && m.IsDeleted == false))
                    {
                        // For other items, product state is deleted only when an unchecked,
                        // non-deleted mapping exists for the serial at this detail's state.
                        ProductStateManager.Delete(me, details.SerialNumber);
                    }
                    // A Delete log entry is written for every detail, whichever branch ran.
                    RepairLogManager.AddSystemLog(me, details.SerialNumber, CurrentState, ActionType.Delete, "");
                }
                // The details are queried again and removed in a separate pass, after their side
                // effects have been reversed.
                foreach (TSupplierReturnOrderDetails orderDetails in me.TSupplierReturnOrderDetails.Where<TSupplierReturnOrderDetails>(a => a.OrderId == orderId).ToList<TSupplierReturnOrderDetails>())
                {
                    me.TSupplierReturnOrderDetails.Remove(orderDetails);
                }
                // If the save reports no affected rows, an error is returned before Complete, so
                // the scope rolls back.
                if (me.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "删除单据明细异常！");
                }
                // The order is re-read after the details are saved and then removed in a second
                // save.
                TSupplierReturnOrder order = me.TSupplierReturnOrder.Where<TSupplierReturnOrder>(a => a.OrderId == orderId).FirstOrDefault<TSupplierReturnOrder>();
                if (order == null)
                {
                    return new ReturnInfo(-1, "删除单据" + orderId + "不存在！");
                }
                me.TSupplierReturnOrder.Remove(order);
                if (me.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "删除单据" + orderId + "不存在！");
                }
                // Complete is reached only after both saves succeed; exceptions are not caught
                // here and propagate after the scope is disposed.
                scope.Complete();
                return new ReturnInfo(1, "");
            }
            finally
            {
                if (scope != null)
                {
                    scope.Dispose();
                }
            }
        }
    }
}
