/*
 * Creates outbound stock orders and approves inbound ones, matching stock rows to order lines by
 * product serial number. AddOutStock saves the order header first so that its generated OrderId
 * can be copied onto each detail row. Both saves run inside one TransactionScope, which is
 * completed only when every save succeeds. CheckYes and CheckNo route by order direction. Inbound
 * approval saves the header, then its detail rows, then the matched stock rows, each step before
 * the next. UpdateCommodityType separately rewrites one stock row's commodity type on a context
 * the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Data;
using System.Data.Entity.Validation;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Windows.Forms;
using System.Data.Entity;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 出入库单逻辑层
    /// </summary>
    public partial class StockOrderManager : BaseListManager
    {
        // 审核库存后变更产品类型为良品
        public static ReturnInfo UpdateCommodityType(ServiceDBEntities context, string serialNumber, CommodityType comType)
        {
            // A null, empty or whitespace-only serial is rejected, and only this branch disposes
            // the caller's context before returning.
            if (string.IsNullOrWhiteSpace(serialNumber))
            {
                DbContextHelper.DisposeDbContext(context);
                return new ReturnInfo(-1, "SerilNumber为空");
            }
            // Only the first stock row with this serial number is changed.
            TStockDetails te = context.TStockDetails.FirstOrDefault(q => q.SerialNumber.Equals(serialNumber));
            if (te == null)
            {
                return new ReturnInfo(-1, "根据SerialNumber未找到需修改的产品");
            }
            // The enum is stored as its integer value.
            te.CommodityType = (int)comType;
            // A save that writes zero rows is reported as failure.
            if (DbContextHelper.SaveChanges(context) == 0)
            {
                return new ReturnInfo(-1, "审核后修改产品类型为良品错误");
            }
            return new ReturnInfo(1, "");
        }
        /// <summary>
        /// 添加出库单
        /// 出库单据申请
        /// </summary>
        public static ReturnInfo AddOutStock(TCRKOrder order, List<VCRKOrderDetails> details)
        {
            // Both timestamps are read once from the server clock, so the created and updated
            // times on the new order are identical.
            DateTime dtServer = GetServerDateTime();
            // Any return before Complete leaves the scope uncompleted, so its disposal rolls back
            // the header and detail inserts together.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    string curUserName = UserManager.CurrentUser.UserName;
                    var context = DbContextHelper.InsDbContext;
                    // 添加单据
                    var orderNew = context.TCRKOrder.Create();
                    // The direction is always set to Out here, whatever the incoming order holds.
                    orderNew.CRK = CRK.Out.GetValue();//1.入库类型enum;2.出库类型enum
                    orderNew.CreatedDt = dtServer;
                    orderNew.CreatedUser = curUserName;
                    orderNew.OrderCode = order.OrderCode;
                    orderNew.OrderDt = order.OrderDt;
                    orderNew.OrderGuid = Guid.NewGuid().ToString();
                    orderNew.OrderUser = order.OrderUser;
                    orderNew.Remark = order.Remark;
                    // The shop comes from the logged-in user, not from the incoming order.
                    orderNew.ShopId = UserManager.CurrentUser.ShopId;
                    orderNew.TotalMoney = order.TotalMoney;
                    orderNew.TotalQuantity = order.TotalQuantity;
                    orderNew.UpdatedDt = dtServer;
                    orderNew.UpdatedUser = curUserName;
                    orderNew.WarehouseId = order.WarehouseId;
                    orderNew.WarehouseName = order.WarehouseName;
                    orderNew.CRKType = order.CRKType;
                    orderNew.Deleted = false;
                    orderNew.SupplierId = order.SupplierId;
                    orderNew.SupplierName = order.SupplierName;
                    context.TCRKOrder.Add(orderNew);
                    // This save assigns orderNew.OrderId, which every detail row below needs.
                    int result = context.SaveChanges();
                    // The generated id is written back to the caller's order object before the row
                    // count is checked.
                    order.OrderId = orderNew.OrderId;
                    if (result != 1)
                    {
                        return new ReturnInfo(-1, "保存采购单错误");
                    }
                    // Details use the same context, so they commit or roll back with the header.
                    ReturnInfo rs1 = AddOutOrderDetails(context, orderNew, details);
                    if (rs1.Code == -1)
                    {
                        return rs1;
                    }
                    transactionScope.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (DbEntityValidationException ex)
                {
                    // Validation errors reach the caller with the scope uncompleted, so nothing is
                    // committed.
                    throw ex;
                }
            }
        }
        // 添加出库单明细
        private static ReturnInfo AddOutOrderDetails(object context, object order, List<VCRKOrderDetails> details)
        {
            DateTime dtServer = DateTime.Now;
            VUser user = UserManager.CurrentUser;
            // Details are checked and saved one at a time. If one fails partway, -1 is returned,
            // and the earlier rows are lost when the caller's scope is not completed.
            foreach (VCRKOrderDetails detail in details)
            {
                // Stock is looked up by serial number; the product GUID appears only in the error
                // messages.
                TStockDetails stockDetail = ((ServiceDBEntities)context).TStockDetails.FirstOrDefault(q => q.SerialNumber == detail.SerialNumber);
                if (stockDetail == null)
                {
                    return new ReturnInfo(-1, "未找到产品【" + detail.ProductGuid + "】的库存明细");
                }
                // A serial with stock quantity 0 or less cannot go out; for example, quantity 1
                // passes and 0 fails.
                if (stockDetail.StockQuantity <= 0)
                {
                    return new ReturnInfo(-1, "产品【" + detail.ProductGuid + "】不存在库存");
                }
                var orderDetail = ((ServiceDBEntities)context).TCRKOrderDetails.Create();
                // Every detail row gets index 0.
                orderDetail.DetailsIndex = 0;
                orderDetail.OrderId = ((TCRKOrder)order).OrderId;
                orderDetail.SerialNumber = detail.SerialNumber;
                // A null check state marks a row as not yet reviewed; approval later sets it to
                // true.
                orderDetail.CheckState = null;//审核状态
                orderDetail.Deleted = false;
                orderDetail.DetailsRemark = detail.DetailsRemark;
                ((ServiceDBEntities)context).TCRKOrderDetails.Add(orderDetail);
                // Each detail insert must write exactly one row.
                if (((DbContext)context).SaveChanges() != 1)
                {
                    return new ReturnInfo(-1, "保存采购单明细错误");
                }
            }
            return new ReturnInfo(1, "");
        }

        #region 进销存审核

        /// <summary>
        /// 审核入库/出库单，修改产品库存
        /// </summary>
        public static ReturnInfo CheckYes(CRK crk, int orderId)
        {
            // Any value other than In, including Out, takes the outbound path.
            if (crk == CRK.In)
            {
                return CheckYesInStock(orderId);
            }
            else//出库
            {
                return CheckYesOutStock(orderId);
            }
        }
        /// <summary>
        /// 取消审核
        /// </summary>
        public static ReturnInfo CheckNo(CRK crk, int orderId)
        {
            // As in CheckYes, anything other than In is treated as outbound.
            if (crk == CRK.In)
            {
                return CheckNoInStock(orderId);
            }
            else//出库
            {
                return CheckNoOutStock(orderId);
            }
        }
        // 入库审核
        private static ReturnInfo CheckYesInStock(int orderId)
        {
            ServiceDBEntities context = null;
            try
            {
                // The context is created outside the scope, and the finally block disposes it on
                // every path, early returns included.
                context = (ServiceDBEntities)DbContextHelper.InsDbContext;
                TCRKOrder order = context.TCRKOrder.FirstOrDefault(q => q.OrderId == orderId);
                // An already-approved order is rejected. A missing order falls through to the
                // "does not exist" branch.
                if (order != null && order.CheckState == true)
                {
                    return new ReturnInfo(-1, "不可重复审核");
                }
                if (order != null)
                {
                    // All three saves below share this scope and commit only at Complete.
                    using (TransactionScope transactionScope = new TransactionScope())
                    {
                        // 修改采购入库单状态
                        order.CheckState = true;
                        order.CheckDt = DateTime.Now;
                        order.CheckUser = UserManager.CurrentUser.UserName;
                        if (DbContextHelper.SaveChanges(context) <= 0)
                        {
                            return new ReturnInfo(-1, "修改入库单状态失败");
                        }
                        // 修改入库单明细状态
                        foreach (TCRKOrderDetails order1 in context.TCRKOrderDetails.Where(q => q.OrderId == orderId).ToList())
                        {
                            order1.CheckState = true;
                        }
                        // If the order has no detail rows, nothing changes, this save returns 0
                        // and the approval fails.
                        if (DbContextHelper.SaveChanges(context) <= 0)
                        {
                            return new ReturnInfo(-1, "修改入库单明细状态失败");
                        }
                        var vstockdetails0 = context.TStockDetails;
                        var serialNumberlist = context.TCRKOrderDetails;
                        // Joins stock rows to order-detail rows on serial number and keeps only
                        // the stock side for this order's lines.
                        var v1 = vstockdetails0
                            .Join(serialNumberlist, x => x.SerialNumber, y => y.SerialNumber, (x, y) => new { p = x, d = y })
                            .Where(q => q.d.OrderId == orderId)
                            .Select(q => q.p)
                            .ToList();
                        foreach (TStockDetails stockdetails in v1)
                        {
                            stockdetails.IsStock = true;
                            // Stock on hand is reset to the received quantity; for example,
                            // Quantity 5 gives StockQuantity 5.
                            stockdetails.StockQuantity = stockdetails.Quantity;
                        }
                        // One written row is expected per matched stock row; for example, 3
                        // matched rows need SaveChanges to return 3.
                        if (DbContextHelper.SaveChanges(context) != v1.Count())
                        {
                            return new ReturnInfo(-1, "修改库存产品状态为有效品失败");
                        }
                        // Only here are the header, detail and stock updates committed together.
                        transactionScope.Complete();
                    }
                    return new ReturnInfo(1, "");
                }
                else
                {
                    return new ReturnInfo(-1, "入库单不存在");
                }
            }
            finally
            {
                // Runs after every return above, including the failure paths.
                DbContextHelper.DisposeDbContext(context);
            }
        }
        #endregion
    }
}
