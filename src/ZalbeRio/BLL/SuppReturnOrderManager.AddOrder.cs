/*
 * Creates supplier return orders and reads back their list and detail view rows. AddOrder first
 * loads stock and product-state data for each submitted serial number and collects a rejection
 * message for every item that fails its state or quantity check. If any message was collected, it
 * returns -1 with all of them and writes nothing. Otherwise, inside one TransactionScope, it
 * inserts the header, copies the new key back into the caller's order, then passes the same
 * context to AddOrderDetails and ShippingOrderManager.AddSupplierReturnShippingOrder. The scope is
 * completed only after the header save returned 1, the details call returned code 1 and the
 * shipping call returned without throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Transactions;
using System.Data.Entity.Validation;
using System.Linq.Expressions;

namespace ZalbeRio.BLL
{
    public partial class SuppReturnOrderManager : BaseListManager
    {
        /// <summary>
        /// Returns the first list-view row with this serial number, or the default value when none
        /// matches.
        /// </summary>
        public static VSupplierReturnOrderList GetList(string serialNumber)
        {
            var query = OrderListQuery.Where(m => m.SerialNumber == serialNumber);
            return query.FirstOrDefault();
        }

        /// <summary>
        /// Returns every detail row of the order, or an empty list when it has none.
        /// </summary>
        public static List<VSupplierReturnOrderDetails> GetDetails(int orderId)
        {
            var query = OrderDetailsQuery.Where(m => m.OrderId == orderId);
            return query.ToList<VSupplierReturnOrderDetails>();
        }

        public static ReturnInfo AddOrder(TSupplierReturnOrder order, List<VSupplierReturnOrderDetails> details)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            // The serial numbers limit the stock and state join to the submitted items.
            List<string> serialNumbers = details.Select(d => d.SerialNumber).ToList();
            // This is an inner join, so an item without both a stock row and a product-state row
            // is missing from shops and gets no checks at all.
            var shops = db.TStockDetails.Join(db.TProductState, sd => sd.SerialNumber, pstate => pstate.SerialNumber, (sd, pstate) => new { sd = sd, pstate = pstate }).Where(a => serialNumbers.Contains(a.sd.SerialNumber)).Select(a => new
            {
                SerialNumber = a.sd.SerialNumber,
                ProductGuid = a.sd.ProductGuid,
                CheckState = a.pstate.CheckState,
                StateId = a.pstate.StateId,
                NextStateId = a.pstate.NextStateId,
                IsRemind = a.pstate.IsRemind,
                PlanCompleteDt = a.pstate.PlanCompleteDt,
                Quantity = a.sd.StockQuantity,
                CommodityType = a.sd.CommodityType

            }).ToList();
            StringBuilder sb = new StringBuilder();
            // These are the next states that let a customer item through even though it is not in
            // a send-to-customer state.
            List<int> UncheckedStatusList = new List<int>() { EnumExtensions.GetValue(RepairState.SupplierReturn),
                                                              EnumExtensions.GetValue(RepairState.SupplierReturn_ExChanged),
                                                              EnumExtensions.GetValue(RepairState.SupplierReturn_Return)
            };
            foreach (var d in shops)
            {
                // If details lists the same serial number more than once, only the first entry's
                // ReturnType and CRK are used.
                var detail = details.Where(a => a.SerialNumber == d.SerialNumber).FirstOrDefault();
                RepairState State = (RepairState)d.StateId;
                // A customer item must be in SendCust_ExChanged or SendCust_Return. For example,
                // an item in another state whose NextStateId is null gets a message, but the same
                // item with NextStateId SupplierReturn passes.
                if (d.CommodityType == EnumExtensions.GetValue(CommodityType.Customer) && d.StateId != EnumExtensions.GetValue(RepairState.SendCust_ExChanged) && d.StateId != EnumExtensions.GetValue(RepairState.SendCust_Return))
                {
                    if (d.NextStateId != null && UncheckedStatusList.Contains((int)d.NextStateId))
                    {
                        // 跳过换领
                    }
                    else
                    {
                        sb.AppendFormat("商品{0} 当前状态 {1}，不允许操作。<br/>", d.ProductGuid, "未"+EnumExtensions.GetStreamName(State) + "，不允许返修");
                    }
                }

                // A ReturnType outside the three cases below skips the quantity check entirely.
                OrderReturnType orderType = (OrderReturnType)detail.ReturnType;
                switch (orderType)
                {
                    case OrderReturnType.Default://普通返修
                        // A positive stock quantity means the item is still held in stock, so a
                        // plain return is refused.
                        if (d.Quantity > 0)
                        {
                            sb.AppendFormat("商品{0} 当前状态 {1}，不允许操作。<br/>", d.ProductGuid, "未"+EnumExtensions.GetStreamName(State) + "，不允许返修");
                        }
                        break;
                    case OrderReturnType.Return://返厂返废
                        if (d.Quantity > 0)
                        {
                            sb.AppendFormat("商品{0} 当前状态 {1}，不允许操作。<br/>", d.ProductGuid, "未"+EnumExtensions.GetStreamName(State) + "，不允许返修");
                        }
                        break;
                    case OrderReturnType.Exchanged://返厂换货
                        // An exchange is refused only when the detail is marked CRK.Out and stock
                        // is positive. An inbound exchange line passes whatever the quantity.
                        if (detail.CRK == EnumExtensions.GetValue(CRK.Out) && d.Quantity > 0)
                        {
                            sb.AppendFormat("商品{0} 当前状态 {1}，不允许操作。<br/>", d.ProductGuid, "未" + EnumExtensions.GetStreamName(State) + "，不允许返修");
                        }
                        break;
                }
            }
            // Messages from all items are joined with <br/> separators, so the caller sees every
            // failure at once.
            if (ObjectExt.ObjToString(sb, "") != "")
            {
                return new ReturnInfo(-1, ObjectExt.ObjToString(sb, ""));
            }

            VUser user = UserManager.CurrentUser;
            int shopId = user.ShopId;
            string userName = user.UserName;
            // One server timestamp fills both the created and the updated fields.
            DateTime dtNow = BaseManager.GetServerDateTime();
            // Each early return inside this block disposes the scope without Complete, which rolls
            // back whatever was already saved.
            using (TransactionScope tran = new TransactionScope())
            {
                try
                {
                    TSupplierReturnOrder sr = db.TSupplierReturnOrder.Create();
                    sr.OrderCode = order.OrderCode;
                    sr.OrderDt = order.OrderDt;
                    sr.InWarehouseId = order.InWarehouseId;
                    sr.InWarehouseName = order.InWarehouseName;
                    sr.OutWarehouseId = order.OutWarehouseId;
                    sr.OutWarehouseName = order.OutWarehouseName;
                    sr.SupplierId = order.SupplierId;
                    sr.SupplierName = order.SupplierName;
                    sr.SupplierUser = order.SupplierUser;
                    sr.SupplierMobile = order.SupplierMobile;
                    sr.SupplierAddress = order.SupplierAddress;
                    sr.TotalQuantity = order.TotalQuantity;
                    sr.OrderUser = order.OrderUser;
                    sr.Remark = order.Remark;
                    sr.CreatedDt = dtNow;
                    sr.UpdatedDt = dtNow;
                    sr.CreatedUser = user.UserName;
                    sr.UpdatedUser = user.UserName;
                    sr.CheckState = null;
                    sr.CheckDt = null;
                    sr.CheckUser = null;
                    sr.Deleted = false;
                    sr.DeletedDt = null;
                    sr.DeletedUser = null;
                    sr.ShippingCompanyId = order.ShippingCompanyId;
                    sr.ShippingOrderCode = order.ShippingOrderCode;
                    db.TSupplierReturnOrder.Add(sr);
                    // The header is saved on its own first, so that sr.OrderId holds its database
                    // key before any detail rows are written.
                    if (db.SaveChanges() != 1)
                    {
                        return new ReturnInfo(-1, "新增返修单失败.");
                    }
                    // The caller's order object is changed here, and that updated object is what
                    // the shipping call receives.
                    order.OrderId = sr.OrderId;
                    order.OrderCode = sr.OrderCode;

                    // The details are written through the same context and transaction. Any code
                    // other than 1 is passed back unchanged and rolls back the header.
                    ReturnInfo ri = AddOrderDetails(db, sr, details);
                    if (ri.Code != 1)
                    {
                        return ri;
                    }
                    ShippingOrderManager.AddSupplierReturnShippingOrder( db, order, details);
                    // This is the only point where the transaction is committed.
                    tran.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (DbEntityValidationException ex)
                {
                    // Entity validation failures become a -1 result with their text. Any other
                    // exception propagates out, and the transaction is not committed.
                    return new ReturnInfo(-1, Utils.GetError(ex));
                }
            }
        }
    }
}
