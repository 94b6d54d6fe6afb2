/*
 * Reads module records (menu entries, permission modules, help links and module actions) through
 * the shared database context and exposes them as sorted lists, single lookups and list items.
 * Menu building and help lookups go through GetCacheList, which caches the enabled modules under
 * one key until ClearCache removes it. The other queries go to the database on every call. Help
 * URLs come either from the cached module rows or from a JSON file that WriteHelpJson builds from
 * every module row and GetHelpUrlByJson reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZalbeRio.Data;
using ZalbeRio.Common;
using ZalbeRio.Caching;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 模块管理
    /// </summary>
    public class ModuleManager
    {
        /// <summary>
        /// The single cache key for the enabled module list; GetCacheList fills it and ClearCache
        /// removes it.
        /// </summary>
        private static readonly string Cache_ALL_List = "ModuleList_Cache";

        private static string HelpFileName = "Help.json";

        /// <summary>
        /// Folder under the application startup directory, built with no trailing separator.
        /// </summary>
        private static string FilePath
        {
            get
            {
                return System.Windows.Forms.Application.StartupPath + @"\Help";
            }
        }

        /// <summary>
        /// Joins FilePath, the help file name and a trailing backslash in that order with no
        /// separator added; WriteHelpJson and GetHelpUrlByJson both pass this same value, so the
        /// writer and the reader agree on the location.
        /// </summary>
        private static string PathFileName
        {
            get
            {
                return FilePath + HelpFileName + @"\";
            }
        }


        /// <summary>
        /// Top-level menu entries (Level 0) in ascending DisplayOrder; because they come from the
        /// cache, disabled modules never appear.
        /// </summary>
        public static List<ZalbeRio.Data.TModule> GetMainMenuList()
        {
            return ModuleManager.GetCacheList().Where(e => e.Level == 0).OrderBy(e => e.DisplayOrder).ToList();
        }

        /// <summary>
        /// Child menu entries of one parent: Level above 0, IsMenu set and ParentId equal to the
        /// argument. With the default of -1, only rows whose ParentId is -1 match.
        /// </summary>
        public static List<ZalbeRio.Data.TModule> GetMainSubMenuList(int parentId = -1)
        {
            return ModuleManager.GetCacheList().Where(e => e.Level > 0 && e.IsMenu == true && e.ParentId == parentId).OrderBy(e => e.DisplayOrder).ToList();
        }


        /// <summary>
        /// Queries the database directly rather than the cache, keeping only enabled, non-top-level
        /// modules that are flagged for authorization.
        /// </summary>
        public static List<ZalbeRio.Data.TModule> GetAuthorityModuleList()
        {
            var QSEntity = DbContextHelper.InsDbContext.TModule;
            return QSEntity.Where(e => e.Enabled == true && e.Level > 0 && e.IsAuthority == true).OrderBy(e => e.AuthorityTitle).OrderBy(e => e.DisplayOrder).ToList();
        }

        /// <summary>
        /// Returns the cached list when one is present; a cached object of another type makes the
        /// as-cast yield null. Otherwise it loads the enabled modules in ascending DisplayOrder and
        /// caches them. An empty result is still a non-null list, so it stays cached and the
        /// database is not queried again until ClearCache runs.
        /// </summary>
        public static List<ZalbeRio.Data.TModule> GetCacheList()
        {
            object objCache = MyCache.Get(Cache_ALL_List);
            if (objCache != null)
                return objCache as List<ZalbeRio.Data.TModule>;

            var QSEntity = DbContextHelper.InsDbContext.TModule;
            var result = QSEntity.Where(e => e.Enabled == true).OrderBy(e => e.DisplayOrder).ToList();
            MyCache.Add(Cache_ALL_List, result);
            return result;
        }


        /// <summary>
        /// 清除模块缓存（重新登录后重新读取）
        /// </summary>
        public static void ClearCache()
        {
            // After removal, the next GetCacheList call reloads from the database.
            MyCache.Remove(Cache_ALL_List);
        }

        /// <summary>
        /// 获取帮助文档地址URL
        /// </summary>
        public static string GetHelpUrl(string moduleId)
        {
            // Searches the cached enabled modules, so an id that is disabled or missing returns an
            // empty string, the same as a module with no help URL.
            ZalbeRio.Data.TModule oModel = null;
            oModel = GetCacheList().Where(e => e.ModuleId == moduleId).FirstOrDefault();


            if (oModel == null)
            {
                return string.Empty;
            }

            if (StrExt.HasValue(oModel.HelpUrl))
            {
                return oModel.HelpUrl;
            }

            return string.Empty;
        }



        /// <summary>
        /// 生成帮助
        /// </summary>
        public static void WriteHelpJson()
        {
            // Takes every module row, including disabled ones, in descending DisplayOrder, and
            // turns each into one setting keyed by ModuleId with HelpUrl as its value.
            var oList = GetAllList();
            var oCacheSettingList = new List<CacheSettingItem>();
            foreach (var oModel in oList)
            {
                var oSettingModel = CacheJsonManager.CreateSetting(oModel.ModuleId, oModel.HelpUrl, "");
                oCacheSettingList.Add(oSettingModel);
            }
            //生成
            CacheJsonManager.Update(PathFileName, oCacheSettingList);
        }

        /// <summary>
        /// 获取帮助文档地址URL
        /// </summary>     
        public static string GetHelpUrlByJson(string moduleId)
        {
            // Reads the JSON file written by WriteHelpJson instead of the database, so it reflects
            // module rows only as of the last WriteHelpJson call.
            return CacheJsonManager.Get(PathFileName, HelpFileName, moduleId);
        }



        /// <summary>
        /// Returns every module with no Enabled filter, in descending DisplayOrder.
        /// </summary>
        public static List<ZalbeRio.Data.TModule> GetAllList()
        {
            var QSEntity = DbContextHelper.InsDbContext.TModule;
            var result = QSEntity.OrderByDescending(e => e.DisplayOrder).ToList();
            return result;
        }


        /// <summary>
        /// A null enabled skips the filter and returns all modules; true or false keeps only rows
        /// with that Enabled value. Results are in descending DisplayOrder.
        /// </summary>
        public static List<ZalbeRio.Data.TModule> GetList(bool? enabled = true)
        {
            var QSEntity = DbContextHelper.InsDbContext.TModule;
            var result = QSEntity.Where(e => enabled.HasValue == false || e.Enabled == enabled).OrderByDescending(e => e.DisplayOrder).ToList();
            return result;
        }

        /// <summary>
        /// Keeps modules of the given type whose MId is above 0, applies the same nullable enabled
        /// rule as GetList, and projects each to a list item with ModuleId as Code and Title as
        /// Name, in ascending DisplayOrder.
        /// </summary>
        public static List<MyListItem> GetListItemList(ModuleType moduleType, bool? enabled = true)
        {
            var QSEntity = DbContextHelper.InsDbContext.TModule;
            var result = QSEntity.Where(e => e.ModuleType == (int)moduleType && e.MId > 0 && (enabled.HasValue == false || e.Enabled == enabled)).OrderBy(e => e.DisplayOrder).Select(e => new ZalbeRio.Common.MyListItem()
            {
                Code = e.ModuleId,
                Name = e.Title
            }).ToList();
            return result;
        }

        /// <summary>
        /// Same projection as GetListItemList but over all module types, in descending
        /// DisplayOrder.
        /// </summary>
        public static List<MyListItem> GetAllListItem(bool? enabled = true)
        {
            var QSEntity = DbContextHelper.InsDbContext.TModule;
            var result = QSEntity.Where(e => (enabled.HasValue == false || e.Enabled == enabled)).OrderByDescending(e => e.DisplayOrder).Select(e => new ZalbeRio.Common.MyListItem()
            {
                Code = e.ModuleId,
                Name = e.Title
            }).ToList();
            return result;
        }


        /// <summary>
        /// Returns null when no module has the given id.
        /// </summary>
        public static ZalbeRio.Data.TModule Get(string moduleId)
        {
            var QSEntity = DbContextHelper.InsDbContext;
            var result = QSEntity.TModule.Where(e => e.ModuleId == moduleId).FirstOrDefault();
            return result;
        }

        public static ZalbeRio.Data.TModule GetByControlName(string btnName)
        {
            var QSEntity = DbContextHelper.InsDbContext;
            // Removes every occurrence of "btn", not only a leading one, so "btnOrder" looks up
            // "Order". A null btnName throws here before any query runs.
            string btn = btnName.Replace("btn", string.Empty);
            var result = QSEntity.TModule.Where(e => e.ModuleId == btn).FirstOrDefault();
            return result;
        }




        /// <summary>
        /// Counts the matching rows and reports whether there is at least one.
        /// </summary>
        public static bool ExistsModuleId(string moduleId)
        {
            var QSEntity = DbContextHelper.InsDbContext;
            int result = QSEntity.TModule.Where(e => e.ModuleId == moduleId).Count();
            if (result > 0) return true;
            return false;
        }


        #region 系统首页中心区


        /// <summary>
        /// With the error flag set to true, any call to this method fails compilation. The method
        /// builds a fresh list on each call: every group header names WCenterItem.All as its
        /// parent, and the entries after it name that header as their parent.
        /// </summary>
        [Obsolete("过时了", true)]
        /// <summary>
        /// 获取主页中心区功能项
        /// </summary>
        public static List<QSItem> GetCenterItems()
        {
            return new List<QSItem>()
            {   
                new QSItem(FormType.CustomerOrderQueryListFrm, WCenterItem.当前任务, WCenterItem.All, null,  null, true, true),
                new QSItem(FormType.CustomerOrderQueryListFrm, WCenterItem.进度查询, WCenterItem.当前任务, null,  0, true, false),
                new QSItem(FormType.CustomerOrderQueryListFrm, WCenterItem.未送修, WCenterItem.当前任务, null,  0, false,true),
                new QSItem(FormType.CustomerOrderQueryListFrm, WCenterItem.未返回, WCenterItem.当前任务, null,  0, false,true),
                new QSItem(FormType.CustomerOrderQueryListFrm, WCenterItem.未取回, WCenterItem.当前任务, null,  0, false,true),
                new QSItem(FormType.CustomerOrderQueryListFrm, WCenterItem.到时提醒, WCenterItem.当前任务, null,  0, false,true),

                new QSItem(FormType.CustomerReturnOrderListFrm, WCenterItem.客户返修, WCenterItem.All, null,   null, false, false),
                new QSItem(FormType.CustomerReturnOrderListFrm, WCenterItem.全部返修单, WCenterItem.客户返修, null),
                new QSItem(FormType.CustomerReturnOrderListFrm, WCenterItem.返修废单, WCenterItem.客户返修, null),

                new QSItem(FormType.SendSupplierOrderListFrm, WCenterItem.送修厂商, WCenterItem.All, null,   null, false, false),
                new QSItem(FormType.SendSupplierOrderListFrm, WCenterItem.全部送修单, WCenterItem.送修厂商, null),
                new QSItem(FormType.SendSupplierOrderListFrm, WCenterItem.送修废单, WCenterItem.送修厂商, null),

                new QSItem(FormType.SupplierReturnOrderListFrm, WCenterItem.厂商返回, WCenterItem.All, null,   null, false, false),
                new QSItem(FormType.SupplierReturnOrderListFrm, WCenterItem.全部返回单, WCenterItem.厂商返回, null),
                new QSItem(FormType.SupplierReturnOrderListFrm, WCenterItem.常规返回, WCenterItem.厂商返回, null),
                new QSItem(FormType.SupplierReturnOrderListFrm, WCenterItem.厂商退货, WCenterItem.厂商返回, null),
                new QSItem(FormType.ChangedListFrm, WCenterItem.厂商换货, WCenterItem.厂商返回, null),
                new QSItem(FormType.SupplierReturnOrderListFrm, WCenterItem.厂商弃货, WCenterItem.厂商返回, null),
                new QSItem(FormType.SupplierReturnOrderListFrm, WCenterItem.返回废单, WCenterItem.厂商返回, null),

                new QSItem(FormType.SendCustomerOrderListFrm, WCenterItem.客户取回, WCenterItem.All, null,   null, false, false),
                new QSItem(FormType.SendCustomerOrderListFrm, WCenterItem.全部取回单, WCenterItem.客户取回, null),
                new QSItem(FormType.SendCustomerOrderListFrm, WCenterItem.常规取回, WCenterItem.客户取回, null),
                new QSItem(FormType.SendCustomerOrderListFrm, WCenterItem.客户退货, WCenterItem.客户取回, null),
                new QSItem(FormType.ChangedListFrm, WCenterItem.客户换货, WCenterItem.客户取回, null),
                new QSItem(FormType.SendCustomerOrderListFrm, WCenterItem.客户弃货, WCenterItem.客户取回, null),
                new QSItem(FormType.SendCustomerOrderListFrm, WCenterItem.取回废单, WCenterItem.客户取回, null),

                new QSItem(FormType.CRKOrderListFrm, WCenterItem.商品入库, WCenterItem.All, null,   null, false, false),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.全部入库单, WCenterItem.商品入库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.换货入库, WCenterItem.商品入库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.退货入库, WCenterItem.商品入库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.备品入库, WCenterItem.商品入库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.期初入库, WCenterItem.商品入库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.盘点入库, WCenterItem.商品入库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.调拔入库, WCenterItem.商品入库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.其他入库, WCenterItem.商品入库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.入库废单, WCenterItem.商品入库, null),


                new QSItem(FormType.CRKOrderListFrm, WCenterItem.商品出库, WCenterItem.All, null, null, false, false),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.全部出库单, WCenterItem.商品出库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.换货出库, WCenterItem.商品出库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.盘点出库, WCenterItem.商品出库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.调拔出库, WCenterItem.商品出库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.销售出货, WCenterItem.商品出库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.废品出库, WCenterItem.商品出库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.其他出库, WCenterItem.商品出库, null),
                new QSItem(FormType.CRKOrderListFrm, WCenterItem.出库废单, WCenterItem.商品出库, null),

            };
        }

        #endregion

        /// <summary>
        /// 所有模块的功能动作（模块、动作名称、图标），角色授权树用
        /// </summary>
        public static List<VModuleAction> GetAllModuleAction()
        {
            // Joins each module-action link to its module and its action, keeping only pairs where
            // both the module and the action are enabled. Rows are ordered by module DisplayOrder,
            // then action DisplayOrder.
            var db = DbContextHelper.InsDbContext;
            var rows = (from ma in db.TModuleAction
                        join m in db.TModule on ma.MId equals m.MId
                        join a in db.TAction on ma.ActionId equals a.ActionId
                        where m.Enabled == true && a.Enabled == true
                        orderby m.DisplayOrder, a.DisplayOrder
                        select new { ma.ModuleActionId, m.ModuleId, m.Title, m.ParentId, a }).ToList();
            // ToList above has already run the query, so this projection into VModuleAction runs
            // in memory. ModuleActionId, ModuleId, Title and ParentId come from the link and
            // module rows, and the remaining fields are copied from the action entity.
            return rows.Select(e => new VModuleAction
            {
                ModuleActionId = e.ModuleActionId,
                ModuleId = e.ModuleId,
                ModuleName = e.Title,
                ParentId = e.ParentId,
                ActionId = e.a.ActionId,
                ActionName = e.a.ActionName,
                Remark = e.a.Remark,
                DisplayOrder = e.a.DisplayOrder,
                Enabled = e.a.Enabled,
                Image = e.a.Image
            }).ToList();
        }
    }
}
