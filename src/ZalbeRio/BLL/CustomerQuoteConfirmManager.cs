/*
 * Builds a read-only list of customer repair-quote confirmation orders and records new
 * confirmations that move products to their next repair state. The ToTable query left-joins each
 * confirmation to the latest confirmed quote, stock row, warehouse, current product state and
 * latest customer return detail for the same serial number. GetQueryList layers shop, date, state
 * and text filters onto that query and pages the result. ToNextState runs inside one transaction
 * scope. For each serial number it calls AddOrder, then marks the quote confirmed, advances the
 * product state twice and writes a repair log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户维修报价单确认 业务
    /// </summary>
    public partial class CustomerQuoteConfirmManager : BaseManager
    {
        /// <summary>
        /// 报价确认单列表（确认单 + 所确认的报价单 + 库存 + 仓库 + 当前状态 + 最近一次客户返修明细）
        /// </summary>
        public static IQueryable<VRepairQuoteConfirmOrderList> ToTable
        {
            // Each read builds a new deferred query on the shared context; nothing runs until the
            // caller enumerates it.
            get
            {
                var db = DbContextHelper.InsDbContext;
                // Picks one quote per serial number: the highest OrderId among non-deleted,
                // confirmed quotes. For example, confirmed quotes 5 and 9 for the same serial
                // yield only 9.
                var lastQuotes = from q in db.TRepairQuoteOrder
                                 where !q.Deleted && q.IsConfirm
                                 group q by q.SerialNumber into g
                                 select g.Max(e => e.OrderId);
                // Same pattern for customer return details: keeps the highest DetailsId per serial
                // number among non-deleted details, so only the most recent return detail is
                // joined.
                var lastCustomerDetails = from d in db.TCustomerReturnOrderDetails
                                          where !d.Deleted
                                          group d by d.SerialNumber into g
                                          select g.Max(e => e.DetailsId);
                // Every join is a left join (into … DefaultIfEmpty), so a confirmation order
                // appears even when it has no quote, stock, state or return data. The warehouse is
                // reached through the quote's WarehouseId, and the return order and warranty name
                // through the chosen return detail. With no quote there is no warehouse, and
                // ShopId falls back to 0.
                return from T in db.TRepairQuoteConfirmOrder
                       join q0 in db.TRepairQuoteOrder.Where(e => lastQuotes.Contains(e.OrderId)) on T.SerialNumber equals q0.SerialNumber into qG
                       from q in qG.DefaultIfEmpty()
                       join s0 in db.TStockDetails on T.SerialNumber equals s0.SerialNumber into sG
                       from s in sG.DefaultIfEmpty()
                       join w0 in db.TWarehouse on q.WarehouseId equals w0.WarehouseId into wG
                       from w in wG.DefaultIfEmpty()
                       join ps0 in db.TProductState on T.SerialNumber equals ps0.SerialNumber into psG
                       from ps in psG.DefaultIfEmpty()
                       join crd0 in db.TCustomerReturnOrderDetails.Where(e => lastCustomerDetails.Contains(e.DetailsId)) on T.SerialNumber equals crd0.SerialNumber into crdG
                       from crd in crdG.DefaultIfEmpty()
                       join cr0 in db.TCustomerReturnOrder on crd.OrderId equals cr0.OrderId into crG
                       from cr in crG.DefaultIfEmpty()
                       join wa0 in db.TBaseInfo on crd.WarrantyId equals wa0.InfoId into waG
                       from wa in waG.DefaultIfEmpty()
                       select new VRepairQuoteConfirmOrderList()
                       {
                           // When a left join finds no row, the provider returns NULL for its
                           // columns. The (int?), (bool?), (decimal?) and (DateTime?) casts make
                           // those columns nullable so the ?? fallbacks (0, false or a
                           // confirmation-order date) apply. StateId and NextStateId prefer the
                           // live product state and fall back to the values stored on the
                           // confirmation order.
                           TestContent = q.TestContent,
                           TotalMoney = q.TotalMoney,
                           OrderId = T.OrderId,
                           OrderCode = T.OrderCode,
                           OrderDt = T.OrderDt,
                           OrderUser = T.OrderUser,
                           CreatedDt = T.CreatedDt,
                           UpdatedDt = T.UpdatedDt,
                           CreatedUser = T.CreatedUser,
                           UpdatedUser = T.UpdatedUser,
                           Remark = T.Remark,
                           SerialNumber = T.SerialNumber,
                           StateId = (int?)ps.StateId ?? T.StateId,
                           NextStateId = ps.NextStateId ?? T.NextStateId,
                           CustomerId = (int?)q.CustomerId ?? 0,
                           CustomerName = q.CustomerName,
                           CustomerUser = q.CustomerUser,
                           CustomerMobile = q.CustomerMobile,
                           CustomerAddress = q.CustomerAddress,
                           WarehouseId = (int?)q.WarehouseId ?? 0,
                           WarehouseName = q.WarehouseName,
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
        /// 获取客户维修报价单确认 列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="startDt"></param>
        /// <param name="endDt"></param>
        /// <param name="stateId"></param>
        /// <param name="searchValue"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <returns></returns>
        public static List<VRepairQuoteConfirmOrderList> GetQueryList(List<int> shopId, DateTime? startDt, DateTime? endDt, int? stateId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            // Starts from a fresh copy of the joined query. Each filter below is appended with
            // Where and translated together when the page is read.
            var ToTable = CustomerQuoteConfirmManager.ToTable;

            // Non-admin users only see rows whose ShopId, taken from the quote's warehouse, is in
            // their viewable shop list. Rows with no quote have ShopId 0 and pass only if 0 is in
            // that list.
            if (!UserManager.IsAdmin)
            {
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                ToTable = ToTable.Where(m => shopItems.Contains(m.ShopId));
            }
            // An empty shopId list means no extra shop restriction.
            if (shopId.Count > 0)
            {
                ToTable = ToTable.Where(m => shopId.Contains(m.ShopId));
            }
            if (startDt.HasValue)
            {
                // The start bound is the value GetStartDateTime returns for startDt. It is
                // compared against the confirmation's OrderDt.
                DateTime? sDt = startDt.Value.GetStartDateTime();
                ToTable = ToTable.Where(m => m.OrderDt >= sDt);
            }
            if (endDt.HasValue)
            {
                // The end bound comes from GetEndDateTime and is inclusive (<=).
                DateTime? eDt = endDt.Value.GetEndDateTime();
                ToTable = ToTable.Where(m => m.OrderDt <= eDt);
            }
            // A null, zero or negative stateId disables the filter. The comparison uses the merged
            // StateId, which is the product state if present, otherwise the confirmation's own.
            if (stateId.HasValue && stateId > 0)
            {
                ToTable = ToTable.Where(m => m.StateId == stateId.Value);
            }
            if (searchValue.HasValue())
            {
                // A row matches if the search text is a substring of any of these nine customer,
                // order, product or state fields.
                ToTable = ToTable.Where(m =>
                    m.CustomerName.Contains(searchValue)
                    || m.CustomerMobile.Contains(searchValue)
                    || m.CustomerUser.Contains(searchValue)
                    || m.CustomerAddress.Contains(searchValue)
                    || m.OrderUser.Contains(searchValue)
                    || m.ProductGuid.Contains(searchValue)
                    || m.ProductName.Contains(searchValue)
                    || m.BarCode.Contains(searchValue)
                    || m.StateName.Contains(searchValue)
                );
            }
            // Newest confirmation orders come first. Paging needs a fixed order so that pages do
            // not overlap.
            ToTable = ToTable.OrderByDescending(m => m.OrderId);
            // pageIndex is one-based for callers and shifted to the zero-based index PagedList
            // takes. For example, page 1 with size 20 reads rows 0–19.
            var list = new PagedList<VRepairQuoteConfirmOrderList>(ToTable, pageIndex - 1, pageSize);
            // TotalCount is the filtered row count before paging, returned through the out
            // parameter.
            totalCount = list.TotalCount;
            return list;
        }

        /// <summary>
        /// 客户确认送修
        /// </summary>
        /// <param name="serialNumbers"></param>
        /// <param name="orderDt">确认日期</param>
        /// <param name="currentStateId">老状态</param>
        /// <param name="nextStateId">新状态（需确认的状态）</param>
        /// <param name="planCompleteDt">预计完成时间</param>
        /// <param name="remark">备注</param>
        /// <returns></returns>
        public static ReturnInfo ToNextState(List<string> serialNumbers, DateTime orderDt, int currentStateId, int nextStateId, DateTime? planCompleteDt, string remark)
        {
            // The same context is passed to every helper below, so all their changes share one
            // unit of work.
            var context = DbContextHelper.InsDbContext;
            // The scope commits only when Complete is reached. Returning early disposes it without
            // Complete, which rolls back every serial number handled so far in this call.
            using (var ts1 = new System.Transactions.TransactionScope())
            {
                foreach (var serialNumber in serialNumbers)
                {
                    // AddOrder fails when the serial number has no unconfirmed quote or the save
                    // fails. That serial number is then skipped, and the remaining ones still run.
                    var retinfo = AddOrder(context, serialNumber, orderDt, currentStateId, nextStateId, remark);
                    if (retinfo.Code != 1)
                    {
                        continue;
                    }
                    // Marks the serial number's quote as confirmed through
                    // RepairQuoteOrderManager. A failure aborts the whole batch with its message.
                    retinfo = RepairQuoteOrderManager.UpdateConfirm(context, serialNumber);
                    if (retinfo.Code != 1)
                    {
                        return new ReturnInfo(-1, retinfo.Message);
                    }

                    #region 商品状态
                    // The state change takes two steps. First the product is put into the
                    // QuoteConfirming state with currentStateId as its next state, and that step
                    // is checked off.
                    var state1 = RepairStateManager.Get(context, EnumExtensions.GetValue(RepairState.QuoteConfirming));
                    ProductStateManager.Update(context, serialNumber, EnumExtensions.GetValue(CommodityType.Customer), state1, currentStateId, null, -1, -1, "", null, "");
                    ProductStateManager.CheckYes(context, serialNumber, EnumExtensions.GetValue(RepairState.QuoteConfirming), currentStateId, null);

                    // Then it moves from currentStateId to nextStateId, carrying the planned
                    // completion date, and that step is checked off too.
                    var state2 = RepairStateManager.Get(context, currentStateId);
                    ProductStateManager.Update(context, serialNumber, EnumExtensions.GetValue(CommodityType.Customer), state2, nextStateId, planCompleteDt, -1, null, "", null, "");
                    ProductStateManager.CheckYes(context, serialNumber, currentStateId, nextStateId, planCompleteDt);
                    #endregion

                    #region 维修日志
                    // nextStateId is cast straight to the RepairState enum for the system log, so
                    // it is expected to be one of that enum's values.
                    var repState = (RepairState)nextStateId;
                    RepairLogManager.AddSystemLog(context, serialNumber, repState, ActionType.CheckYes, "");
                    #endregion
                }
                // Reached only if no UpdateConfirm call failed. The returned code is 1 even when
                // every serial number was skipped by AddOrder.
                ts1.Complete();
            }
            return new ReturnInfo(1, "");
        }

        #region 私有方法
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber">机身码</param>
        /// <param name="orderDt"></param>
        /// <param name="stateId"></param>
        /// <param name="nextStateId"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        private static ReturnInfo AddOrder(ServiceDBEntities context, string serialNumber, DateTime orderDt, int stateId, int nextStateId, string remark)
        {
            // Precondition: the serial number must have at least one quote with IsConfirm false,
            // otherwise nothing is written.
            if (context.TRepairQuoteOrder.FirstOrDefault(m => m.SerialNumber == serialNumber && m.IsConfirm == false) == null)
            {
                return new ReturnInfo(-1, "此商品还未发起估价，请先发起估价，再确认。");
            }

            // The creating and updating user is the current user. Created and updated times use
            // the server clock, while OrderDt is the confirmation date from the caller.
            var userName = UserManager.CurrentUser.UserName;
            var dt = BaseManager.GetServerDateTime();
            var TRow = context.TRepairQuoteConfirmOrder.Create();
            // OrderCode is always stored empty.
            TRow.OrderCode = string.Empty;
            TRow.OrderDt = orderDt;
            TRow.OrderUser = userName;
            TRow.CreatedDt = dt;
            TRow.UpdatedDt = dt;
            TRow.CreatedUser = userName;
            TRow.UpdatedUser = userName;
            TRow.Remark = remark;
            TRow.SerialNumber = serialNumber;
            // StateId stores the state before confirmation and NextStateId the target state.
            // ToTable falls back to these when no product state row exists.
            TRow.StateId = stateId;
            TRow.NextStateId = nextStateId;
            context.TRepairQuoteConfirmOrder.Add(TRow);
            // SaveChanges runs at once for this one row. Any count other than exactly one written
            // entry is reported as a failure.
            if (context.SaveChanges() != 1)
            {
                return new ReturnInfo(-1, "数据库保存失败。");
            }
            return new ReturnInfo(1, "");
        }
        #endregion
    }
}
