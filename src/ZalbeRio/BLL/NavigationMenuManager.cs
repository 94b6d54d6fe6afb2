/*
 * Reads navigation menu entries, joins them with the current shop's counter rows for a task list,
 * caches that list, and recomputes the stored counters. GetTaskDataList left-joins each menu entry
 * to a TDataUpdate row whose Code equals the entry's ModuleId, then turns the stored text value
 * into a numeric Count. GetNavListByCache keeps that list under one fixed cache key. UpdateCount
 * writes fresh counts into the same TDataUpdate rows, first for each enabled counting entry, then
 * by summing child values into top-level entries. UpdateCount does not touch the cache, so callers
 * pass getCache false to read new counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ZalbeRio.Data;
using ZalbeRio.Common;
using ZalbeRio.Caching;

namespace ZalbeRio.BLL
{
    public class NavigationMenuManager : BaseManager
    {

        private static readonly string CacheKey_NavigationMenu = "CacheKey_NavigationMenu";

        public static IQueryable<TNavigationMenu> ToTable
        {
            get
            {
                return DbContextHelper.InsDbContext.TNavigationMenu.AsQueryable();
            }
        }
        /// <summary>
        /// 取得列表
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public static List<TNavigationMenu> GetList(bool? enabled = null)
        {
            // A null enabled keeps every row, while true or false keeps only matching rows;
            // results are sorted by DisplayOrder ascending.
            return ToTable
                .Where(e => !enabled.HasValue || e.Enabled == (bool)enabled)
                .OrderBy(e => e.DisplayOrder)
                .ToList();
        }
        /// <summary>
        /// 取得任务列表
        /// </summary>
        /// <returns></returns>
        public static List<MyTreeItem> GetTaskDataList()
        {
            int shopId = UserManager.CurrentShopId;
            var ctx = DbContextHelper.InsDbContext;
            // The left join keeps menu entries that have no counter row for this shop. The first
            // ToList runs the query, and the second Select runs in memory, converting CountKey
            // with ToInt and 0 as the fallback.
            return (from nav in ctx.TNavigationMenu
                    join ud in ctx.TDataUpdate.Where(u => u.ShopId == shopId) on nav.ModuleId equals ud.Code into uds
                    from ud in uds.DefaultIfEmpty()
                    orderby nav.DisplayOrder
                    select new MyTreeItem()
                    {
                        // Raw text value of the counter, null when no row joined.
                        CountKey = ud.Value,
                        DisplayOrder = nav.DisplayOrder,
                        Enabled = nav.Enabled,
                        ImageKey = nav.Image,
                        ItemId = nav.Id,
                        ItemName = nav.Title,
                        ModuleId = nav.ModuleId,
                        ParentId = nav.ParentId,
                        SelectImageKey = nav.SelectedImage,
                    }).ToList()
                    .Select(d => new MyTreeItem()
                    {
                        Count = d.CountKey.ToInt(0),
                        DisplayOrder = d.DisplayOrder,
                        Enabled = d.Enabled,
                        ImageKey = d.ImageKey,
                        ItemId = d.ItemId,
                        ItemName = d.ItemName,
                        ModuleId = d.ModuleId,
                        ParentId = d.ParentId,
                        SelectImageKey = d.SelectImageKey,
                    })
                    .ToList();
        }
        /// <summary>
        /// 取得导航栏任务列表（getCache 为真时先取缓存）
        /// </summary>
        /// <param name="getCache">是否使用缓存</param>
        /// <returns></returns>
        public static List<MyTreeItem> GetNavListByCache(bool getCache)
        {
            // With getCache false the cache is skipped for reading but still overwritten with the
            // fresh list below.
            if (getCache)
            {
                var data = MyCache.Get(CacheKey_NavigationMenu) as List<MyTreeItem>;
                // A missing entry, or one that is not a List<MyTreeItem>, gives null through 'as'
                // and falls through to a database read.
                if (data != null)
                {
                    return data;
                }
            }
            List<MyTreeItem> list = GetTaskDataList();
            // The key holds no shop id, so the cache holds the list built for whichever shop was
            // current at the last store.
            MyCache.Add(CacheKey_NavigationMenu, list);
            return list;
        }
        /// <summary>
        /// 更新任务数量
        /// </summary>
        public static bool UpdateCount()
        {
            // rtn turns true once any first-pass save changes a row; the second pass never changes
            // it, and an exception returns the value reached so far, with earlier saves kept.
            bool rtn = false;
            try
            {
                int shopId = UserManager.CurrentShopId;
                ServiceDBEntities dbc = DbContextHelper.InsDbContext;
                List<TNavigationMenu> menus = GetList(true).Where(e => e.IsTotal).ToList();
                // c is not reset for each item, so a ModuleId that matches no case is written with
                // the count from the previous item, or 0 for the first.
                int c = 0;
                foreach (var item in menus)
                {
                    if (!item.ModuleId.HasValue())
                    {
                        continue;
                    }
                    TDataUpdate d = null;
                    switch (item.ModuleId)
                    {
                        case "ORD_XS_JRSHDD"://今日新增客户需求订单
                            c = OrderHelperManager.GetSendCustomerCount(shopId);
                            break;
                        case "ORD_XS_JSKDD":
                            c = OrderHelperManager.GetCanSendCustomerCount(shopId);
                            break;
                        case "ORD_XS_JSCWDD":
                            c = OrderHelperManager.GetCanQuoteConfirmedOrderCount(shopId);
                            break;
                        case "ORD_XS_CUSTOMER_QUOTE_CONFIRM":
                            c = OrderHelperManager.GetCustomerQuoteConfirmCount(shopId);
                            break;
                        case "ORD_CG_JRSHDD"://今日新增给供应商维修单
                            c = OrderHelperManager.GetSendSupplierCount(shopId);
                            break;
                        case "ORD_CG_JSKD":
                            c = OrderHelperManager.GetCanSendSupplierCount(shopId);
                            break;
                        case "ORD_BX_JRXZSJXZ"://今日新增维修单
                            // This count is requested without the shop id, unlike the other cases.
                            c = OrderHelperManager.GetNewBXRepairOrderCount();
                            break;
                        case "ORD_BX_JRXZNQR":
                            c = OrderHelperManager.GetNotRepairQuoteCount(shopId); ;
                            break;
                        case "ORD_BX_JRXZKJWX":
                            c = OrderHelperManager.GetRepairQuoteCount(shopId);
                            break;
                        case "ORD_BX_JRXZJZZ":
                            c = OrderHelperManager.GetRepairSelfCount(shopId);
                            break;
                        case "ORD_BX_JSKWX":
                            c = OrderHelperManager.GetCanRepairSelfCount(shopId);
                            break;
                        case "ORD_TH_JSKP":
                            c = OrderHelperManager.GetCanSupplierRetunCount(shopId);
                            break;
                        case "ORD_TH_JRKP":
                            c = OrderHelperManager.GetSupplierReturnCount(shopId);
                            break;
                        case "ORD_TH_JRKD":
                            c = OrderHelperManager.GetCustomerReturnCount(shopId);
                            break;
                    }
                    // The counter row is matched by Code equal to ModuleId and by shop; if none
                    // exists, no row is created and the item is skipped.
                    d = dbc.TDataUpdate.FirstOrDefault(e => e.Code == item.ModuleId && e.ShopId == shopId);
                    if (d == null)
                    {
                        continue;
                    }
                    d.Value = c.ObjToString();
                    d.UpdatedDt = BaseManager.GetServerDateTime();
                    // Each item is saved on its own, so counts already written stay committed if a
                    // later item throws.
                    if (dbc.SaveChanges() > 0)
                    {
                        rtn = true;
                    }
                }
                // This pass runs after all first-pass saves, so parents sum the updated child
                // values; ParentId -1 selects top-level entries.
                menus = GetList(true).Where(e => e.IsTotal && e.ParentId == -1).ToList();
                foreach (var item in menus)
                {
                    if (!item.ModuleId.HasValue())
                    {
                        continue;
                    }
                    //栏目为任务栏目
                    var typeIndex = dbc.TDataUpdate.Join(dbc.TNavigationMenu, ud => ud.Code, nav => nav.Code, (ud, nav) => new
                    {
                        ud,
                        nav,
                    }).Where(e => e.ud.ShopId == shopId && e.nav.ParentId == item.Id)
                    .Select(e => e.ud.Value).ToList();
                    // typeIndex holds the stored values of this entry's direct children, joined on
                    // the menu's Code rather than its ModuleId; i adds them up, for example "3"
                    // and "5" give 8.
                    int i = 0;
                    foreach (var x in typeIndex)
                    {
                        i += x.ToInt(0);
                    }
                    // The parent's own counter row is found by its ModuleId and shop, and is left
                    // alone when missing.
                    var d = dbc.TDataUpdate.FirstOrDefault(e => e.Code == item.ModuleId && e.ShopId == shopId);
                    if (d != null)
                    {
                        d.Value = i.ObjToString();
                        d.UpdatedDt = BaseManager.GetServerDateTime();
                        // This save result does not count toward the returned flag.
                        dbc.SaveChanges();
                    }
                }
            }
            catch (Exception)
            {
                return rtn;
            }
            return rtn;
        }
    }
}
