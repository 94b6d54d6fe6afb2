/*
 * Builds a joined read model of self-repair orders and runs the lookups, paging, creation,
 * deletion and pass/fail checks on those orders. ToTable is the shared query: every read method
 * except Exists filters it, and AddOrder, DeleteOrder and CheckNo re-read through it to reach
 * stock and product-state data. The write methods save the order row first and then pass the
 * serial number to ProductStateManager and RepairLogManager, so product state and the repair log
 * follow each order change. AddOrder and DeleteOrder wrap these steps in a TransactionScope.
 * CheckYes and CheckNo save each step as it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Text;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public partial class UserRepairOrderManager : BaseManager
    {
        /// <summary>
        /// State that AddOrder uses to look up the repair-state record and its child transition,
        /// and that DeleteOrder records in the system log.
        /// </summary>
        static RepairState CurrentState = RepairState.Repairing;

        /// <summary>
        /// 自修单列表（自修单 + 产品 + 当前状态 + 最近一次客户返修单）
        /// </summary>
        public static IQueryable<VUserRepairOrderList> ToTable
        {
            // Each read builds a new, unexecuted IQueryable, so callers can add filters and paging
            // that run as one database query.
            get
            {
                var db = DbContextHelper.InsDbContext;
                // For each serial number, selects the highest DetailsId among non-deleted return
                // details. The join below uses it so that each order meets at most that one detail
                // instead of every return of the serial.
                var lastCustomerDetails = from d in db.TCustomerReturnOrderDetails
                                          where !d.Deleted
                                          group d by d.SerialNumber into g
                                          select g.Max(e => e.DetailsId);
                // The stock-details join is an inner join, so an order without a matching stock
                // row never appears here. Every later join is a left join through DefaultIfEmpty,
                // so missing product state, return detail, shop, product, category or warranty
                // rows give null fields instead of dropping the order.
                return from u in db.TUserRepairOrder
                       join s in db.TStockDetails on u.SerialNumber equals s.SerialNumber
                       join ps0 in db.TProductState on u.SerialNumber equals ps0.SerialNumber into psG
                       from ps in psG.DefaultIfEmpty()
                       join crd0 in db.TCustomerReturnOrderDetails.Where(d => lastCustomerDetails.Contains(d.DetailsId)) on u.SerialNumber equals crd0.SerialNumber into crdG
                       from crd in crdG.DefaultIfEmpty()
                       join cr0 in db.TCustomerReturnOrder on crd.OrderId equals cr0.OrderId into crG
                       from cr in crG.DefaultIfEmpty()
                       join sh0 in db.TShop on s.ShopId equals sh0.ShopId into shG
                       from sh in shG.DefaultIfEmpty()
                       join p0 in db.TProduct on s.ProductId equals p0.ProductId into pG
                       from p in pG.DefaultIfEmpty()
                       join cat0 in db.TBaseCategoryInfo on p.CategoryId equals cat0.CategoryId into catG
                       from cat in catG.DefaultIfEmpty()
                       join wa0 in db.TBaseInfo on crd.WarrantyId equals wa0.InfoId into waG
                       from wa in waG.DefaultIfEmpty()
                       select new VUserRepairOrderList
                       {
                           // The nullable casts with ?? supply values when a left join found
                           // nothing. With no return detail, DetailsIndex, WarrantyId,
                           // ServiceLevel and ReceiveModeId become 0, and ReceiveDt and
                           // ReturnCreatedDt fall back to the order's CreatedDt. With no
                           // product-state row, StateId falls back to the order's own StateId, and
                           // IsRemind and IsCancel become false.
                           TestContent = u.TestContent,
                           ReasonContent = u.ReasonContent,
                           ResolventContent = u.ResolventContent,
                           CategoryName = cat.CategoryName,
                           ModelName = p.ModelName,
                           OrderGuid = u.OrderGuid,
                           RepairSelfTimes = u.RepairSelfTimes,
                           OrderStateId = u.StateId,
                           OrderNextStateId = u.NextStateId,
                           ShopName = sh.ShopName,
                           ReturnCreatedDt = (DateTime?)cr.CreatedDt ?? u.CreatedDt,
                           ReturnCreatedUser = cr.CreatedUser,
                           OrderDt = (DateTime?)cr.OrderDt,
                           CustomerName = cr.CustomerName,
                           CustomerUser = cr.CustomerUser,
                           CustomerMobile = cr.CustomerMobile,
                           CustomerAddress = cr.CustomerAddress,
                           CustomerId = (int?)cr.CustomerId,
                           CreatedDt = u.CreatedDt,
                           CreatedUser = u.CreatedUser,
                           CreatedUserId = u.CreatedUserId,
                           CheckState = u.CheckState,
                           CheckDt = u.CheckDt,
                           CheckUser = u.CheckUser,
                           SerialNumber = u.SerialNumber,
                           ProductGuid = s.ProductGuid,
                           ProductId = s.ProductId,
                           ProductName = s.ProductName,
                           StockQuantity = s.StockQuantity,
                           Quantity = s.Quantity,
                           Price = s.Price,
                           ShopId = s.ShopId,
                           WarehouseId = s.WarehouseId,
                           GoodType = s.GoodType,
                           SendTimes = s.SendTimes,
                           ReturnTimes = s.ReturnTimes,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           ExpirationDate = s.ExpirationDate,
                           CommodityType = s.CommodityType,
                           WarrantyName = wa.InfoName,
                           OrderId = u.OrderId,
                           OrderCode = u.OrderCode,
                           DetailsIndex = (int?)crd.DetailsIndex ?? 0,
                           ReceiveUser = crd.ReceiveUser,
                           ReceiveDt = (DateTime?)crd.ReceiveDt ?? u.CreatedDt,
                           WarrantyId = (int?)crd.WarrantyId ?? 0,
                           ServiceLevel = (int?)crd.ServiceLevel ?? 0,
                           ReceiveModeId = (int?)crd.ReceiveModeId ?? 0,
                           DetailsRemark = crd.DetailsRemark,
                           ProductConfig = crd.ProductConfig,
                           ProductAddend = crd.ProductAddend,
                           ProductProblems = crd.ProductProblems,
                           ProductStateId = (int?)ps.ProductStateId ?? 0,
                           StateId = (int?)ps.StateId ?? u.StateId,
                           IsRemind = (bool?)ps.IsRemind ?? false,
                           IsCancel = (bool?)ps.IsCancel ?? false,
                           NextStateId = ps.NextStateId,
                           NextStateName = ps.NextStateName,
                           ObjectType = ps.ObjectType,
                           ObjectId = ps.ObjectId,
                           PlanCompleteDt = ps.PlanCompleteDt,
                       };
            }
        }

        /// <summary>
        /// 根据条码号 获得单据内容
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static VUserRepairOrderList GetOrder(string serialNumber)
        {
            // No ordering is applied. AddOrder allows several orders per serial number, so when
            // there are several, the database decides which matching row comes back.
            return ToTable.FirstOrDefault(e => e.SerialNumber == serialNumber);
        }

        /// <summary>
        /// 是否存在未检验的单据
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static bool HasOrderNotCheck(string serialNumber)
        {
            // A null CheckState counts as not yet checked, the same as false. An order fresh from
            // AddOrder therefore makes this true.
            return ToTable.Where(e => e.SerialNumber == serialNumber && (e.CheckState == null || e.CheckState == false)).Count() > 0;
        }

        /// <summary>
        /// 根据ID 获得单据内容
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static VUserRepairOrderList GetOrder(int orderId)
        {
            // Returns null both when the id is unknown and when the order has no stock row,
            // because ToTable inner-joins stock details.
            return ToTable.FirstOrDefault(e => e.OrderId == orderId);
        }

        /// <summary>
        /// 检查单据是否存在
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static bool Exists(string serialNumber)
        {
            // Queries the order table directly without the ToTable joins. An order with no stock
            // row still counts as existing here, even though GetOrder returns null for it.
            return DbContextHelper.InsDbContext.TUserRepairOrder.Where(e => e.SerialNumber == serialNumber).Count() > 0;
        }

        /// <summary>
        ///  条件查询
        /// </summary>
        /// <param name="stateId"></param>
        /// <param name="shopId"></param>
        /// <param name="startDt"></param>
        /// <param name="endDt"></param>
        /// <param name="customerId"></param>
        /// <param name="searchValue"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <returns></returns>
        public static List<VUserRepairOrderList> GetQueryList(int? stateId, List<int> shopId, DateTime? startDt, DateTime? endDt, int? customerId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            // Each filter below narrows the same IQueryable. Nothing runs against the database
            // until PagedList enumerates it.
            var query = ToTable;

            #region
            //如果不是系统管理员权限 只查看所属门店列表的记录
            if (!UserManager.IsAdmin)
            {
                // Non-admins are limited to the shops their account may view. This combines with
                // the explicit shopId filter below by AND.
                var shopItems = UserManager.GetCurrentUserViewShopIdList();

                query = query.Where(e => shopItems.Contains(e.ShopId));
            }


            // A null or non-positive stateId means no filter. The comparison uses the order's own
            // StateId (OrderStateId), not the product-state StateId.
            if (stateId.HasValue && stateId.Value > 0)
            {
                query = query.Where(e => e.OrderStateId == stateId);
            }

            // shopId must not be null, because Count is read directly. An empty list adds no shop
            // restriction.
            if (shopId.Count > 0)
            {
                query = query.Where(e => shopId.Contains(e.ShopId));
            }

            if (startDt.HasValue)
            {
                // The start bound goes through GetStartDateTime before it is compared with the
                // order's CreatedDt. The end bound below goes through GetEndDateTime.
                var sDt = startDt.Value.GetStartDateTime();
                query = query.Where(e => e.CreatedDt >= sDt);
            }

            if (endDt.HasValue)
            {
                var eDt = endDt.Value.GetEndDateTime();
                query = query.Where(e => e.CreatedDt <= eDt);
            }

            if (customerId.HasValue && customerId > 0)
            {
                // CustomerId comes from the left-joined return order. Orders with no return order
                // have a null CustomerId and are excluded whenever this filter applies.
                query = query.Where(e => e.CustomerId == customerId.Value);
            }

            //查询条件不为空时
            if (searchValue.HasValue())
            {
                // Substring match over customer and stock fields. A row is kept if any one field
                // contains the text, so null fields on orders without a return order do not
                // exclude a row that matches elsewhere.
                query = query.Where(e => e.CustomerName.Contains(searchValue)
                    || e.CustomerMobile.Contains(searchValue)
                    || e.CustomerUser.Contains(searchValue)
                    || e.CustomerAddress.Contains(searchValue)
                    || e.InvoiceNo.Contains(searchValue)
                    || e.ProductGuid.Contains(searchValue)
                    || e.ProductName.Contains(searchValue)
                    || e.BarCode.Contains(searchValue));
            }
            #endregion

            // Paging needs a fixed order. Highest OrderId first puts the most recently inserted
            // orders on the first page.
            query = query.OrderByDescending(e => e.OrderId);

            try
            {
                // Callers pass a 1-based page number and PagedList receives it zero-based. For
                // example, pageIndex 1 with pageSize 20 reads rows 0 to 19.
                PagedList<VUserRepairOrderList> pagedList = new PagedList<VUserRepairOrderList>(query, pageIndex - 1, pageSize);

                totalCount = pagedList.TotalCount;

                return pagedList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="nextStateId"></param>
        /// <param name="orderGuid"></param>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static ReturnInfo AddOrder(TUserRepairOrder detail, int nextStateId, string orderGuid, out int orderId)
        {
            // Every save inside commits only if scope.Complete runs. Each early return and the
            // catch leave without it, so their changes roll back.
            using (var scope = new TransactionScope())//使用事务
            {
                // Assigned first so the out parameter has a value on every path. It stays 0 if the
                // insert never succeeds.
                orderId = 0;

                try
                {
                    var now = GetServerDateTime();
                    var user = UserManager.CurrentUser;

                    var db = DbContextHelper.InsDbContext;

                    //计算返修次数
                    var repairTimes = db.TUserRepairOrder.Count(e => e.SerialNumber == detail.SerialNumber);

                    if (repairTimes > 0)
                    {
                        repairTimes++;
                    }
                    else
                    {
                        repairTimes = 1;
                    }

                    var item = db.TUserRepairOrder.Create();
                    item.OrderGuid = orderGuid;
                    item.OrderCode = string.Empty;
                    item.CreatedDt = now;
                    item.CreatedUser = user.UserName;
                    item.CreatedUserId = detail.CreatedUserId;

                    item.SerialNumber = detail.SerialNumber;
                    // A new order starts unchecked (null). CheckYes and CheckNo later set it to
                    // true or false.
                    item.CheckState = null;
                    item.CheckDt = null;
                    item.CheckUser = null;
                    // The order row always starts at Repair_Success with next state SendCust. The
                    // nextStateId argument only drives the product-state update further down.
                    item.StateId = RepairState.Repair_Success.GetValue();
                    item.NextStateId = RepairState.SendCust.GetValue();
                    item.RepairSelfTimes = repairTimes;

                    db.TUserRepairOrder.Add(item);

                    // Exactly one inserted row is expected. Any other count returns -1, and the
                    // transaction rolls back.
                    var cpCount = db.SaveChanges();

                    if (cpCount != 1)
                    {
                        return new ReturnInfo(-1, "添加单据失败");
                    }

                    // Entity Framework fills the generated key into item during SaveChanges, so
                    // the new id is available here.
                    orderId = item.OrderId;

                    // Re-read through ToTable to get the CommodityType from stock details. It is
                    // null if the serial has no stock row.
                    var ro = GetOrder(detail.SerialNumber);
                    if (ro == null)
                    {
                        return new ReturnInfo(-1, "没有记录");
                    }

                    // Both the state record and the transition are looked up from CurrentState,
                    // not from the order's stored Repair_Success.
                    var state = RepairStateManager.Get(db, CurrentState.GetValue());

                    // Finds the transition from the current state to nextStateId. Its RemindHours
                    // sets the planned completion time.
                    var childNext = RepairStateManager.GetChildrenItem(db, CurrentState.GetValue(), nextStateId);

                    DateTime? planCompleteDt = null;
                    if (childNext != null)
                    {
                        //计算预计完成时间
                        var currentTime = GetServerDateTime();
                        // For example, a RemindHours of 24 sets the plan to 24 hours after the
                        // server time. Without a matching transition the plan stays null.
                        planCompleteDt = currentTime.AddHours(childNext.RemindHours);
                    }

                    #region
                    //根据商品条码修改商品状态表
                    ProductStateManager.Update(db, detail.SerialNumber, ro.CommodityType.Value, state, nextStateId, planCompleteDt, -1, -1, "", null, "");
                    #endregion

                    // Commits the order insert and the product-state update together.
                    scope.Complete();
                }
                catch (Exception ex)
                {
                    // Any exception, including a null CommodityType, becomes code -99 with the
                    // exception message. The scope is disposed without Complete, which rolls
                    // everything back.
                    return new ReturnInfo(-99, ex.Message);
                }

                return new ReturnInfo(1, "");
            }
        }

        /// <summary>
        /// 删除指定的单据
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static ReturnInfo DeleteOrder(string serialNumber)
        {
            // The order removal, the problem cleanup, the product-state deletion and the log entry
            // commit together or not at all.
            using (var scope = new TransactionScope())
            {
                try
                {
                    var order = ToTable.Where(e => e.SerialNumber == serialNumber).FirstOrDefault();

                    // Only an order already passed (true) is blocked. Unchecked (null) and failed
                    // (false) orders can be deleted.
                    if (order.CheckState == true)
                    {
                        return new ReturnInfo(-1, "该单据已检验,不能删除");
                    }

                    var db = DbContextHelper.InsDbContext;

                    // Only the first order row for the serial number is removed, even if several
                    // exist.
                    var item = db.TUserRepairOrder.Where(e => e.SerialNumber == serialNumber).FirstOrDefault();
                    if (item == null)
                    {
                        return new ReturnInfo(-1, "该单据不存在");
                    }

                    db.TUserRepairOrder.Remove(item);
                    db.SaveChanges();

                    //删除与该商品有关的商品故障
                    db.TProductProblems.Where(e => e.OrderGuid == item.OrderGuid).ToList().ForEach(p =>
                    {
                        db.TProductProblems.Remove(p);
                    });

                    db.SaveChanges();

                    ProductStateManager.Delete(db, order.SerialNumber);

                    // Logs the deletion under CurrentState, not under the order's own state.
                    RepairLogManager.AddSystemLog(db, order.SerialNumber, CurrentState, ActionType.Delete, "");

                    scope.Complete();
                }
                catch (Exception ex)
                {
                    // Returns -99 with the exception message and rolls back every save made inside
                    // the scope.
                    return new ReturnInfo(-99, ex.Message);
                }

                return new ReturnInfo(1, "");
            }

        }

        /// <summary>
        /// 验证一单据为Yes
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static ReturnInfo CheckYes(int orderId, RepairState state, int nextStateId, DateTime? planCompleteDt = null)
        {
            // Runs without a TransactionScope. The order update saved below stays in place even if
            // a later step returns early or throws.
            ZalbeRio.Data.ServiceDBEntities serviceDB = DbContextHelper.InsDbContext;

            var item = serviceDB.TUserRepairOrder.FirstOrDefault(e => e.OrderId == orderId);

            // Returns -1 when no order has this id.
            if (item == null)
            {
                return new ReturnInfo(-1, "u19c1u8bf1u5355u4e0du5b58u5728");
            }

            // Only an order already passed is rejected. Unchecked (null) and failed (false) orders
            // can be passed.
            if (item.CheckState == true)
            {
                return new ReturnInfo(-1, "u8be5u5355u636eu5df2u7ecfu68c0u9a8c");
            }

            item.CheckState = true;
            item.CheckDt = BaseManager.GetServerDateTime();
            item.CheckUser = UserManager.CurrentUser.UserName;
            item.StateId = state.GetValue();
            item.NextStateId = nextStateId;

            // Saves the order's check result and states before stock details are looked up.
            serviceDB.SaveChanges();

            var stockDetail = serviceDB.TStockDetails.FirstOrDefault(e => e.SerialNumber == item.SerialNumber);

            // Returns -1 when no stock row exists for the serial. The check result saved above is
            // not undone on this path.
            if (stockDetail == null)
            {
                return new ReturnInfo(-1, "u5355u636eu4e0du5b58u5728");
            }

            var repairState = RepairStateManager.Get(state.GetValue());

            // Updates product state with a null plan date first. The following
            // ProductStateManager.CheckYes call receives the caller's planCompleteDt.
            ProductStateManager.Update(serviceDB, item.SerialNumber, stockDetail.CommodityType.Value, repairState, nextStateId, null, -1, -1, "", null, "");

            ProductStateManager.CheckYes(serviceDB, stockDetail.SerialNumber, state.GetValue(), nextStateId, planCompleteDt);

            RepairLogManager.AddSystemLog(serviceDB, stockDetail.SerialNumber, state, ActionType.CheckYes, "");

            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 验证一单据为No
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="stateId"></param>
        /// <param name="nextStateId"></param>
        /// <returns></returns>
        public static ReturnInfo CheckNo(string serialNumber, int stateId, int nextStateId)
        {
            // Loads through ToTable, so StateId here is the product-state value when a
            // product-state row exists, and otherwise the order's own StateId.
            var order = ToTable.FirstOrDefault(e => e.SerialNumber == serialNumber);

            if (order == null)
            {
                return new ReturnInfo(-1, "u5355u636eu4e0du5b58u5728");
            }

            // Only an order already failed (false) is rejected. Unchecked (null) and passed (true)
            // orders can be failed.
            if (order.CheckState == false)
            {
                return new ReturnInfo(-1, "u5355u636eu5df2u68c0u9a8cu4e3au901au8fc7");
            }

            var r = new StringBuilder();
            // Failing is allowed only while the product state is Repair_Fail or Repair_Success.
            // Any other state returns -1 with a message built from the product GUID and the
            // state's stream name.
            if (order.StateId != RepairState.Repair_Fail.GetValue() && order.StateId != RepairState.Repair_Success.GetValue())
            {
                var orderState = (RepairState)order.StateId;

                r.AppendFormat("u5546u54c1u6761u78bc[{0}\u5df2u7ecfu68c0u9a8cu4e3au901au8fc7\u7684u5931u8d25\u72b6u6001[{1}u3002u8bf7u5728u6307u5b9au65f6u95f4u91cdu65b0u68c0u9a8c\u3002]", order.ProductGuid, orderState.GetStreamName());

                return new ReturnInfo(-1, r.ToString());
            }

            var serviceDB = DbContextHelper.InsDbContext;

            // Re-reads the tracked entity by serial number so the changes below can be saved
            // through this context.
            var entity = serviceDB.TUserRepairOrder.FirstOrDefault(e => e.SerialNumber == serialNumber);

            entity.CheckState = false;
            entity.CheckDt = GetServerDateTime();
            entity.CheckUser = UserManager.CurrentUser.UserName;

            entity.StateId = stateId;

            entity.NextStateId = nextStateId;

            serviceDB.SaveChanges();

            var currentState = (RepairState)stateId;

            #region 系统验证不通过,返回上一步状态
            // Only products of the Customer commodity type have their product state reverted.
            // Other types just get the log entry below.
            if (order.CommodityType == CommodityType.Customer.GetValue())
            {
                ProductStateManager.CheckNoAndUpdateState(serviceDB, order.SerialNumber, stateId, nextStateId);
            }
            #endregion

            #region 系统已验证不通过,记录商品状态
            // The log entry uses the stateId passed by the caller, cast to RepairState.
            RepairLogManager.AddSystemLog(serviceDB, order.SerialNumber, currentState, ActionType.CheckNo, "");
            #endregion

            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 更改微信答复内容
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static ReturnInfo UpdateWXContent(ZalbeRio.Data.ServiceDBEntities context, string serialNumber)
        {
            //保存testContent , rejectContent
            var data = context.TUserRepairOrder.Where(e => e.SerialNumber == serialNumber).FirstOrDefault();

            // Returns -1 with an empty message when the serial has no order.
            if (data == null)
            {
                return new ReturnInfo(-1, "");
            }

            // Problems are matched by serial number here, while DeleteOrder removes them by
            // OrderGuid.
            var problenItems = context.TProductProblems.Where(e => e.SerialNumber == serialNumber).ToList();

            // With no problems, returns success and leaves the three text fields unchanged.
            if (!problenItems.Any())
            {
                return new ReturnInfo(1, "");
            }

            // Each of the three order fields gets the matching column from every problem, passed
            // in list order to ConvertListToString with ";" as the separator.
            var testList = problenItems.Select(e => e.TestContent).ToList();

            data.TestContent = Utils.ConvertListToString(testList, ";");

            var rejectList = problenItems.Select(e => e.ReasonContent).ToList();

            data.ReasonContent = Utils.ConvertListToString(rejectList, ";");

            var resolveList = problenItems.Select(e => e.ResolventContent).ToList();

            data.ResolventContent = Utils.ConvertListToString(resolveList, ";");

            // Saves all three text fields in one call.
            context.SaveChanges();

            return new ReturnInfo(1, "");
        }
    }
}
