/*
 * Supplier return orders are handled here: read queries that flatten each order with its related
 * data, and approve and unapprove actions that move the returned products back into or out of
 * stock. Approving marks the order and each of its undeleted details as checked, sets each
 * product's stock quantity, flags the matching send-to-supplier rows as returned, advances the
 * product's repair state and writes a log entry. Unapproving first refuses if any product has
 * already moved to a later state, then reverses those steps. Both actions use the shared
 * DbContextHelper context inside a TransactionScope and report through ReturnInfo: 1 on success,
 * -3 when the order is missing, and -1 for any other failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 供应商退货单管理器
    /// </summary>
    public partial class SuppReturnOrderManager : BaseListManager
    {
        private static RepairState CurrentState;

        private static IQueryable<VSupplierReturnOrderHeader> OrderHeaderQuery
        {
            get
            {
                // The GroupJoin followed by SelectMany over DefaultIfEmpty is a left outer join.
                // An order with no shipping company still yields a header row, with
                // ShippingCompanyName left empty. CompanyId is cast to int? so that it matches the
                // nullable ShippingCompanyId key. This query does not filter on Deleted.
                var db = DbContextHelper.InsDbContext;
                return db.TSupplierReturnOrder.GroupJoin(db.TShippingCompany,
                    o => o.ShippingCompanyId,
                    s => (int?)s.CompanyId,
                    (o, shipItems) => new { o = o, shipItems = shipItems })
                    .SelectMany(
                     temp => temp.shipItems.DefaultIfEmpty(),
                     (temp, s) => new VSupplierReturnOrderHeader
                     {
                         CheckUser = temp.o.CheckUser,
                         CheckState = temp.o.CheckState,
                         CheckDt = temp.o.CheckDt,
                         OrderId = temp.o.OrderId,
                         OrderCode = temp.o.OrderCode,
                         OrderDt = temp.o.OrderDt,
                         SupplierId = temp.o.SupplierId,
                         SupplierName = temp.o.SupplierName,
                         SupplierUser = temp.o.SupplierUser,
                         SupplierMobile = temp.o.SupplierMobile,
                         SupplierAddress = temp.o.SupplierAddress,
                         TotalQuantity = temp.o.TotalQuantity,
                         OrderUser = temp.o.OrderUser,
                         Remark = temp.o.Remark,
                         CreatedDt = temp.o.CreatedDt,
                         UpdatedDt = temp.o.UpdatedDt,
                         CreatedUser = temp.o.CreatedUser,
                         UpdatedUser = temp.o.UpdatedUser,
                         InWarehouseId = temp.o.InWarehouseId,
                         InWarehouseName = temp.o.InWarehouseName,
                         OutWarehouseId = temp.o.OutWarehouseId,
                         OutWarehouseName = temp.o.OutWarehouseName,
                         ShippingCompanyId = temp.o.ShippingCompanyId,
                         ShippingCompanyName = s.CompanyName,
                         ShippingOrderCode = temp.o.ShippingOrderCode
                     });
            }
        }

        /// <summary>
        /// 返修单列表（单据 + 明细 + 库存产品 + 产品状态）
        /// </summary>
        private static IQueryable<VSupplierReturnOrderList> OrderListQuery
        {
            get
            {
                // Details and stock rows are inner joins on SerialNumber, so a detail whose serial
                // number has no stock row drops out of the list. Every other join is a left join,
                // so a missing product state, supplier, area, category, shop, shipping company or
                // fee leaves those fields empty. The fee join only matches fee rows whose
                // ObjectType is Supplier. A serial number with several matching state or fee rows
                // produces one list row per match.
                var db = DbContextHelper.InsDbContext;
                return from o in db.TSupplierReturnOrder
                       join d in db.TSupplierReturnOrderDetails on o.OrderId equals d.OrderId
                       join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                       join ps in db.TProductState on d.SerialNumber equals ps.SerialNumber into psGroup
                       from ps2 in psGroup.DefaultIfEmpty()
                       join sp in db.TSupplier on o.SupplierId equals sp.SupplierId into spGroup
                       from sp2 in spGroup.DefaultIfEmpty()
                       join a in db.TBaseCategoryInfo on sp2.AreaId equals a.CategoryId into aGroup
                       from a2 in aGroup.DefaultIfEmpty()
                       join c in db.TBaseCategoryInfo on sp2.CategoryId equals c.CategoryId into cGroup
                       from c2 in cGroup.DefaultIfEmpty()
                       join sh in db.TShop on s.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       join sc in db.TShippingCompany on o.ShippingCompanyId equals sc.CompanyId into scGroup
                       from sc2 in scGroup.DefaultIfEmpty()
                       join f in db.TProductFee on new { d.SerialNumber, ObjectType = (int)ObjectType.Supplier } equals new { f.SerialNumber, f.ObjectType } into fGroup
                       from f2 in fGroup.DefaultIfEmpty()
                       where !o.Deleted && !d.Deleted
                       select new VSupplierReturnOrderList
                       {
                           // Because of the where clause, only undeleted orders and details reach
                           // this projection, so IsDeleted and Deleted are both false here.
                           // OrderStateId and OrderNextStateId come from the detail as recorded on
                           // the order. StateId and NextStateId come from the product's current
                           // state row.
                           OrderId = o.OrderId,
                           OrderCode = o.OrderCode,
                           OrderDt = o.OrderDt,
                           SupplierId = o.SupplierId,
                           SupplierName = o.SupplierName,
                           SupplierUser = o.SupplierUser,
                           SupplierMobile = o.SupplierMobile,
                           SupplierAddress = o.SupplierAddress,
                           AreaId = sp2.AreaId,
                           AreaName = a2.CategoryName,
                           CategoryId = sp2.CategoryId,
                           CategoryName = c2.CategoryName,
                           TotalQuantity = o.TotalQuantity,
                           OrderUser = o.OrderUser,
                           Remark = o.Remark,
                           CreatedDt = o.CreatedDt,
                           UpdatedDt = o.UpdatedDt,
                           CreatedUser = o.CreatedUser,
                           UpdatedUser = o.UpdatedUser,
                           CheckState = o.CheckState,
                           CheckDt = o.CheckDt,
                           CheckUser = o.CheckUser,
                           IsDeleted = o.Deleted,
                           Deleted = o.Deleted,
                           DeletedDt = o.DeletedDt,
                           DeletedUser = o.DeletedUser,
                           InWarehouseId = o.InWarehouseId,
                           InWarehouseName = o.InWarehouseName,
                           OutWarehouseId = o.OutWarehouseId,
                           OutWarehouseName = o.OutWarehouseName,
                           ShippingCompanyId = o.ShippingCompanyId,
                           ShippingCompanyName = sc2.CompanyName,
                           ShippingOrderCode = o.ShippingOrderCode,
                           DetailsId = d.DetailsId,
                           DetailsIndex = d.DetailsIndex,
                           DetailsRemark = d.DetailsRemark,
                           ReturnType = d.ReturnType,
                           CRK = d.CRK,
                           SendTimes = d.SendTimes,
                           OrderStateId = d.StateId,
                           OrderNextStateId = d.NextStateId,
                           StateId = ps2.StateId,
                           NextStateId = ps2.NextStateId,
                           PlanCompleteDt = ps2.PlanCompleteDt,
                           ShopId = s.ShopId,
                           ShopName = sh2.ShopName,
                           SerialNumber = s.SerialNumber,
                           ProductGuid = s.ProductGuid,
                           ProductId = s.ProductId,
                           ProductName = s.ProductName,
                           StockQuantity = s.StockQuantity,
                           Quantity = s.Quantity,
                           Price = s.Price,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           ExpirationDate = s.ExpirationDate,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           CommodityType = s.CommodityType,
                           ReceivablePayable = f2.ReceivablePayable,
                           ReceivedPaid = f2.ReceivedPaid,
                           NotTotalMoney = f2.TotalMoney
                       };
            }
        }

        /// <summary>
        /// 返修单明细（明细 + 库存产品 + 产品状态）
        /// </summary>
        private static IQueryable<VSupplierReturnOrderDetails> OrderDetailsQuery
        {
            get
            {
                // Only the stock row is required; warehouse, shop and product state are left
                // joins. The query is not limited to one order, so callers must filter on OrderId.
                var db = DbContextHelper.InsDbContext;
                return from d in db.TSupplierReturnOrderDetails
                       join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                       join ps in db.TProductState on d.SerialNumber equals ps.SerialNumber into psGroup
                       from ps2 in psGroup.DefaultIfEmpty()
                       join w in db.TWarehouse on s.WarehouseId equals w.WarehouseId into wGroup
                       from w2 in wGroup.DefaultIfEmpty()
                       join sh in db.TShop on s.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       where !d.Deleted
                       select new VSupplierReturnOrderDetails
                       {
                           // StateId and NextStateId are taken from the detail row, while
                           // NextStateName, IsRemind and PlanCompleteDt come from the current
                           // product state row. When there is no product state row, IsRemind
                           // becomes false through the bool? cast and the ?? operator. A null
                           // CommodityType is read as 1.
                           DetailsId = d.DetailsId,
                           DetailsIndex = d.DetailsIndex,
                           OrderId = d.OrderId,
                           SerialNumber = d.SerialNumber,
                           DetailsRemark = d.DetailsRemark,
                           ReturnType = d.ReturnType,
                           CheckState = d.CheckState,
                           CRK = d.CRK,
                           SendTimes = d.SendTimes,
                           StateId = d.StateId,
                           NextStateId = d.NextStateId,
                           NextStateName = ps2.NextStateName,
                           IsRemind = (bool?)ps2.IsRemind ?? false,
                           PlanCompleteDt = ps2.PlanCompleteDt,
                           WarehouseId = s.WarehouseId,
                           WarehouseName = w2.WarehouseName,
                           ShopId = s.ShopId,
                           ShopName = sh2.ShopName,
                           ProductGuid = s.ProductGuid,
                           ProductId = s.ProductId,
                           ProductName = s.ProductName,
                           StockQuantity = s.StockQuantity,
                           Quantity = s.Quantity,
                           Price = s.Price,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           ExpirationDate = s.ExpirationDate,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           GoodType = s.GoodType,
                           CommodityType = s.CommodityType ?? 1,
                           CreatedDt = s.CreatedDt,
                           CreatedUser = s.CreatedUser
                       };
            }
        }

        /// <summary>
        /// 明细审核后产品是否回到库中（换货时送出的旧件、弃货的留在厂商）
        /// </summary>
        private static bool IsBackToStock(TSupplierReturnOrderDetails d)
        {
            // Abandoned goods stay with the supplier, and the outgoing part of an exchange also
            // stays there. Every other combination counts as coming back. For example, ReturnType
            // Exchanged with CRK Out gives false, Exchanged with any other CRK gives true, and
            // GiveUp gives false whatever CRK is.
            if (d.ReturnType == OrderReturnType.GiveUp.GetValue())
            {
                return false;
            }
            return !(d.ReturnType == OrderReturnType.Exchanged.GetValue() && d.CRK == CRK.Out.GetValue());
        }

        /// <summary>
        /// 审核：厂商返回的产品入库，产品状态确认
        /// </summary>
        public static ReturnInfo CheckYes(int orderId)
        {
            // The context is the shared DbContextHelper instance, and it is also passed to
            // ProductStateManager and RepairLogManager. Their changes therefore take part in the
            // same TransactionScope.
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TSupplierReturnOrder order = db.TSupplierReturnOrder.FirstOrDefault(p => p.OrderId == orderId);
            if (order == null)
            {
                return new ReturnInfo(-3, "单据不存在");
            }
            // CheckState is compared to true, so a null check state counts as not yet approved.
            if (order.CheckState == true)
            {
                return new ReturnInfo(-1, "单据已审核");
            }
            if (order.Deleted)
            {
                return new ReturnInfo(-1, "单据已删除");
            }
            // An early return inside this using block disposes the scope without calling Complete,
            // so everything saved so far is rolled back.
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    order.CheckState = true;
                    order.CheckDt = GetServerDateTime();
                    order.CheckUser = UserManager.CurrentUser.UserName;
                    // The order row is saved first. If nothing was written, the method stops
                    // before any detail is touched.
                    if (db.SaveChanges() <= 0)
                    {
                        return new ReturnInfo(-1, "审核单据失败");
                    }
                    // ToList loads the details up front, so the loop does not read from a query
                    // while the same context is saving changes.
                    foreach (var d in db.TSupplierReturnOrderDetails.Where(p => p.OrderId == orderId && !p.Deleted).ToList())
                    {
                        d.CheckState = true;
                        TStockDetails stock = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == d.SerialNumber);
                        // Stock is restored to the full Quantity only when IsBackToStock holds;
                        // otherwise it is set to 0. CheckNo applies the opposite rule.
                        stock.StockQuantity = IsBackToStock(d) ? stock.Quantity : 0;
                        stock.ReturnTimes = d.SendTimes;
                        // Every undeleted send-to-supplier detail for this serial number that is
                        // not yet returned is flagged as returned.
                        foreach (var sd in db.TSendSupplierOrderDetails.Where(p => p.SerialNumber == d.SerialNumber && !p.Deleted && !p.IsReturn).ToList())
                        {
                            sd.IsReturn = true;
                        }
                        // Changes are saved for each detail before the product state is changed,
                        // so the ProductStateManager call sees the updated stock and detail rows
                        // in the same context.
                        db.SaveChanges();
                        // These values are copied into locals before being used in the queries
                        // that follow.
                        string sn = d.SerialNumber;
                        int stateId = d.StateId;
                        // The product state is only advanced when there is an unchecked, undeleted
                        // repair-state mapping for this serial number and state. If there is no
                        // such mapping, the state step is skipped and only the log entry is
                        // written. If there is a mapping and ProductStateManager.CheckYes does not
                        // return code 1, the whole approval is abandoned.
                        if (db.TProductRepairStateMapping.Any(m => m.SerialNumber == sn && m.StateId == stateId && m.CheckState == false && m.IsDeleted == false)
                            && ProductStateManager.CheckYes(db, sn, stateId, d.NextStateId).Code != 1)
                        {
                            return new ReturnInfo(-1, "修改产品" + stock.ProductGuid + "状态失败");
                        }
                        RepairLogManager.AddSystemLog(db, sn, (RepairState)stateId, ActionType.CheckYes, "");
                    }
                    // Complete is called only after every detail has succeeded, so the approval
                    // commits all at once or not at all.
                    ts.Complete();
                }
                catch (Exception ex)
                {
                    // An exception leaves the scope uncompleted, which rolls the transaction back,
                    // and the exception message is returned with code -1.
                    return new ReturnInfo(-1, ex.Message);
                }
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 取消审核：产品回到送修厂商状态
        /// </summary>
        public static ReturnInfo CheckNo(int orderId)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TSupplierReturnOrder order = db.TSupplierReturnOrder.FirstOrDefault(p => p.OrderId == orderId);
            if (order == null)
            {
                return new ReturnInfo(-3, "单据不存在");
            }
            // Using != true means an order whose CheckState is null is also treated as not
            // approved.
            if (order.CheckState != true)
            {
                return new ReturnInfo(-1, "单据未审核，不能取消");
            }
            // The details are loaded once. They are used for the state check below and again
            // inside the transaction.
            var details = db.TSupplierReturnOrderDetails.Where(p => p.OrderId == orderId && !p.Deleted).ToList();
            StringBuilder sb = new StringBuilder();
            foreach (var d in details)
            {
                var ps = db.TProductState.FirstOrDefault(p => p.SerialNumber == d.SerialNumber);
                // A product blocks unapproval when its current StateId differs from the state
                // recorded on the detail, unless the detail's state is Init. For example, if the
                // detail holds state 5 and the product is now at 7, this line blocks unapproval.
                // If the product is still at 5, or the detail is Init, it does not.
                if (ps != null && ps.StateId != d.StateId && d.StateId != RepairState.Init.GetValue())
                {
                    // Every blocking product is gathered into one message, one line each, instead
                    // of stopping at the first one.
                    sb.AppendFormat("商品{0}已进入“{1}”，不能取消审核。\r\n", d.SerialNumber, ((RepairState)ps.StateId).GetStreamName());
                }
            }
            if (sb.Length > 0)
            {
                return new ReturnInfo(-1, sb.ToString());
            }
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    order.CheckState = false;
                    order.CheckDt = GetServerDateTime();
                    order.CheckUser = UserManager.CurrentUser.UserName;
                    if (db.SaveChanges() <= 0)
                    {
                        return new ReturnInfo(-1, "取消审核失败");
                    }
                    foreach (var d in details)
                    {
                        d.CheckState = false;
                        TStockDetails stock = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == d.SerialNumber);
                        // Products that CheckYes put back into stock go back to 0, and products
                        // that stayed with the supplier get their full Quantity again.
                        stock.StockQuantity = IsBackToStock(d) ? 0 : stock.Quantity;
                        // Only the returned send-to-supplier row with the highest DetailsId is
                        // reset. CheckYes, by contrast, flags every open row as returned.
                        var sd = db.TSendSupplierOrderDetails.Where(p => p.SerialNumber == d.SerialNumber && !p.Deleted && p.IsReturn).OrderByDescending(p => p.DetailsId).FirstOrDefault();
                        if (sd != null)
                        {
                            sd.IsReturn = false;
                        }
                        db.SaveChanges();
                        string sn = d.SerialNumber;
                        // The product state is reverted only when the product still sits in the
                        // detail's state. A failure from ProductStateManager.CheckNo abandons the
                        // whole unapproval.
                        if (db.TProductState.Any(p => p.SerialNumber == sn && p.StateId == d.StateId)
                            && ProductStateManager.CheckNo(db, sn, d.StateId).Code != 1)
                        {
                            return new ReturnInfo(-1, "修改产品" + stock.ProductGuid + "状态失败");
                        }
                        RepairLogManager.AddSystemLog(db, sn, (RepairState)d.StateId, ActionType.CheckNo, "");
                    }
                    // As in CheckYes, the transaction commits only after every detail has been
                    // reverted and logged.
                    ts.Complete();
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 获得退货单对应的产品列表
        /// </summary>
        public static List<VSupplierReturnOrderList> GetOrderList(int orderId)
        {
            // Each row is one product on the order, newest ProductGuid first. An order with no
            // undeleted details, or whose serial numbers have no stock rows, returns an empty
            // list.
            return OrderListQuery
                .Where(o => o.OrderId == orderId)
                .OrderByDescending(o => o.ProductGuid)
                .ToList();
        }
    }
}
