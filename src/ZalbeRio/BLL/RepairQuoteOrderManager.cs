/*
 * Manages repair quotes for serialized products. A denormalized read query joins each quote with
 * its lines, stock record, warehouse, current product state and latest customer return line, and
 * the get, list and paged search methods filter that query. Add, delete and the two approval
 * methods change quote rows and move the product's state through ProductStateManager, and add and
 * delete also write a RepairLogManager entry. Add, update and approval wrap their steps in a
 * TransactionScope that is completed only after every step reports success, so any early return
 * discards the work.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.Number;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.Entity.Validation;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// Static manager for quote headers and lines. Every member reads or writes through
    /// DbContextHelper.InsDbContext, except UpdateConfirm, which takes the caller's context.
    /// </summary>
    public class RepairQuoteOrderManager : BaseManager
    {
        /// <summary>
        /// Repair state that quotes belong to. New quotes start in it, approval and cancel require
        /// the product to still be in it, and it is passed to the state and log managers.
        /// </summary>
        private static RepairState CurrentState = RepairState.RepairQuote;

        /// <summary>
        /// 报价单列表（单头 + 明细 + 产品 + 仓库 + 当前状态 + 最近一次客户返修明细）
        /// </summary>
        public static IQueryable<VRepairQuoteOrderList> ToTable
        {
            get
            {
                // Deferred query, so nothing runs until a caller enumerates or pages it.
                var db = DbContextHelper.InsDbContext;
                var lastCustomerDetails = from d in db.TCustomerReturnOrderDetails
                                          where !d.Deleted
                                          group d by d.SerialNumber into g
                                          select g.Max(e => e.DetailsId);
                // Every join is a left join via DefaultIfEmpty, so a quote with no lines still
                // yields one row, with DetailsId 0. A quote with several lines, or several
                // matching stock or state rows, yields one row per combination. The return header
                // and warranty name are keyed off the return line, so they stay null when no
                // return line matched. Only the quote's own Deleted flag filters rows.
                return from T in db.TRepairQuoteOrder
                       join d0 in db.TRepairQuoteOrderDetails on T.OrderId equals d0.OrderId into dG
                       from d in dG.DefaultIfEmpty()
                       join s0 in db.TStockDetails on T.SerialNumber equals s0.SerialNumber into sG
                       from s in sG.DefaultIfEmpty()
                       join w0 in db.TWarehouse on T.WarehouseId equals w0.WarehouseId into wG
                       from w in wG.DefaultIfEmpty()
                       join ps0 in db.TProductState on T.SerialNumber equals ps0.SerialNumber into psG
                       from ps in psG.DefaultIfEmpty()
                       join crd0 in db.TCustomerReturnOrderDetails.Where(e => lastCustomerDetails.Contains(e.DetailsId)) on T.SerialNumber equals crd0.SerialNumber into crdG
                       from crd in crdG.DefaultIfEmpty()
                       join cr0 in db.TCustomerReturnOrder on crd.OrderId equals cr0.OrderId into crG
                       from cr in crG.DefaultIfEmpty()
                       join wa0 in db.TBaseInfo on crd.WarrantyId equals wa0.InfoId into waG
                       from wa in waG.DefaultIfEmpty()
                       where !T.Deleted
                       select new VRepairQuoteOrderList()
                       {
                           // Columns from left-joined tables are cast to nullable and coalesced,
                           // so missing rows give 0 or false, or fall back to the quote's own
                           // column. StateId and NextStateId prefer the product state row,
                           // LastUpdatedDt falls back to UpdatedDt, and ReceiveDt falls back to
                           // OrderDt.
                           IsConfirm = T.IsConfirm,
                           OrderId = T.OrderId,
                           OrderCode = T.OrderCode,
                           OrderDt = T.OrderDt,
                           OrderUser = T.OrderUser,
                           CustomerId = T.CustomerId,
                           CustomerName = T.CustomerName,
                           CustomerUser = T.CustomerUser,
                           CustomerMobile = T.CustomerMobile,
                           CustomerAddress = T.CustomerAddress,
                           WarehouseId = T.WarehouseId,
                           WarehouseName = T.WarehouseName,
                           CreatedDt = T.CreatedDt,
                           UpdatedDt = T.UpdatedDt,
                           CreatedUser = T.CreatedUser,
                           UpdatedUser = T.UpdatedUser,
                           Remark = T.Remark,
                           SerialNumber = T.SerialNumber,
                           TestContent = T.TestContent,
                           ResolventContent = T.ResolventContent,
                           StateId = (int?)ps.StateId ?? T.StateId,
                           NextStateId = ps.NextStateId ?? T.NextStateId,
                           CheckState = T.CheckState,
                           CheckUser = T.CheckUser,
                           CheckDt = T.CheckDt,
                           DeletedDt = T.DeletedDt,
                           DeletedUser = T.DeletedUser,
                           TotalMoney = T.TotalMoney,
                           DetailsId = (int?)d.DetailsId ?? 0,
                           RepairContent = d.RepairContent,
                           DetailsRemark = d.DetailsRemark,
                           SubTotalMoney = d.SubTotalMoney,
                           ProductGuid = s.ProductGuid,
                           ProductId = (int?)s.ProductId ?? 0,
                           ProductName = s.ProductName,
                           StockQuantity = (int?)s.StockQuantity ?? 0,
                           Quantity = (int?)s.Quantity ?? 0,
                           Price = (decimal?)s.Price ?? 0,
                           ShopId = (int?)w.ShopId ?? 0,
                           GoodType = (int?)s.GoodType ?? 0,
                           SendTimes = (int?)s.SendTimes ?? 0,
                           ReturnTimes = (int?)s.ReturnTimes ?? 0,
                           IsStock = (bool?)s.IsStock ?? false,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           ExpirationDate = s.ExpirationDate,
                           CommodityType = s.CommodityType,
                           WarehouseCode = w.WarehouseCode,
                           ContactUser = w.ContactUser,
                           Mobile = w.Mobile,
                           Tel = w.Tel,
                           Fax = w.Fax,
                           Email = w.Email,
                           Address = w.Address,
                           IsDefault = (bool?)w.IsDefault ?? false,
                           Enabled = (bool?)w.Enabled ?? false,
                           DisplayOrder = (int?)w.DisplayOrder ?? 0,
                           TotalQuantity = (int?)w.TotalQuantity ?? 0,
                           QQ = w.QQ,
                           LPAlarmMinQuantity = (int?)w.LPAlarmMinQuantity ?? 0,
                           HPAlarmMaxQuantity = (int?)w.HPAlarmMaxQuantity ?? 0,
                           WarehouseTypeId = (int?)w.WarehouseTypeId ?? 0,
                           AreaId = w.AreaId,
                           ProductStateId = (int?)ps.ProductStateId ?? 0,
                           StateName = ps.StateName,
                           IsRemind = (bool?)ps.IsRemind ?? false,
                           IsCancel = (bool?)ps.IsCancel ?? false,
                           LastStateDetailsId = (int?)ps.LastStateDetailsId ?? 0,
                           LastUpdatedDt = (DateTime?)ps.LastUpdatedDt ?? T.UpdatedDt,
                           NextStateName = ps.NextStateName,
                           ObjectType = ps.ObjectType,
                           ObjectId = ps.ObjectId,
                           PlanCompleteDt = ps.PlanCompleteDt,
                           CustomerWebType = cr.CustomerWebType,
                           CustomerWebId = cr.CustomerWebId,
                           ShippingCompanyId = cr.ShippingCompanyId,
                           ShippingOrderCode = cr.ShippingOrderCode,
                           DetailsIndex = (int?)crd.DetailsIndex ?? 0,
                           ReceiveUser = crd.ReceiveUser,
                           ReceiveDt = (DateTime?)crd.ReceiveDt ?? T.OrderDt,
                           WarrantyId = (int?)crd.WarrantyId ?? 0,
                           ServiceLevel = (int?)crd.ServiceLevel ?? 0,
                           ReceiveModeId = (int?)crd.ReceiveModeId ?? 0,
                           ProductConfig = crd.ProductConfig,
                           ProductAddend = crd.ProductAddend,
                           ProductProblems = crd.ProductProblems,
                           CustomerDetailsRemark = crd.DetailsRemark,
                           WarrantyName = wa.InfoName,
                       };
            }
        }

        /// <summary>
        /// 明细表查询
        /// </summary>
        public static IQueryable<VRepairQuoteOrderDetails> ToDetailsTable
        {
            get
            {
                // Projects quote lines with no filter; callers narrow it by OrderId.
                return from T in DbContextHelper.InsDbContext.TRepairQuoteOrderDetails
                       select new VRepairQuoteOrderDetails()
                       {
                           DetailsId = T.DetailsId,
                           OrderId = T.OrderId,
                           RepairContent = T.RepairContent,
                           DetailsRemark = T.DetailsRemark,
                           SubTotalMoney = T.SubTotalMoney
                       };
            }
        }

        /// <summary>
        /// Runs two separate queries. Because ToTable yields one row per line, order is one of
        /// those joined rows and carries that line's fields. It is null when no non-deleted quote
        /// has the id.
        /// </summary>
        public static void GetOrder(int orderId, out VRepairQuoteOrderList order, out List<VRepairQuoteOrderDetails> details)
        {
            details = (ToDetailsTable.Where(u => u.OrderId == orderId)).ToList();
            order = ToTable.Where(u => u.OrderId == orderId).FirstOrDefault();
        }
        /// <summary>
        /// 获取订单列表
        /// </summary>
        public static List<VRepairQuoteOrderList> GetList(int orderId)
        {
            // Returns every joined row for the quote, one per line and matching combination, or an
            // empty list when the quote is missing or deleted.
            return ToTable.Where(u => u.OrderId == orderId).ToList();
        }

        /// <summary>
        /// 查询
        /// </summary>
        public static List<VRepairQuoteOrderList> GetQueryList(List<int> shopId, DateTime? startDt, DateTime? endDt, int? stateId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            // Filters are stacked on the deferred query and sent to the database only when
            // PagedList reads it.
            var result = ToTable;
            // Non-admins see only shops in their viewable list. ShopId comes from the warehouse
            // and is 0 when none matched, so such rows show only if the list contains 0.
            if (!UserManager.IsAdmin)
            {
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                result = result.Where(u => shopItems.Contains(u.ShopId));
            }
            // An empty list means no shop filter; a non-empty list narrows further on top of the
            // admin restriction.
            if (shopId.Count > 0)
            {
                result = result.Where(u => shopId.Contains(u.ShopId));
            }
            if (startDt.HasValue)
            {
                // Bound comes from the GetStartDateTime extension and is compared inclusively
                // against OrderDt.
                DateTime? sDt = startDt.Value.GetStartDateTime();
                result = result.Where(u => u.OrderDt >= sDt);
            }
            if (endDt.HasValue)
            {
                // Bound comes from GetEndDateTime and is also inclusive.
                DateTime? eDt = endDt.Value.GetEndDateTime();
                result = result.Where(u => u.OrderDt <= eDt);
            }
            // stateId is boxed for the HasValue extension. Null or non-positive values skip the
            // filter. The comparison uses the effective StateId, which is the product state's when
            // one exists.
            if (((object)stateId).HasValue() && stateId > 0)
            {
                result = result.Where(u => u.StateId == stateId.Value);
            }

            // Substring match against nine text columns; a match in any one keeps the row.
            if (searchValue.HasValue())
            {
                result = result.Where(u =>
                    u.CustomerName.Contains(searchValue) ||
                    u.CustomerMobile.Contains(searchValue) ||
                    u.CustomerUser.Contains(searchValue) ||
                    u.CustomerAddress.Contains(searchValue) ||
                    u.OrderUser.Contains(searchValue) ||
                    u.ProductGuid.Contains(searchValue) ||
                    u.ProductName.Contains(searchValue) ||
                    u.BarCode.Contains(searchValue) ||
                    u.StateName.Contains(searchValue)
                );
            }
            // A fixed order is needed before paging so that pages are stable and Skip can be
            // applied in LINQ to Entities.
            result = result.OrderByDescending(u => u.OrderId);
            // Callers pass a one-based page and PagedList gets it zero-based. Example: pageIndex 1
            // becomes 0. Counts are of joined rows, so a quote with three lines counts as three.
            PagedList<VRepairQuoteOrderList> pList = new PagedList<VRepairQuoteOrderList>(result, pageIndex - 1, pageSize);
            totalCount = pList.TotalCount;
            return pList;
        }

        /// <summary>
        /// 新增订单
        /// </summary>
        public static ReturnInfo AddOrder(VRepairQuoteOrderHeader order, List<VRepairQuoteOrderDetails> details)
        {
            // Read before the scope opens so both audit user fields get the same name.
            string currentUserName = UserManager.CurrentUser.UserName;
            // Header insert, line inserts, state update and log share this scope. Any return
            // before Complete discards them all.
            using (System.Transactions.TransactionScope trans = new System.Transactions.TransactionScope())
            {
                try
                {
                    ServiceDBEntities context = DbContextHelper.InsDbContext;
                    // Create yields an entity that is attached only by the Add call below.
                    TRepairQuoteOrder tOrder = context.TRepairQuoteOrder.Create();
                    tOrder.OrderCode = order.OrderCode;
                    tOrder.OrderDt = order.OrderDt;
                    tOrder.OrderUser = order.OrderUser;
                    tOrder.CustomerId = order.CustomerId;
                    tOrder.CustomerName = order.CustomerName;
                    tOrder.CustomerUser = order.CustomerUser;
                    tOrder.CustomerMobile = order.CustomerMobile;
                    tOrder.CustomerAddress = order.CustomerAddress;
                    tOrder.CreatedDt = GetServerDateTime();
                    tOrder.UpdatedDt = GetServerDateTime();
                    tOrder.CreatedUser = currentUserName;
                    tOrder.UpdatedUser = currentUserName;
                    tOrder.Remark = order.Remark;
                    tOrder.Deleted = false;
                    tOrder.WarehouseId = order.WarehouseId;
                    tOrder.WarehouseName = order.WarehouseName;
                    tOrder.SerialNumber = order.SerialNumber;

                    // New quotes start in this manager's state, with the confirmed-quote state as
                    // their planned next step.
                    tOrder.StateId = CurrentState.GetValue();
                    tOrder.NextStateId = RepairState.QuoteConfirmed_Success.GetValue();
                    // ObjToString turns free-text fields into strings before saving.
                    tOrder.TestContent = order.TestContent.ObjToString();
                    tOrder.ResolventContent = order.ResolventContent.ObjToString();
                    // A missing total is stored as 0.
                    tOrder.TotalMoney = order.TotalMoney ?? 0;
                    tOrder.IsConfirm = false;

                    context.TRepairQuoteOrder.Add(tOrder);
                    // The header must be the only pending change; any other count aborts without
                    // completing the scope.
                    if (context.SaveChanges() != 1) 
                        return new ReturnInfo(-1, "新增订单单头失败！");

                    // The identity produced by the insert is copied back onto the caller's object,
                    // so the caller sees the new id and the lines below are keyed to it.
                    order.OrderId = tOrder.OrderId;

                    // If this fails, including when the details list is empty, its result is
                    // returned and the header insert is discarded.
                    ReturnInfo result = AddOrderDetails(context, order.OrderId, details);
                    if (result.Code != 1) return result;

                    #region 修改状态
                    // Loads the state record that is passed to ProductStateManager.Update.
                    TRepairState tState = RepairStateManager.Get(context, CurrentState.GetValue());

                    // Tag carries the quote code and product guid into the product state record.
                    StateTag tag = new StateTag(order.OrderCode, order.ProductGuid);
                    // Uses the caller's NextStateId and PlanCompleteDt from the header argument,
                    // not the values set on tOrder above.
                    ProductStateManager.Update(context, order.SerialNumber, order.CommodityType, tState, order.NextStateId,
                        order.PlanCompleteDt, -1, null, "", tag, "");

                    // Logs creation against the serial number under this manager's state.
                    RepairLogManager.AddSystemLog(context, order.SerialNumber, CurrentState, ActionType.New, "");
                    #endregion

                    // Reached only after every step succeeded; the scope commits on dispose.
                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (DbEntityValidationException dbEx)
                {
                    // Validation failures are reported through the GetError extension instead of
                    // being thrown.
                    return new ReturnInfo(-1, dbEx.GetError());
                }
                catch (Exception ex)
                {
                    // Any other exception becomes a failure result with its message, and the scope
                    // rolls back.
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 修改订单：单头和明细（明细整体替换）
        /// </summary>
        public static ReturnInfo UpdateOrder(VRepairQuoteOrderHeader order, List<VRepairQuoteOrderDetails> details)
        {
            // Header changes, line deletion and line reinsertion succeed or fail together in this
            // scope.
            using (System.Transactions.TransactionScope trans = new System.Transactions.TransactionScope())
            {
                try
                {
                    ServiceDBEntities context = DbContextHelper.InsDbContext;
                    TRepairQuoteOrder tOrder = context.TRepairQuoteOrder.Where(u => u.OrderId == order.OrderId).FirstOrDefault();
                    // OrderCode, SerialNumber, state, confirmation and approval fields are left
                    // unchanged; only the fields below are copied from the caller.
                    tOrder.OrderDt = order.OrderDt;
                    tOrder.OrderUser = order.OrderUser;
                    tOrder.CustomerId = order.CustomerId;
                    tOrder.CustomerName = order.CustomerName;
                    tOrder.CustomerUser = order.CustomerUser;
                    tOrder.CustomerMobile = order.CustomerMobile;
                    tOrder.CustomerAddress = order.CustomerAddress;
                    tOrder.UpdatedDt = GetServerDateTime();
                    tOrder.UpdatedUser = UserManager.CurrentUser.UserName;
                    tOrder.Remark = order.Remark;
                    tOrder.WarehouseId = order.WarehouseId;
                    tOrder.WarehouseName = order.WarehouseName;
                    tOrder.TestContent = order.TestContent.ObjToString();
                    tOrder.ResolventContent = order.ResolventContent.ObjToString();
                    tOrder.TotalMoney = order.TotalMoney ?? 0;
                    // All existing lines are removed and saved together with the header edits,
                    // then fully replaced below.
                    context.TRepairQuoteOrderDetails.RemoveRange(context.TRepairQuoteOrderDetails.Where(u => u.OrderId == order.OrderId));
                    // Any positive count passes, because the header plus each removed line count
                    // as changes.
                    if (context.SaveChanges() <= 0)
                        return new ReturnInfo(-1, "修改订单单头失败！");

                    // Reinserts the lines. An empty list fails and rolls back the header edits as
                    // well, so an update needs at least one line.
                    ReturnInfo result = AddOrderDetails(context, order.OrderId, details);
                    if (result.Code != 1) return result;

                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (DbEntityValidationException dbEx)
                {
                    return new ReturnInfo(-1, dbEx.GetError());
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 新增订单明细
        /// </summary>
        /// <param name="context">上下文</param>
        static ReturnInfo AddOrderDetails(object context, int orderId, List<VRepairQuoteOrderDetails> details)
        {
            // AddOrderDetails takes the context as object and casts it to ServiceDBEntities for
            // each use, so callers must pass that type.
            TRepairState tState = RepairStateManager.Get(context as ServiceDBEntities, CurrentState.GetValue());
            DateTime sDt = GetServerDateTime();
            TUser user = UserManager.CurrentUser;

            // Each input line becomes a new row tied to orderId. Text fields go through
            // ObjToString, and SubTotalMoney is copied unchanged.
            foreach (VRepairQuoteOrderDetails item in details)
            {
                TRepairQuoteOrderDetails tDetails = (context as ServiceDBEntities).TRepairQuoteOrderDetails.Create();
                tDetails.RepairContent = item.RepairContent.ObjToString();
                tDetails.OrderId = orderId;
                tDetails.SubTotalMoney = item.SubTotalMoney;
                tDetails.DetailsRemark = item.DetailsRemark.ObjToString();
                (context as ServiceDBEntities).TRepairQuoteOrderDetails.Add(tDetails);
            }
            // One SaveChanges call covers all lines; zero rows, as with an empty list, is reported
            // as failure.
            if (((DbContext)context).SaveChanges() <= 0) return new ReturnInfo(-1, "新增订单明细失败！");
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 修改已确认状态
        /// </summary>
        /// <param name="serialNumber">产品流水号</param>
        public static ReturnInfo UpdateConfirm(ServiceDBEntities context, string serialNumber)
        {
            // Confirms the first unconfirmed quote for the serial, inside the caller's context and
            // transaction.
            var tOrder = context.TRepairQuoteOrder.Where(u => u.SerialNumber == serialNumber && u.IsConfirm == false).FirstOrDefault();
            // With no unconfirmed quote for the serial, nothing is saved and -1 is returned.
            if (tOrder == null) return new ReturnInfo(-1, "该产品没有报价单！");
            tOrder.IsConfirm = true;
            // The result code is the number of saved rows, so a caller checking for 1 succeeds
            // only when this single flag was the only pending change.
            return new ReturnInfo((context as DbContext).SaveChanges(), "");
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        public static ReturnInfo DeleteOrder(int orderId)
        {
            // Runs without a TransactionScope, so the line deletion and the header deletion are
            // saved by separate SaveChanges calls.
            ServiceDBEntities context = DbContextHelper.InsDbContext;
            TRepairQuoteOrder tOrder = context.TRepairQuoteOrder.Where(u => u.OrderId == orderId).FirstOrDefault();
            // Approved quotes cannot be deleted. A null CheckState counts as not approved.
            bool? checkState = tOrder.CheckState;
            if (checkState == true)
            {
                return new ReturnInfo(-1, "该报价单已经审批过了，不能修改！");
            }
            // Lines are loaded and removed before the header.
            var details = context.TRepairQuoteOrderDetails.Where(u => u.OrderId == orderId).ToList();
            foreach (TRepairQuoteOrderDetails item in details)
            {
                context.TRepairQuoteOrderDetails.Remove(item);
            }
            // A quote with no lines saves zero rows here, so the delete stops with a failure
            // before the header is touched.
            if (context.SaveChanges() <= 0) return new ReturnInfo(-1, "删除明细失败！");
            //产品回到报价前的状态，重新等待报价
            ProductStateManager.Delete(context, tOrder.SerialNumber);
            // Logs the delete against the serial number, saved together with the header removal
            // below.
            RepairLogManager.AddSystemLog(context, tOrder.SerialNumber, CurrentState, ActionType.Delete, "");
            // Removes the row outright rather than setting its Deleted flag.
            context.TRepairQuoteOrder.Remove(tOrder);
            // Saves the product state removal, the log entry and the header removal together.
            if (context.SaveChanges() <= 0) return new ReturnInfo(-1, "删除单头失败！");
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 审核通过
        /// </summary>
        public static ReturnInfo CheckYes(int orderId)
        {
            // Approval takes the signing user's name before the scope opens.
            string currentUserName = UserManager.CurrentUser.UserName;
            using (System.Transactions.TransactionScope trans = new System.Transactions.TransactionScope())
            {
                try
                {
                    ServiceDBEntities context = DbContextHelper.InsDbContext;
                    // Reads through ToTable to get the effective StateId, which is the product
                    // state's when one exists.
                    VRepairQuoteOrderList tOrder = ToTable.Where(u => u.OrderId == orderId).FirstOrDefault();
                    if (tOrder == null) return new ReturnInfo(-1, "该单号对应的报价单不存在！");
                    // Approving twice is refused.
                    if (tOrder.CheckState == true) return new ReturnInfo(-1, "该单对应的报价单已审批，不能修改！");
                    // The product must still be in the quote state. Example: once
                    // ProductStateManager has moved it on, approval is refused.
                    if (tOrder.StateId != CurrentState.GetValue()) return new ReturnInfo(-1, "该单对应的产品状态与报价单状态不一致，不能修改！");
                    // ToTable rows are projections, so the header is loaded again as an entity
                    // that can be changed and saved.
                    var tDetails = context.TRepairQuoteOrder.Where(u => u.OrderId == orderId).FirstOrDefault();
                    tDetails.CheckState = true;
                    tDetails.CheckDt = GetServerDateTime();
                    tDetails.CheckUser = currentUserName;
                    // Exactly one changed row is required; otherwise the scope is left incomplete.
                    if (context.SaveChanges() != 1) return new ReturnInfo(-1, "修改单头失败！");
                    // Moves the product's state forward; a failure here also discards the approval
                    // stamp.
                    if (ProductStateManager.CheckYes(context, tOrder.SerialNumber, CurrentState.GetValue()).Code != 1)
                        return new ReturnInfo(-1, "修改产品状态失败！");
                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 审核取消
        /// </summary>
        public static ReturnInfo CheckNo(int orderId)
        {
            // Cancelling approval mirrors CheckYes but requires the quote to be approved.
            ServiceDBEntities context = DbContextHelper.InsDbContext;
            using (System.Transactions.TransactionScope trans = new System.Transactions.TransactionScope())
            {
                try
                {
                    VRepairQuoteOrderList tOrder = ToTable.Where(u => u.OrderId == orderId).FirstOrDefault();
                    if (tOrder == null) return new ReturnInfo(-1, "该单号对应的报价单不存在！");
                    // Only an approved quote can have its approval cancelled.
                    if (tOrder.CheckState != true) return new ReturnInfo(-1, "该单对应的报价单还未审批，不能取消！");
                    if (tOrder.StateId != CurrentState.GetValue())
                    {
                        // Casts the effective StateId to RepairState so the refusal message can
                        // name the product's present state via GetStreamName.
                        RepairState currentStateId = (RepairState)tOrder.StateId;
                        return new ReturnInfo(-1, "该单对应的产品状态为“" + currentStateId.GetStreamName() + "”，不能取消！");
                    }
                    var tDetails = context.TRepairQuoteOrder.Where(u => u.OrderId == orderId).FirstOrDefault();
                    // CheckDt and CheckUser are overwritten with the cancel time and user rather
                    // than cleared.
                    tDetails.CheckState = false;
                    tDetails.CheckDt = GetServerDateTime();
                    tDetails.CheckUser = UserManager.CurrentUser.UserName;
                    if (context.SaveChanges() != 1) return new ReturnInfo(-1, "修改单头失败！");
                    // Reverts the product's state; any failure leaves the scope incomplete, so the
                    // header change is discarded too.
                    if (ProductStateManager.CheckNo(context, tOrder.SerialNumber, CurrentState.GetValue()).Code != 1)
                        return new ReturnInfo(-1, "修改产品状态失败！");
                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }

        }

        /// <summary>
        /// 生成订单编号
        /// </summary>
        public static string GetNewOrderCode(int orderId = -1)
        {
            // Requests codes from NumberManager until one is not taken. orderId excludes that
            // quote from the clash check, and the default of -1 checks against every quote.
            string orderCode = "";
            do
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, "", ModuleID.RepairQuoteOrder);
            }
            while (ExistsCode(orderId, orderCode));
            return orderCode;
        }
        /// <summary>
        /// 单号是否存在
        /// </summary>
        public static bool ExistsCode(int orderId, string orderCode)
        {
            // Counts rows without looking at Deleted, so a quote flagged deleted still holds its
            // code.
            return (from T in DbContextHelper.InsDbContext.TRepairQuoteOrder where T.OrderId != orderId && T.OrderCode == orderCode select T.OrderId).Count() > 0;
        }

    }
}
