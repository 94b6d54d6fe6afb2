/*
 * Gives cached read access to repair states and to the parent-to-child links between them, and
 * saves edits to both. Two lists are cached under separate keys: the flat state table, and a join
 * of each state with the link records that point to it. Each reader gets one of these lists
 * through GetListFromCache or GetChildrenListFromCache, which query the database only when the
 * cache entry is absent, then filters and projects it in memory. The writers save through the
 * shared context, then remove the matching cache key so the next read reloads from the database.
 */
using ZalbeRio.Caching;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 保存返品情报管理类
    /// </summary>
    public class RepairStateManager : BaseManager
    {
        /// <summary>
        /// Cache key for the flat TRepairState list. Update removes it after a save so that later
        /// Get and list-item calls reload.
        /// </summary>
        private static readonly string ListCacheKey = "RepairState_List";
        /// <summary>
        /// Cache key for the joined state-and-link list. Every child query reads it, and the three
        /// custom-state writers remove it.
        /// </summary>
        private static readonly string ListChildrenCacheKey = "RepairStateChildren_List";

        /// <summary>
        /// 取得返品状态列表
        /// </summary>
        /// <param name="context">数据库上下文</param>
        /// <returns>返品状态列表</returns>
        public static List<TRepairState> GetListFromCache(ServiceDBEntities context)
        {
            // If the cache entry exists but is not a List<TRepairState>, the `as` cast returns
            // null rather than triggering a reload.
            object value = MyCache.Get(ListCacheKey);
            if (value != null) return value as List<TRepairState>;
            //取得返品状态列表（全部）
            List<TRepairState> items = context.TRepairState.ToList<TRepairState>();
            MyCache.Add(ListCacheKey, items);
            return items;
        }

        /// <summary>
        /// 取得返品状态列表
        /// </summary>
        /// <returns>返品状态列表</returns>
        public static List<TRepairState> GetListFromCache()
        {
            // Uses the shared DbContextHelper.InsDbContext, so this overload and the context
            // overload fill the same cache entry.
            return GetListFromCache(DbContextHelper.InsDbContext);
        }

        /// <summary>
        /// 取得返品状态和返修指定关系列表
        /// </summary>
        /// <param name="context">数据库上下文</param>
        /// <returns>返品状态和返修指定关系列表</returns>
        public static List<VRepairState> GetChildrenListFromCache(ServiceDBEntities context)
        {
            // Same check-then-load pattern as GetListFromCache, but keyed separately so the two
            // lists can be invalidated independently.
            object items = MyCache.Get(ListChildrenCacheKey);
            if (items != null) return items as List<VRepairState>;

            IQueryable<VRepairState> query;
            DbSet<TRepairState> d1 = context.TRepairState;
            DbSet<TRepairStateCustom> d2 = context.TRepairStateCustom;

            // Inner join on state.StateId = link.NextStateId, so each row describes a target state
            // (fields from a) reached through one link (fields from b). A state with no incoming
            // link is absent, and a state targeted by several links repeats. For example, state 5
            // linked from states 2 and 3 gives two rows, both with StateId 5, with CurrentStateId
            // 2 and 3.
            query = d1.Join(d2,
               c => c.StateId,
               c => c.NextStateId,
               (a, b) => new VRepairState
               {
                   StateId = a.StateId,
                   StateName = a.StateName,
                   StreamId = a.StreamId,
                   IsSystem = a.IsSystem,
                   UpdatedDt = a.UpdatedDt,
                   UpdatedUser = a.UpdatedUser,
                   ParentId = a.ParentId,
                   CheckCRK = a.CheckCRK,
                   StreamName = a.StreamName,
                   ShortStreamName = a.ShortStreamName,
                   CustomInfo = a.CustomInfo,
                   ObjectType = a.ObjectType,
                   CustomStateId = b.CustomStateId,
                   CurrentStateId = b.CurrentStateId,
                   NextStateId = b.NextStateId,
                   IsDefault = b.IsDefault,
                   DisplayOrder = b.DisplayOrder,
                   RemindHours = b.RemindHours,
                   IsRemind = b.IsRemind,
                   Enabled = b.Enabled,
                });


            // Runs the query and fixes the cached order: rows with IsDefault true come first, then
            // ascending DisplayOrder. GetChildrenDefaultState depends on this order when it takes
            // the first match.
            List<VRepairState> list = query.OrderByDescending(c => c.IsDefault).ThenBy(c => c.DisplayOrder).ToList();
            MyCache.Add(ListChildrenCacheKey, list);
            return list;
        }

        /// <summary>
        /// 取得返品状态和返修指定关系列表
        /// </summary>
        /// <returns>返品状态和返修指定关系列表</returns>
        public static List<VRepairState> GetChildrenListFromCache()
        {
            return GetChildrenListFromCache(DbContextHelper.InsDbContext);
        }


        /// <summary>
        /// 取得返品状态和返修指定关系列表
        /// </summary>
        /// <returns>返品状态和返修指定关系列表</returns>
        public static List<VRepairState> GetChildrenList(bool? enabled = true)
        {
            // A null enabled means no filter. The result can hold the same StateId more than once,
            // one row per link.
            return GetChildrenListFromCache().Where(e => enabled == null || e.Enabled == enabled.Value).ToList();
        }

        /// <summary>
        /// 取得完整返品状态列表项列表
        /// </summary>
        /// <returns>完整返品状态列表项列表</returns>
        public static List<MyListItem> GetAllFullListItem(bool? enabled = true)
        {
            // Filters on the flat table, so each state appears once, unlike the child lists.
            IEnumerable<TRepairState> items = GetListFromCache().Where(e => enabled == null || e.Enabled == enabled.Value);

            // Drops StateId 0 and -1. The display text is StreamName, an underscore, then
            // StateName. LINQ to Objects OrderBy is stable, so ties keep the cached row order.
            var query = items.OrderBy(e => e.DisplayOrder).Where(e => e.StateId != 0 && e.StateId != -1).Select(
                e => new MyListItem { Value = e.StateId, Name = e.StreamName + "_" + e.StateName });

            return query.ToList();
        }

        /// <summary>
        /// 取得返品状态列表项列表
        /// </summary>
        /// <returns>返品状态列表项列表</returns>
        public static List<MyListItem> GetAllListItem(bool? enabled = true)
        {
            IEnumerable<TRepairState> items = GetListFromCache().Where(e => enabled == null || e.Enabled == enabled.Value);

            // Same filter and exclusions as GetAllFullListItem, but the display text is StateName
            // alone.
            var query = items.OrderBy(e => e.DisplayOrder).Where(e => e.StateId != 0 && e.StateId != -1).Select(
                e => new MyListItem { Value = e.StateId, Name = e.StateName });

            return query.ToList();
        }

            /// <summary>
        /// 取得返品状态列表项列表
        /// </summary>
        /// <returns>返品状态列表项列表</returns>
        public static List<MyListItem> GetFullChildrenListItem(bool? enabled = true)
        {
            // Re-sorts by DisplayOrder alone, so the IsDefault-first order of the cache is lost.
            // StateIds 0 and -1 are not excluded, and a state reached by several links gives
            // several items.
            IEnumerable<VRepairState> items = GetChildrenListFromCache().Where(e => enabled == null || e.Enabled == enabled.Value);

            var query = items.OrderBy(e => e.DisplayOrder).Select(
                e => new MyListItem { Value = e.StateId, Name = e.StreamName + "_" + e.StateName });

            return query.ToList();
        }

        /// <summary>
        /// 取得返品状态列表项列表
        /// </summary>
        /// <returns>返品状态列表项列表</returns>
        public static List<MyListItem> GetChildrenListItem(bool? enabled = true)
        {
            // Same as GetFullChildrenListItem, but the display text is StateName alone.
            IEnumerable<VRepairState> items = GetChildrenListFromCache().Where(e => enabled == null || e.Enabled == enabled.Value);

            var query = items.OrderBy(e => e.DisplayOrder).Select(
                e => new MyListItem { Value = e.StateId, Name = e.StateName });

            return query.ToList();
        }

        /// <summary>
        /// 取得返品状态完成或者基本
        /// </summary>
        /// <param name="stateId">取得返品状态</param>
        /// <returns>返品自动</returns>
        public static VRepairState GetChildrenOrCompleted(ServiceDBEntities context, int? stateId)
        {
            // The result is null when no joined row has the requested StateId, for example a state
            // that no link targets.
            VRepairState item = new VRepairState();
            if (stateId == null)
            {
                // A null stateId selects the Completed state. Among several links to it, the first
                // in cached order wins.
                item = GetChildrenListFromCache(context).Where(e => e.StateId == (int)RepairState.Completed).FirstOrDefault();
            }
            else
            {
                item = GetChildrenListFromCache(context).Where(e => e.StateId == stateId).FirstOrDefault();
            }
            return item;
        }

        /// <summary>
        /// 依据返修状态ID和后续状态ID查询返品状态和返修指定关系列表信息
        /// </summary>
        /// <param name="context">数据库上下文</param>
        /// <param name="currentStateId">当前返修状态ID</param>
        /// <param name="nextStateId">后续返修状态ID</param>
        /// <returns>返品状态和返修指定关系列表信息</returns>
        public static VRepairState GetChildrenItem(ServiceDBEntities context, int currentStateId, int nextStateId)
        {
            // Identifies a single link by both ends. Returns null when those two states are not
            // linked.
            return GetChildrenListFromCache(context).Where(
                e => e.CurrentStateId == currentStateId && e.NextStateId == nextStateId).FirstOrDefault();
        }

        /// <summary>
        /// 依据返修状态ID和返修状态ID查询返品状态和返修指定关系列表信息
        /// </summary>
        /// <param name="currentStateId">当前返修状态ID</param>
        /// <param name="nextStateId">返修状态ID</param>
        /// <returns>返品状态和返修指定关系列表信息</returns>
        public static VRepairState GetChildrenItem(int currentStateId, int nextStateId)
        {
            return GetChildrenItem(DbContextHelper.InsDbContext, currentStateId, nextStateId);
        }

        /// <summary>
        /// 依据返品ID查询返品状态列表信息
        /// </summary>
        /// <param name="stateId">返品ID</param>
        /// <returns>返品状态列表信息</returns>
        public static TRepairState Get(int? stateId)
        {
            // Reads the flat cache, so any state in the table is found, even one with no links.
            // Returns null when none matches.
            return GetListFromCache().Where(e => e.StateId == stateId).FirstOrDefault();
        }

        /// <summary>
        /// 依据返品ID查询返品状态列表信息
        /// </summary>
        /// <param name="stateId">返品ID</param>
        /// <param name="context">数据库上下文</param>
        /// <returns>返品状态列表信息</returns>
        public static TRepairState Get(ServiceDBEntities context, int? stateId)
        {
            // Same lookup, but a cache miss is loaded through the supplied context instead of the
            // shared one.
            return GetListFromCache(context).Where(e => e.StateId == stateId).FirstOrDefault();
        }

        /// <summary>
        /// 依据父节点取得状态
        /// </summary>
        /// <param name="parentStateId">父节点取得状态</param>
        /// <returns>返品自动</returns>
        public static List<VRepairState> GetChildrenList(int parentStateId, bool? enabled = null)
        {
            // Returns the links leaving parentStateId. Unlike GetChildrenList(bool?), enabled
            // defaults to null here, so disabled links are included unless the caller asks
            // otherwise.
            return GetChildrenListFromCache().Where(
                c => (enabled == null || c.Enabled == enabled.Value)
                    && c.CurrentStateId == parentStateId)
                    .OrderByDescending(c => c.IsDefault).ThenBy(c => c.DisplayOrder).ToList();
        }

        /// <summary>
        /// 依据当前返修状态ID查询列表检查列表项列表
        /// </summary>
        /// <param name="parentStateId">父返修状态ID</param>
        /// <returns>状态列表项列表</returns>
        public static List<MyListItem> GetChildrenStreamListItem(int parentStateId, bool? enabled = null)
        {
            // Same selection and order as GetChildrenList(int, bool?).
            IEnumerable<VRepairState> items = GetChildrenListFromCache().Where(
                c => (enabled == null || c.Enabled == enabled.Value)
                    && c.CurrentStateId == parentStateId)
                    .OrderByDescending(c => c.IsDefault).ThenBy(c => c.DisplayOrder);

            // The display text is ShortStreamName, a hyphen, then StreamName. Value is the target
            // StateId.
            var query = items.Select(
                    e => new MyListItem { Value = e.StateId, Name = e.ShortStreamName + "-" + e.StreamName });

            return query.ToList();
        }

        /// <summary>
        /// 依据父节点取得默认状态
        /// </summary>
        /// <param name="parentStateId">父节点取得状态</param>
        /// <returns>返品自动</returns>
        public static VRepairState GetChildrenDefaultState(int parentStateId)
        {
            // Ignores Enabled and relies on the cached order. If the parent has links to 4
            // (IsDefault false, order 1) and 6 (IsDefault true, order 9), the result is the row
            // for 6.
            return GetChildrenListFromCache().Where(c => c.CurrentStateId == parentStateId).FirstOrDefault();
        }

        /// <summary>
        /// 依据父节点取得默认返品状态流
        /// </summary>
        /// <param name="parentState">父节点取得返品状态流</param>
        /// <returns>返品状态流</returns>
        public static RepairState GetChildrenDefaultRepairStream(RepairState parentState)
        {
            // Converts the enum to its id with GetValue and uses the int overload.
            return GetChildrenDefaultRepairStream(parentState.GetValue());
        }

        /// <summary>
        /// 依据父节点取得默认返品状态流
        /// </summary>
        /// <param name="parentStateId">父节点取得返品状态流</param>
        /// <returns>返品状态流</returns>
        public static RepairState GetChildrenDefaultRepairStream(int parentStateId)
        {
            // Init is returned when the parent has no outgoing link.
            RepairState repairStateValue = RepairState.Init;
            try
            {
                VRepairState repaieStateObject = GetChildrenDefaultState(parentStateId);
                if (repaieStateObject != null)
                    repairStateValue = (RepairState)Enum.Parse(typeof(RepairState), repaieStateObject.StateId.ToString());
                return repairStateValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 取得自定义返品状态信息
        /// </summary>
        /// <param name="stateId">返品状态ID</param>
        /// <param name="tagItem">快递单信息</param>
        /// <returns>自定义返品状态信息</returns>
        public static string GetCustomerInfo(int stateId, StateTag tagItem)
        {
            // Reads the state through the flat cache, so this method sees a template saved by
            // Update only after that save cleared the cache.
            TRepairState item = Get(stateId);

            if (item == null) return string.Empty;

            // A state with no template text yields an empty string rather than null.
            if (!item.CustomInfo.HasValue()) return string.Empty;

            string customerInfo = item.CustomInfo;
            // Only tags listed in tagItem.Tags and present in the template are handled.
            // String.Replace substitutes every occurrence. Tags not matched by any branch below
            // stay as literal text.
            foreach (string tagName in tagItem.Tags)
            {
                if (!customerInfo.Contains(tagName)) continue;
                //替换时间为当前时间
                if (tagName == BaseDefine.STATETAG_TIME)
                {
                    // The time tag is always filled, using server time in the strong time format.
                    customerInfo = customerInfo.Replace(tagName, GetServerDateTime().ToString(BaseDefine.DEFAULT_STRONGTIMEFORMAT));
                    continue;
                }
                //快递单号
                if (tagName == BaseDefine.STATETAG_SHIPPINGORDERCODE)
                {
                    // If no shipping code is supplied, the placeholder is left in the output
                    // unchanged. The company, product and order tags below follow the same rule.
                    if (tagItem.ShippingOrderCode.HasValue())
                        customerInfo = customerInfo.Replace(tagName, tagItem.ShippingOrderCode);
                    continue;
                }
                //快递公司
                if (tagName == BaseDefine.STATETAG_SHIPPINGCOMPANY)
                {
                    if (tagItem.ShippingCompany.HasValue())
                        customerInfo = customerInfo.Replace(tagName, tagItem.ShippingCompany);
                    continue;
                }
                //产品
                if (tagName == BaseDefine.STATETAG_PRODUCTGUID)
                {
                    if (tagItem.ProductGuid.HasValue())
                        customerInfo = customerInfo.Replace(tagName, tagItem.ProductGuid);
                    continue;
                }
                //订单号
                if (tagName == BaseDefine.STATETAG_ORDERCODE)
                {
                    if (tagItem.OrderCode.HasValue())
                        customerInfo = customerInfo.Replace(tagName, tagItem.OrderCode);
                    continue;
                }
            }
            return customerInfo;
        }

        /// <summary>
        /// 更新自定义返品状态信息
        /// </summary>
        /// <param name="stateId">返品状态ID</param>
        /// <param name="customInfo">自定义返品状态信息</param>
        /// <returns>执行结果对象</returns>
        public static ReturnInfo Update(int stateId, string customInfo)
        {
            try
            {
                // Reads the tracked entity from the database rather than from the cache, so the
                // changes below are saved by SaveChanges.
                ServiceDBEntities context = DbContextHelper.InsDbContext;
                //状态处理情报
                var itemObj = context.TRepairState.Where(c => c.StateId == stateId).FirstOrDefault();

                // An unknown stateId returns code -1 without touching the database.
                if (itemObj == null)
                    return new ReturnInfo(-1, "该状态不存在，更新状态处理细节失败");

                itemObj.UpdatedDt = BaseManager.GetServerDateTime();
                // Reads UserManager.CurrentUser, so a current user must be set before calling.
                itemObj.UpdatedUser = UserManager.CurrentUser.UserName;//返修状态细节备注更新可有操作人，所有返修状态更新必须添加
                itemObj.CustomInfo = customInfo;
                //清除状态缓存
                if (context.SaveChanges() == 1)
                    MyCache.Remove(ListCacheKey);
                // The cache is cleared only when exactly one row was saved, yet code 1 is returned
                // whatever count the save reports.
                return new ReturnInfo(1, string.Empty);
            }
            catch (DbUpdateException ex)
            {
                // Only DbUpdateException becomes a -1 result. Any other exception reaches the
                // caller.
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// 保存自定义返修状态信息
        /// </summary>
        /// <param name="parentStateId">父状态</param>
        /// <param name="stateIds">子状态</param>
        public static ReturnInfo AddCustomState(int parentStateId, List<int> stateIds)
        {
            // No try block here, so database errors propagate to the caller.
            ServiceDBEntities context = DbContextHelper.InsDbContext;
            //返修状态列表信息
            var items = context.TRepairState.Where(c => c.StateId != parentStateId && stateIds.Contains(c.StateId)).ToList();
            // The target states come from stateIds, minus the parent itself, so no link to itself
            // is created. Ids with no row are ignored, and duplicate ids give one row each.
            foreach (TRepairState detail in items)
            {
                //返修状态指定关系
                var subItem = context.TRepairStateCustom.Where(c => c.CurrentStateId == parentStateId && c.NextStateId == detail.StateId).FirstOrDefault();
                // Existing links are left as they are, so repeating a call with the same ids adds
                // nothing.
                if (subItem == null)
                {
                    subItem = context.TRepairStateCustom.Create();
                    subItem.CurrentStateId = parentStateId;
                    subItem.NextStateId = detail.StateId;
                    // A new link is never the default. It copies the target's DisplayOrder,
                    // reminds after 24 hours, and ends up Enabled true because the later
                    // assignment replaces the copied value.
                    subItem.IsDefault = false;
                    subItem.DisplayOrder = detail.DisplayOrder;
                    subItem.Enabled = detail.Enabled;
                    subItem.RemindHours = 24;
                    subItem.IsRemind = true;
                    subItem.Enabled = true;
                    context.TRepairStateCustom.Add(subItem);
                }
            }
            // The cache is cleared only if a link was inserted. Code 1 is returned even when
            // nothing changed.
            if (context.SaveChanges() > 0) { MyCache.Remove(ListChildrenCacheKey); }
            return new ReturnInfo(1, string.Empty);
        }

        /// <summary>
        /// 更新自定义返修状态信息
        /// </summary>
        /// <param name="items">返修状态信息队列</param>
        public static ReturnInfo UpdateCustomState(List<VRepairState> items)
        {
            try
            {
                int count = 0;
                ServiceDBEntities context = DbContextHelper.InsDbContext;
                // Saves each item on its own, so a failure part-way leaves the earlier items
                // saved. count counts items processed, not rows changed.
                foreach (VRepairState item in items)
                {
                    //返修状态指定关系信息
                    var record = context.TRepairStateCustom.Where(c => c.CustomStateId == item.CustomStateId).FirstOrDefault();
                    record.Enabled = item.Enabled;
                    record.IsDefault = item.IsDefault;
                    record.IsRemind = item.IsRemind;
                    record.RemindHours = item.RemindHours;
                    record.DisplayOrder = item.DisplayOrder;
                    context.SaveChanges();
                    count++;
                }
                // Reached only when every item succeeded. An empty list skips the cache clear but
                // still returns 1.
                if (count > 0) { MyCache.Remove(ListChildrenCacheKey); }
                return new ReturnInfo(1, string.Empty);
            }
            catch (Exception ex)
            {
                // Any exception, including a missing record, becomes code -1 carrying the
                // exception message.
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// 依据指定ID删除返修状态与状态关联关系
        /// </summary>
        /// <param name="customStateId">指定ID</param>
        /// <returns>执行结果对象</returns>
        public static ReturnInfo DeleteCustomState(int customStateId)
        {
            ServiceDBEntities context = DbContextHelper.InsDbContext;
            //返修状态指定关系信息
            var record = context.TRepairStateCustom.Where(c => c.CustomStateId == customStateId).FirstOrDefault();
            // A missing link returns -1 with an empty message. A database error during the save
            // propagates, since nothing catches it.
            if (record != null)
            {
                context.TRepairStateCustom.Remove(record);
                // Clears the child cache only when the delete was saved, and then returns 1.
                if (context.SaveChanges() > 0) { MyCache.Remove(ListChildrenCacheKey); }
                return new ReturnInfo(1, string.Empty);
            }
            else
                return new ReturnInfo(-1, string.Empty);
        }
    }
}
