/*
 * Reads and writes payment orders, each a header row in TPaymentOrder with detail rows in
 * TPaymentOrderDetails linked by OrderId, all through the shared DbContextHelper.InsDbContext.
 * Three private query properties project the tables onto view types, and the list and lookup
 * methods add optional filters to them before running the query. AddOrder saves the header first,
 * so its generated OrderId can be stamped onto each detail by AddOrderDetails, all inside one
 * TransactionScope. Deletion is soft: it sets Deleted flags and is refused for approved orders.
 * Approval marks header and details as checked, then posts one fee entry and one log entry per
 * detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using System.Data.Entity.Validation;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.BLL;
using System.Data.Entity.Infrastructure;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 付款订单管理类
    /// </summary>
    public partial class PaymentOrderManager:BaseManager
    {

        /// <summary>
        /// Projects every TPaymentOrder row, deleted ones included, onto VPaymentOrderHeader. The
        /// result is a query that has not run yet, so callers can add Where clauses that execute on
        /// the database.
        /// </summary>
        private static IQueryable<VPaymentOrderHeader> OrderHeaderQuery
        {
            get
            {

                return DbContextHelper.InsDbContext.TPaymentOrder.Select(u => new VPaymentOrderHeader()
                {
                    BusinessType = u.BusinessType,
                    CreatedDt = u.CreatedDt,
                    CreatedUser = u.CreatedUser,
                    CheckState = u.CheckState,
                    CheckUser = u.CheckUser,
                    CheckDt = u.CheckDt,
                    ObjectId = u.ObjectId,
                    ObjectName = u.ObjectName,
                    ObjectType = u.ObjectType,
                    OrderCode = u.OrderCode,
                    OrderDt = u.OrderDt,
                    OrderId = u.OrderId,
                    PayUser = u.PayUser,
                    PaymentMode = u.PaymentMode,
                    ReceiveUser = u.ReceiveUser,
                    Remark = u.Remark,
                    Summary = u.Summary,
                    TotalMoney = u.TotalMoney,

                });
            }
        }

        /// <summary>
        /// Details are inner-joined to TStockDetails on SerialNumber. A detail whose serial number
        /// has no stock row is dropped, and a serial number with several stock rows gives one
        /// result per stock row. BarCode and Quantity come from the stock side, and deleted details
        /// are not filtered out here.
        /// </summary>
        private static IQueryable<VPaymentOrderDetails> OrderDetailsQuery
        {
            get
            {
                ServiceDBEntities context = DbContextHelper.InsDbContext;


                return context.TPaymentOrderDetails.Join(context.TStockDetails, u => u.SerialNumber, u => u.SerialNumber, (u, v) => new VPaymentOrderDetails()
                {
                    CId = u.CId,
                    SerialNumber = u.SerialNumber,
                    ProductGuid = u.ProductGuid,
                    OrderId = u.OrderId,
                    ProductName = u.ProductName,
                    BarCode = v.BarCode,
                    ObjectType = u.ObjectType,
                    BusinessType = u.BusinessType,
                    CreatedDt = u.CreatedDt,
                    TotalMoney = u.TotalMoney,

                    Quantity = v.Quantity,
                    DetailsRemark = u.DetailsRemark,
                    CheckState = u.CheckState,
                    Deleted = u.Deleted,
                });
            }
        }

        /// <summary>
        /// 结算单列表（单头 + 明细 + 库存产品）
        /// </summary>
        private static IQueryable<VPaymentOrderList> OrderListQuery
        {
            get
            {
                ServiceDBEntities context = DbContextHelper.InsDbContext;

                // The inner joins keep only details that have a stock row. The shop is a left
                // join, so ShopName is null when the stock row's ShopId matches no shop. Each
                // result row is one detail line, so TotalMoney is the detail amount, not the
                // header total.
                return from o in context.TPaymentOrder
                       join d in context.TPaymentOrderDetails on o.OrderId equals d.OrderId
                       join s in context.TStockDetails on d.SerialNumber equals s.SerialNumber
                       join sh in context.TShop on s.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       where !o.Deleted && !d.Deleted
                       select new VPaymentOrderList()
                       {
                           OrderId = o.OrderId,
                           OrderDt = o.OrderDt,
                           Summary = o.Summary,
                           OrderCode = o.OrderCode,
                           ObjectName = o.ObjectName,
                           ObjectId = o.ObjectId,
                           ObjectType = o.ObjectType,
                           BusinessType = o.BusinessType,
                           TotalMoney = d.TotalMoney,
                           PayUser = o.PayUser,
                           ReceiveUser = o.ReceiveUser,
                           CreatedDt = o.CreatedDt,
                           CreatedUser = o.CreatedUser,
                           Remark = o.Remark,
                           PaymentMode = o.PaymentMode,
                           CheckState = o.CheckState,
                           CheckUser = o.CheckUser,
                           CheckDt = o.CheckDt,
                           ShopId = s.ShopId,
                           ShopName = sh2.ShopName,
                           Quantity = s.Quantity,
                           SerialNumber = d.SerialNumber,
                           ProductGuid = d.ProductGuid,
                           ProductName = d.ProductName,
                           BarCode = s.BarCode,
                           DetailsRemark = d.DetailsRemark,
                       };
            }
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="order"></param>
        /// <param name="details"></param>
        public static void GetOrder(int orderId, out VPaymentOrderHeader order, out List<VPaymentOrderDetails> details)
        {
            // Details are not filtered by Deleted. If no order has this id, details is an empty
            // list and order is null.
            details = OrderDetailsQuery.Where(u => u.OrderId == orderId).ToList();

            order = OrderHeaderQuery.Where(u => u.OrderId == orderId).FirstOrDefault();
        }

        /// <summary>
        /// 线下转点款列表
        /// </summary>
        /// <param name="wItem"></param>
        /// <param name="search"></param>
        /// <param name="totalCount"></param>
        public static List<VPaymentOrderList> GetQueryList(WPaymentOrder wItem, string search, out int totalCount)
        {
            // Rows come from OrderListQuery, so deleted headers and deleted details are already
            // excluded, and each row stands for one detail line.
            IQueryable<VPaymentOrderList> q = OrderListQuery;

            // When wItem is null, no filter is applied at all, the search text included, and every
            // row is returned.
            if (wItem != null)
            {
                // Both date bounds are inclusive. The compared values are the results of
                // GetStartDateTime and GetEndDateTime on the chosen dates.
                if (wItem.StartDt.HasValue)
                {
                    DateTime? sDt = wItem.StartDt.Value.GetStartDateTime();

                    q = q.Where(u => u.OrderDt >= sDt);
                }
                if (wItem.EndDt.HasValue)
                {
                    DateTime? eDt = wItem.EndDt.Value.GetEndDateTime();

                    q = q.Where(u => u.OrderDt <= eDt);
                }
                if (wItem.BusinessType.HasValue)
                {
                    // A negative BusinessType means no filter. For example, -1 returns rows of
                    // every business type.
                    if (wItem.BusinessType.Value >= 0)
                    {
                        q = q.Where(u => u.BusinessType == wItem.BusinessType.Value);
                    }
                }
                if (wItem.ObjectType.HasValue)
                {
                    q = q.Where(u => u.ObjectType == wItem.ObjectType.Value);
                }
                // The text is matched anywhere in any of seven text columns, including the product
                // fields.
                if (search.HasValue())
                {
                    q = q.Where(u => u.ObjectName.Contains(search) || u.ProductGuid.Contains(search) || u.ProductName.Contains(search) || u.PaymentMode.Contains(search) || u.PayUser.Contains(search) || u.ReceiveUser.Contains(search) || u.Remark.Contains(search));
                }
            }

            // Count and ToList run as two separate queries with the same filters. There is no
            // paging, so the whole match set is loaded.
            totalCount = q.Count();

            return q.ToList();
        }

        /// <summary>
        /// 线下转点款列表
        /// </summary>
        /// <param name="wItem"></param>
        /// <param name="search"></param>
        /// <param name="totalCount"></param>
        /// <param name="totalMoney"></param>
        public static List<VPaymentOrderHeader> GetHeaderQueryList(WPaymentOrder wItem, string search, out int totalCount, out decimal totalMoney)
        {
            // The ids of all soft-deleted headers are loaded into memory first. The Contains below
            // is then sent to SQL as a NOT IN list, so the list grows with the number of deleted
            // orders.
            List<int> deletedIds = DbContextHelper.InsDbContext.TPaymentOrder.Where(o => o.Deleted).Select(o => o.OrderId).ToList();
            IQueryable<VPaymentOrderHeader> q = OrderHeaderQuery.Where(h => !deletedIds.Contains(h.OrderId));

            if (wItem != null)
            {
                if (wItem.StartDt.HasValue)
                {
                    DateTime? sDt = wItem.StartDt.Value.GetStartDateTime();

                    q = q.Where(u => u.OrderDt >= sDt);
                }
                if (wItem.EndDt.HasValue)
                {
                    DateTime? eDt = wItem.EndDt.Value.GetEndDateTime();

                    q = q.Where(u => u.OrderDt <= eDt);
                }

                // Unlike GetQueryList, BusinessType is not used as a filter here, and the search
                // covers header columns only.
                if (wItem.ObjectType.HasValue)
                {
                    q = q.Where(u => u.ObjectType == wItem.ObjectType.Value);
                }
                if (search.HasValue())
                {
                    q = q.Where(u => u.ObjectName.Contains(search) || u.PaymentMode.Contains(search) || u.PayUser.Contains(search) || u.ReceiveUser.Contains(search) || u.Remark.Contains(search));
                }
            }

            totalCount = q.Count();
            // DefaultIfEmpty(0) makes the sum 0 when no header matches. The sum adds one header
            // total per order, not detail amounts.
            totalMoney = q.Select(u => u.TotalMoney).DefaultIfEmpty(0).Sum();

            return q.ToList();
        }

        /// <summary>
        /// 根据订单编号查询订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static List<VPaymentOrderList> GetList(int orderId)
        {
            IQueryable<VPaymentOrderList> q = OrderListQuery;

            // Returns one row per non-deleted detail of the order that has a stock row. An unknown
            // or deleted order gives an empty list.
            return q.Where(u => u.OrderId == orderId).ToList().ToList();
        }

        /// <summary>
        /// 新增订单
        /// </summary>
        /// <param name="order"></param>
        /// <param name="details"></param>
        /// <returns></returns>
        public static ReturnInfo AddOrder(VPaymentOrderHeader order, List<VPaymentOrderDetails> details)
        {
            // The current user is read before the transaction starts and is stored as CreatedUser.
            VUser user = UserManager.CurrentUser;

            ServiceDBEntities context = DbContextHelper.InsDbContext;



            // Header and details share this scope. Any early return skips Complete, so disposing
            // the scope rolls back what was saved inside it.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    TPaymentOrder item = context.TPaymentOrder.Create();
                    item.OrderDt = order.OrderDt;
                    item.Summary = order.Summary;
                    item.OrderCode = order.OrderCode;
                    item.ObjectName = order.ObjectName;
                    item.ObjectId = order.ObjectId;
                    item.BusinessType = order.BusinessType;
                    item.TotalMoney = order.TotalMoney;
                    item.PayUser = order.PayUser;
                    item.ReceiveUser = order.ReceiveUser;
                    item.CreatedDt = GetServerDateTime();
                    item.CreatedUser = user.UserName;
                    item.ObjectType = order.ObjectType;
                    item.Remark = order.Remark;
                    item.PaymentMode = order.PaymentMode;
                    // A new order starts unapproved, with null CheckState and no checker.
                    // CheckYesPay, CheckYesReceive and DeleteOrder all treat this as not yet
                    // checked.
                    item.CheckState = null;
                    item.CheckUser = string.Empty;
                    item.CheckDt = null;
                    item.Deleted = false;

                    context.TPaymentOrder.Add(item);
                    // Exactly one row, the header, should be written here. Any other count returns
                    // -1.
                    if (context.SaveChanges() != 1)
                    {
                        return new ReturnInfo(-1, "修改采购订单失败。");
                    }
                    else
                    {
                        // The database fills in OrderId on SaveChanges. It is copied back into the
                        // caller's order so AddOrderDetails can link each detail to it, and so the
                        // caller also sees the new id.
                        order.OrderId = item.OrderId;
                        ReturnInfo rInfo = AddOrderDetails(context, order, details);
                        if (rInfo.Code != 1)
                        {
                            return rInfo;
                        }
                        else
                        {
                            // Completing only after every detail is saved commits the header and
                            // its details together.
                            transactionScope.Complete();
                            return new ReturnInfo(1, "");

                        }

                    }
                }
                catch (DbEntityValidationException ex)
                {
                    // Validation, update and other exceptions become a -1 ReturnInfo instead of
                    // being thrown. Validation errors are formatted by Utils.GetError.
                    return new ReturnInfo(-1, Utils.GetError(ex));
                }
                catch (DbUpdateException ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }

        }


        /// <summary>
        /// 新增订单详细
        /// </summary>
        /// <param name="context"></param>
        /// <param name="order"></param>
        /// <param name="details"></param>
        /// <returns></returns>
        public static ReturnInfo AddOrderDetails(ServiceDBEntities context, VPaymentOrderHeader order, List<VPaymentOrderDetails> details)
        {
            // Works on the caller's context and opens no transaction of its own, so atomicity
            // depends on an ambient scope such as the one in AddOrder. An empty list saves nothing
            // and still returns success.
            foreach (VPaymentOrderDetails iDetails in details)
            {
                TPaymentOrderDetails item = context.TPaymentOrderDetails.Create();
                item.CId = iDetails.CId;
                item.SerialNumber = iDetails.SerialNumber;
                item.ProductGuid = iDetails.ProductGuid;
                item.OrderId = order.OrderId;
                item.ProductName = iDetails.ProductName;
                // Each detail takes ObjectType and BusinessType from the header, not from its own
                // input values.
                item.ObjectType = order.ObjectType;
                item.BusinessType = order.BusinessType;
                item.CreatedDt = GetServerDateTime();
                // A missing amount is stored as 0.
                item.TotalMoney = iDetails.TotalMoney.HasValue ? iDetails.TotalMoney.Value : 0;
                item.DetailsRemark = iDetails.DetailsRemark;
                item.Deleted = false;

                context.TPaymentOrderDetails.Add(item);
                // Each detail is saved on its own and must write exactly one row. The first
                // failure returns -1 and leaves the remaining details unsaved.
                if (context.SaveChanges() != 1)
                {
                    return new ReturnInfo(-1, "修改采购订单失败。");
                }


            }
            return new ReturnInfo(1, "");
        }


        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static ReturnInfo DeleteOrder(int orderId)
        {

            ServiceDBEntities context = DbContextHelper.InsDbContext;

            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    // Deletion is soft: rows stay in the table with Deleted set. A missing order
                    // returns -1.
                    TPaymentOrder order = context.TPaymentOrder.Where(u => u.OrderId == orderId).FirstOrDefault();
                    if (order == null)
                    {
                        return new ReturnInfo(-1, "未查询到结款单信息!");
                    }
                    else
                    {
                        // Only an approved order (CheckState true) is refused. Both null and false
                        // allow deletion.
                        if (order.CheckState.HasValue)
                        {
                            if (order.CheckState.Value)
                            {
                                return new ReturnInfo(-1, "已审核结算单不可以删除!");
                            }
                        }

                        // Every detail of the order is flagged, whether or not it was flagged
                        // already.
                        foreach (var item in context.TPaymentOrderDetails.Where(u => u.OrderId == orderId).ToList())
                        {
                            item.Deleted = true;
                        }

                        // Details are saved before the header. An order with no detail rows
                        // therefore writes nothing here and returns failure before its header is
                        // touched.
                        if (context.SaveChanges() <= 0)
                        {
                            return new ReturnInfo(-1, "删除交易记录失败!");
                        }

                        //删除主单信息

                        var order2 = context.TPaymentOrder.Where(u => u.OrderId == orderId).FirstOrDefault();

                        if (order2 == null)
                        {
                            return new ReturnInfo(-1, "未查询到结款单信息!");
                        }

                        // The header is read again, then stamped with the deletion time and the
                        // current user's name.
                        order2.Deleted = true;
                        order2.DeletedDt = GetServerDateTime();

                        order2.DeletedUser = UserManager.CurrentUser.UserName;

                        if (context.SaveChanges() <= 0)
                        {
                            return new ReturnInfo(-1, "未查询到结款单信息!");
                        }


                        // Completing only after both saves commits the detail flags and the header
                        // flag together. There is no catch, so an exception leaves the scope
                        // uncompleted and passes to the caller.
                        transactionScope.Complete();

                        return new ReturnInfo(1, "");
                    }
                }
                finally
                {
                    if (transactionScope != null)
                        transactionScope.Dispose();
                }
            }


        }

        /// <summary>
        /// 审核订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static ReturnInfo CheckYesPay(int orderId)
        {

            ServiceDBEntities context = DbContextHelper.InsDbContext;

            // The order is loaded and checked before the transaction starts. This same object
            // later supplies the summary, ids, codes and totals for the fee and log entries.
            TPaymentOrder order = context.TPaymentOrder.Where(u => u.OrderId == orderId).FirstOrDefault();

            if (order != null)
            {
                bool? bValue = order.CheckState;
                // An already approved or deleted order returns -1, while a missing order returns
                // -3, so callers can tell the cases apart.
                if (bValue == true)
                {
                    return new ReturnInfo(-1, "此结算单已被审核，刷新后再查看!");
                }
                if (order.Deleted)
                {
                    return new ReturnInfo(-1, "此结算单已删除，刷新后再查看!");
                }

            }
            else
            {
                return new ReturnInfo(-3, "未查询到结款单信息!");
            }

            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    // The header is read again inside the scope and marked approved, with the time
                    // and the current user.
                    TPaymentOrder order2 = context.TPaymentOrder.Where(u => u.OrderId == orderId).FirstOrDefault();

                    order2.CheckState = true;
                    order2.CheckDt = GetServerDateTime();

                    order2.CheckUser = UserManager.CurrentUser.UserName;

                    if (context.SaveChanges() <= 0)
                    {
                        return new ReturnInfo(-1, "修改结算单失败!");
                    }

                    // Every detail row of the order is loaded and marked approved. The save must
                    // report one changed row per detail, and a mismatch returns -1.
                    var details = context.TPaymentOrderDetails.Where(u => u.OrderId == orderId).ToList();


                    foreach (TPaymentOrderDetails item in details)
                    {
                        item.CheckState = true;
                    }

                    if (context.SaveChanges() != details.Count)
                    {
                        return new ReturnInfo(-1, "修改结算明细状态失败!");
                    }

                    foreach (TPaymentOrderDetails iDetail in context.TPaymentOrderDetails.Where(u => u.OrderId == orderId).ToList())
                    {
                        // One fee entry is written per detail under subject Subject.已付. The call
                        // passes 0 and the detail's TotalMoney in that order, together with the
                        // order's id and code.
                        ReturnInfo ret = ProductFeeManager.Add(iDetail.CreatedDt, order.Summary, EnumExtensions.GetValue(Subject.已付), iDetail.SerialNumber, 0, iDetail.TotalMoney, "", iDetail.ObjectType, order.OrderId, order.OrderCode);

                        if (ret.Code == 1)
                        {
                            // The log call receives the header's TotalMoney, not the detail
                            // amount. For example, with an order total of 300 and three details,
                            // each of the three calls gets 300.
                            RepairLogManager.AddSystemLog_Acccount(context, iDetail.SerialNumber, order.ObjectType, order.Summary, order.BusinessType, order.TotalMoney);
                        }
                        else
                        {
                            // A failed fee entry stops the loop and returns its message. Complete
                            // is skipped, so work enlisted in the scope is rolled back.
                            return new ReturnInfo(-1, ret.Message);
                        }

                    }

                    transactionScope.Complete();
                }
                finally
                {
                    if (transactionScope != null)
                        transactionScope.Dispose();
                }
            }

            // Success is returned only after the scope has been completed and disposed.
            return new ReturnInfo(1, "");

        }

        /// <summary>
        /// 审核订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static ReturnInfo CheckYesReceive(int orderId)
        {

            // Follows the same steps as CheckYesPay: the same pre-checks and return codes, header
            // then detail flags, then one fee and log entry per detail.
            ServiceDBEntities context = DbContextHelper.InsDbContext;

            TPaymentOrder order = context.TPaymentOrder.Where(u => u.OrderId == orderId).FirstOrDefault();

            if (order != null)
            {
                bool? bValue = order.CheckState;
                if (bValue == true)
                {
                    return new ReturnInfo(-1, "此结算单已被审核，刷新后再查看!");
                }
                if (order.Deleted)
                {
                    return new ReturnInfo(-1, "此结算单已删除，刷新后再查看!");
                }

            }
            else
            {
                return new ReturnInfo(-3, "未查询到结款单信息!");
            }

            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {

                    TPaymentOrder order2 = context.TPaymentOrder.Where(u => u.OrderId == orderId).FirstOrDefault();

                    order2.CheckState = true;
                    order2.CheckDt = GetServerDateTime();

                    order2.CheckUser = UserManager.CurrentUser.UserName;

                    if (context.SaveChanges() <= 0)
                    {
                        return new ReturnInfo(-1, "修改结算单失败!");
                    }
                    var details = context.TPaymentOrderDetails.Where(u => u.OrderId == orderId).ToList();

                    foreach (TPaymentOrderDetails item  in details)
                    {
                        item.CheckState = true;
                    }

                    if (context.SaveChanges() != details.Count)
                    {
                        return new ReturnInfo(-1, "修改结算明细状态失败!");
                    }

                    foreach (TPaymentOrderDetails iDetail in context.TPaymentOrderDetails.Where(u => u.OrderId == orderId).ToList())
                    {
                        // Only the fee subject differs from CheckYesPay: entries here use
                        // Subject.已收.
                        ReturnInfo ret = ProductFeeManager.Add(iDetail.CreatedDt, order.Summary, EnumExtensions.GetValue(Subject.已收), iDetail.SerialNumber, 0, iDetail.TotalMoney, "", iDetail.ObjectType, order.OrderId, order.OrderCode);
                        if (ret.Code == 1)
                        {
                            RepairLogManager.AddSystemLog_Acccount(context, iDetail.SerialNumber, order.ObjectType, order.Summary, order.BusinessType, order.TotalMoney);
                        }
                        else
                        {
                            return new ReturnInfo(-1, ret.Message);
                        }


                    }

                    transactionScope.Complete();
                }
                finally
                {
                    if (transactionScope != null)
                        transactionScope.Dispose();
                }
            }

            return new ReturnInfo(1, "");

        }

        /// <summary>
        /// 审核订单：收款单按已收、付款单按已付记账
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static ReturnInfo CheckYesOrder(int orderId)
        {
            TPaymentOrder order = DbContextHelper.InsDbContext.TPaymentOrder.Where(u => u.OrderId == orderId).FirstOrDefault();

            // Only BusinessType Expenses goes to CheckYesPay. Every other type goes to
            // CheckYesReceive, and so does an order that does not exist, which then returns -3.
            if (order != null && order.BusinessType == EnumExtensions.GetValue(BusinessType.Expenses))
            {
                return CheckYesPay(orderId);
            }
            return CheckYesReceive(orderId);
        }

        /// <summary>
        /// 获取新的单号
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static string GetNewOrderCode(string moduleId, int orderId = -1)
        {
            // A candidate code comes from NumberManager for the module. If another order already
            // uses it, the method calls itself for a new candidate until ExistsCode reports no
            // clash.
            string orderCode = ZalbeRio.Number.NumberManager.GetNewNumber(ZalbeRio.Number.NumberFormat.Custom, string.Empty, moduleId);

            // orderId is excluded from the check so an order being edited can keep its own code.
            // With the default -1, every order is compared.
            if (ExistsCode(orderId, orderCode))
            {
                orderCode = GetNewOrderCode(moduleId, orderId);
            }

            return orderCode;
        }


        /// <summary>
        /// 检测是否存在相同单号的结算单
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        public static bool ExistsCode(int orderId, string orderCode)
        {
            ServiceDBEntities context = DbContextHelper.InsDbContext;

            // True when any order other than orderId already has exactly this code.
            return context.TPaymentOrder.Where(u => u.OrderId != orderId && u.OrderCode == orderCode).Count() > 0;

        }


    }
}
