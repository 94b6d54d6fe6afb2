/*
 * Reads and updates per-module grid column settings stored in the TGrid table, and can mirror them
 * in one JSON file per module under a GridProperty folder beside the application. Reads go through
 * the shared ToTable projection into VGrid, are filtered by module and optional flags, and are
 * ordered by ColIndex. The settings path then converts the rows to DBGrid and adds an alignment
 * label. Writes use the context returned by DbContextHelper.InsDbContext, and the cache variants
 * then patch the module's JSON file when one exists. Two static flags decide whether reads consult
 * the JSON file and whether updates touch the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Caching;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 列属性管理
    /// </summary>
    public class GridManager : BaseManager
    {
        /// <summary>
        /// While this is false, GetListByCache and GetGridSettingByCache take their database-only
        /// branches, but UpdateCache and UpdateWidthCache still read and rewrite the JSON file
        /// whatever its value.
        /// </summary>
        static readonly bool IsEnabledCache = false;//是否启用缓存--取消，NOSQL 带来的坏处远大于好处
        /// <summary>
        /// This flag is not readonly; when false, UpdateCache and UpdateWidthCache skip the
        /// database step and their result depends only on the cache file.
        /// </summary>
        static bool IsUpdateDatabase = true;//是否同步修改数据库，否则仅修改内存中的缓存

        /// <summary>
        /// The {0} placeholder takes the module id, so module "M1" gives
        /// "ZalbeRio_BLL_GridManager_M1", which is passed as the name argument of
        /// JsonGridCacheHelper.ReadJson.
        /// </summary>
        static readonly string CacheName = "ZalbeRio_BLL_GridManager_{0}";

        /// <summary>
        /// This folder holds every module's JSON cache file, and ClearCache removes it as a whole.
        /// </summary>
        static string FilePath => $@"{System.Windows.Forms.Application.StartupPath}\GridProperty";

        /// <summary>
        /// Module "M1" maps to the FilePath folder followed by "/M1.json".
        /// </summary>
        static string GetPathFileName(object moduleId) => string.Format("{0}/{1}.json", FilePath, moduleId);

        /// <summary>
        /// 返回列表
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <returns></returns>
        public static List<VGrid> GetListByCache(string moduleId)
        {
            List<VGrid> list = new List<VGrid>();
            // With the cache on, the JSON file is tried first and refilled from the database only
            // when ReadJson returns null. Both branches load columns with GetList(moduleId, null,
            // null), so no stop or helper filter applies.
            if (IsEnabledCache == true)//启用缓存
            {
                string name = string.Format(CacheName, moduleId);
                string path = GetPathFileName(moduleId);

                list = JsonGridCacheHelper.ReadJson(path, name);
                if (list == null)
                {
                    list = GetList(moduleId, null, null);
                    JsonGridCacheHelper.WriteJson(path, list);
                }
                JsonGridCacheHelper.WriteJson(path, list);
            }
            else
            {
                // Passing null for both flags turns off both filters, so stopped columns and
                // helper columns are included, unlike GetList's default of stoped false.
                list = GetList(moduleId, null, null);
            }

            return list;
        }

        /// <summary>
        /// This projection is shared by the read methods. It stays a deferred query until the
        /// caller adds Where/OrderBy and calls ToList, so filtering and ordering run in the
        /// database. Title shows CustomTitle unless CustomTitle equals an empty string, in which
        /// case the stored Title is used.
        /// </summary>
        static IQueryable<VGrid> ToTable => DbContextHelper.InsDbContext.TGrid.Select(item => new VGrid
        {
            GridId = item.GridId,
            ModuleId = item.ModuleId,
            ColIndex = item.ColIndex,
            IsAllSetting = item.IsAllSetting,
            Title = item.CustomTitle == "" ? item.Title : item.CustomTitle,
            CustomTitle = item.CustomTitle,
            FieldsName = item.FieldsName,
            AliasesFieldsName = item.AliasesFieldsName,
            ColWidth = item.ColWidth,
            DefaultColWidth = item.DefaultColWidth,
            ColumnHeaderHAlignment = item.ColumnHeaderHAlignment,
            ColumnCellHAlignment = item.ColumnCellHAlignment,

            ColFormat = item.ColFormat,
            ColVisible = item.ColVisible,
            ColAllowEdit = item.ColAllowEdit,

            Readonly = item.Readonly,
            IsHelp = item.IsHelp,
            HelpType = item.HelpType,

            AllowEmpty = item.AllowEmpty,
            EmptyMessage = item.EmptyMessage,

            Stoped = item.Stoped,
            Frozen = item.Frozen,
            ColDataType = item.ColDataType,

            AllowShowSumRow = item.AllowShowSumRow,


            ColSortMode = item.ColSortMode,
            AllowSort = item.AllowSort,

            Editable = item.Editable,

            MultiSelect = item.MultiSelect,
            MultiSelectMode = item.MultiSelectMode,
            EditorShowMode = item.EditorShowMode,
            EditingMode = item.EditingMode,
            SumTitle = item.SumTitle,

        });
        /// <summary>
        /// 获取列设置
        /// </summary>
        /// <param name="gridId"></param>
        /// <returns></returns>
        public static TGrid Get(int gridId)
        {
            // Returns the entity tracked by the shared context, or null when no row has that id.
            return DbContextHelper.InsDbContext.TGrid.Where(item => item.GridId == gridId).FirstOrDefault();
        }



        /// <summary>
        /// 获取所有的列(VGrid)
        /// </summary>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        public static List<VGrid> GetAllList(string moduleId)
        {
            // No Stoped or IsHelp filter is applied, so every column of the module is returned in
            // ColIndex order.
            return ToTable.Where(item => item.ModuleId == moduleId).OrderBy(item => item.ColIndex).ToList();
        }


        /// <summary>
        /// 获取已启用的列列表
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <param name="stoped">启/停用状态.为null则不判断该条件</param>
        /// <param name="isHelp">是否已启助手.为null则不判断该条件</param>
        /// <returns></returns>
        public static List<VGrid> GetList(string moduleId, bool? stoped = false, bool? isHelp = null)
        {

            // Each optional flag adds a Where only when it has a value. For example, GetList("M1")
            // keeps only columns with Stoped false, while GetList("M1", null, null) keeps all
            // columns of M1.
            var list = ToTable.Where(item => item.ModuleId == moduleId);
            if (stoped != null)
            {
                list = list.Where(item => item.Stoped == stoped.Value);
            }

            if (isHelp != null)
            {
                list = list.Where(item => item.IsHelp == isHelp.Value);
            }

            return list.OrderBy(item => item.ColIndex).ToList();


        }
        /// <summary>
        /// 获取列的设置
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <returns></returns>
        [Obsolete("过时,请使用 GetGridSettingByCache", true)]
        public static List<DBGrid> GetGridSetting(string moduleId)
        {
            // The Obsolete attribute is marked as an error, so any call to this method fails to
            // compile and callers must use GetGridSettingByCache.
            return DbContextHelper.InsDbContext.TGrid.Where(item => item.ModuleId == moduleId && item.Stoped == false).OrderBy(item => item.ColIndex).Select(item => new DBGrid
            {
                GridId = item.GridId,
                ColIndex = item.ColIndex,
                Title = item.Title,
                ColVisible = item.ColVisible,
                ColWidth = item.ColWidth,
                DefaultColWidth = item.DefaultColWidth,
                Frozen = item.Frozen,
                Realonly = item.Readonly,
                ColumnCellHAlignment = item.ColumnCellHAlignment,
                FieldsName = item.FieldsName
            }).ToList();
        }


        /// <summary>
        /// 获取列的设置(根据缓存）
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <param name="restoreData">是否恢复为初始值</param>
        /// <returns></returns>
        public static List<DBGrid> GetGridSettingByCache(string moduleId, bool restoreData = false)
        {
            List<VGrid> items = new List<VGrid>();

            if (IsEnabledCache)
            {

                #region 修改缓存
                //本地缓存文件
                string path = GetPathFileName(moduleId);
                string name = string.Format(CacheName, moduleId);
                // The stored file is used unless restoreData is set. A reload request or a missing
                // file rebuilds the file from all of the module's columns.
                if (!restoreData && System.IO.File.Exists(path))
                {
                    // Stopped columns are dropped as soon as the file is read, so a file holding
                    // only stopped columns also triggers a refill from the database.
                    items = JsonGridCacheHelper.ReadJson(path, name).Where(e => e.Stoped == false).ToList();
                    if (items == null || items.Count == 0)
                    {
                        items = GetList(moduleId, null, null);
                        JsonGridCacheHelper.WriteJson(path, items);
                    }
                }
                else
                {
                    items = GetList(moduleId, null, null);
                    JsonGridCacheHelper.WriteJson(path, items);
                }

                // Whichever source was used, stopped columns are removed and the list is reordered
                // by ColIndex before conversion.
                items = items.Where(e => e.Stoped == false).OrderBy(e => e.ColIndex).ToList();

                #endregion


            }
            else//直接从数据库，不走缓存了。
            {
                // This branch also drops columns flagged IsAllSetting, which the cache branch
                // keeps.
                items = GetList(moduleId, null, null).Where(e => !e.IsAllSetting && e.Stoped == false).OrderBy(e => e.ColIndex).ToList();
                if (restoreData)//恢复为初始值：按建立的顺序，默认宽度，默认宽度为0的列不显示
                {
                    // Restoring orders the columns by GridId and sets each width to
                    // DefaultColWidth. A column with DefaultColWidth 0 ends with width 0 and
                    // ColVisible false, while one with 80 gets width 80 and stays visible. These
                    // changes touch only the returned copies; nothing is saved.
                    items = items.OrderBy(e => e.GridId).ToList();
                    items.ForEach(e => { e.ColWidth = e.DefaultColWidth; e.ColVisible = e.DefaultColWidth > 0; });
                }
            }

            return ToDBGrid(items);


        }

        /// <summary>
        /// Copies ten fields from each VGrid into a new DBGrid, mapping Readonly to DBGrid's
        /// Realonly, and derives ColAlignmentName. Input order is kept.
        /// </summary>
        static List<DBGrid> ToDBGrid(List<VGrid> items)
        {
            List<DBGrid> list = new List<DBGrid>();
            foreach (var item in items)
            {
                DBGrid dtmp = new DBGrid();
                dtmp.GridId = item.GridId;
                dtmp.ColIndex = item.ColIndex;
                dtmp.Title = item.Title;
                dtmp.ColVisible = item.ColVisible;
                dtmp.ColWidth = item.ColWidth;
                dtmp.DefaultColWidth = item.DefaultColWidth;
                dtmp.Frozen = item.Frozen;
                dtmp.Realonly = item.Readonly;
                dtmp.ColumnCellHAlignment = item.ColumnCellHAlignment;
                dtmp.FieldsName = item.FieldsName;

                // Value 2 gets the centred label and 3 the right-aligned label; any other value,
                // such as 0 or 1, gets the left-aligned label.
                switch (dtmp.ColumnCellHAlignment)
                {
                    case 2:
                        dtmp.ColAlignmentName = "居中";
                        break;
                    case 3:
                        dtmp.ColAlignmentName = "居右";
                        break;
                    default:
                        dtmp.ColAlignmentName = "居左";
                        break;
                }

                list.Add(dtmp);
            }

            return list;
        }

        /// <summary>
        /// 修改列列表（修改数据库）
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static int Update(List<DBGrid> items)
        {
            try
            {
                // Only ColIndex, ColWidth, ColVisible, Frozen and ColumnCellHAlignment are written
                // back. The Title, Realonly and FieldsName values in the DBGrid items are ignored.
                ServiceDBEntities context = DbContextHelper.InsDbContext;

                int s = 0;
                foreach (var item in items)
                {
                    TGrid itmp = context.TGrid.Where(p => p.GridId == item.GridId).FirstOrDefault();
                    if (itmp != null)
                    {
                        itmp.ColIndex = item.ColIndex;
                        itmp.ColWidth = item.ColWidth;
                        itmp.ColVisible = item.ColVisible;
                        itmp.Frozen = item.Frozen;
                        itmp.ColumnCellHAlignment = item.ColumnCellHAlignment;

                    }
                    // SaveChanges runs once per item, so s counts the rows actually saved. Items
                    // with an unknown GridId or unchanged values add 0. If an exception occurs
                    // partway, items already saved stay saved and the method returns -1.
                    s += context.SaveChanges();
                }
                return s;
            }
            catch
            {
                // Any exception becomes -1 instead of being thrown, so callers can tell a failure
                // apart from a count of 0.
                return -1;
            }
        }


        /// <summary>
        /// 修改列列表 修改缓存
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static ReturnInfo UpdateCache(List<DBGrid> items, string moduleId)
        {
            #region 修改数据库
            // This stays null when database updates are turned off.
            int? dbResult = null;
            if (IsUpdateDatabase)
            {
                dbResult = Update(items);
            }
            #endregion

            #region 修改缓存
            string path = GetPathFileName(moduleId);//本地缓存文件
            string name = string.Format(CacheName, moduleId);

            var readItem = JsonGridCacheHelper.ReadJson(path, name);
            // This is a lifted comparison: when dbResult is null, null >= 0 is false. So a missing
            // cache file returns -1 if the database step was skipped, and 1 if Update returned 0
            // or more.
            if (readItem == null || readItem.Count == 0) return new ReturnInfo(dbResult >= 0 ? 1 : -1);
            // Cache entries are matched to incoming items by GridId. Entries without a match keep
            // their stored values, and incoming items missing from the file are not added.
            foreach (var gItem in readItem)
            {
                //筛选修改的
                var gridItem = items.Where(e => e.GridId == gItem.GridId).FirstOrDefault();
                if (gridItem != null)
                {
                    gItem.ColIndex = gridItem.ColIndex;
                    gItem.ColWidth = gridItem.ColWidth;
                    gItem.ColVisible = gridItem.ColVisible;
                    gItem.Frozen = gridItem.Frozen;
                    gItem.ColumnCellHAlignment = gridItem.ColumnCellHAlignment;
                }

            }
            JsonGridCacheHelper.WriteJson(path, readItem);
            #endregion

            // Here a null dbResult makes < 0 false, so the result is 1 when the database step was
            // skipped. For example, Update returning -1 gives -1, and returning 3 gives 1.
            return new ReturnInfo(dbResult < 0 ? -1 : 1);
        }

        /// <summary>
        /// 修改列的宽度(修改数据库)
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <param name="columnName">列名</param>
        /// <param name="width">宽度\</param>
        /// <returns></returns>
        public static ReturnInfo UpdateWidth(string moduleId, string columnName, int width)
        {

            // A blank module id, or a width of 0 or less, is rejected before the database is
            // touched.
            if (string.IsNullOrWhiteSpace(moduleId) || width <= 0) return new ReturnInfo(-1);

            ReturnInfo result;

            try
            {
                ServiceDBEntities context = DbContextHelper.InsDbContext;
                // The match uses FieldsName only; UpdateWidthCache also accepts AliasesFieldsName
                // for cache entries. When several rows match, only the first one changes.
                TGrid dbItem = context.TGrid.Where(item => item.ModuleId == moduleId && item.FieldsName == columnName).FirstOrDefault();
                if (dbItem == null)
                {
                    result = new ReturnInfo(-1);
                }
                else
                {
                    dbItem.ColWidth = width;
                    context.SaveChanges();
                    result = new ReturnInfo(1);
                }
            }
            catch (Exception ex)
            {
                // The exception message is returned to the caller rather than thrown.
                result = new ReturnInfo(-1, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 修改列的宽度(修改数据库和缓存)
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <param name="columnName">列名</param>
        /// <param name="width">宽度\</param>
        /// <returns></returns>
        public static ReturnInfo UpdateWidthCache(string moduleId, string columnName, int width)
        {
            ReturnInfo dbResult = null;
            // If the database step ran, its result becomes the method's return value. The cache
            // update's own outcome shows only when this step was skipped.
            if (IsUpdateDatabase) dbResult = UpdateWidth(moduleId, columnName, width);

            // When database updates are off, this is the only input check.
            if (string.IsNullOrWhiteSpace(moduleId) || width <= 0) return new ReturnInfo(-1);

            try
            {
                ServiceDBEntities context = DbContextHelper.InsDbContext;

                #region 修改缓存
                string path = GetPathFileName(moduleId);//本地缓存文件
                string name = string.Format(CacheName, moduleId);
                var readItem = JsonGridCacheHelper.ReadJson(path, name);
                // Without cache entries, the database result is returned, or -1 if the database
                // step did not run.
                if (readItem == null || readItem.Count == 0) return dbResult ?? new ReturnInfo(-1);
                foreach (var gItem in readItem)
                {
                    //筛选修改的
                    if (gItem.FieldsName != columnName && gItem.AliasesFieldsName != columnName) continue;

                    gItem.ColWidth = width;

                }
                JsonGridCacheHelper.WriteJson(path, readItem);
                #endregion


                context.SaveChanges();
                // dbResult takes priority when present, so a failed database update returns -1
                // even though the cache file has already been rewritten.
                return dbResult ?? new ReturnInfo(1);

            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// Returns the GridId of the first column in the module with that field name, or 0 when
        /// none matches.
        /// </summary>
        static int GetGrid(object moduleId, object columnName)
        {
            var item = DbContextHelper.InsDbContext.TGrid.Where(p => p.ModuleId == (string)moduleId && p.FieldsName == (string)columnName).FirstOrDefault();
            return item == null ? 0 : item.GridId;
        }


        #region 助手（补全）

        /// <summary>
        /// 助手数据源
        /// </summary>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        public static List<DBHelperItem> GetHelperDataList(string moduleId)
        {
            var context = DbContextHelper.InsDbContext;
            var model = ModuleManager.Get(moduleId);
            // An unknown module, or one whose DataSQL fails HasValue, yields an empty list rather
            // than null.
            if (model == null || !model.DataSQL.HasValue()) return new List<DBHelperItem>();
            // The module's DataSQL runs as raw SQL mapped to DBHelperItem and is ordered by Name
            // descending. The first ToList runs the query once, and then each item's PingYin is
            // filled from its Name by PinYinTWHelper.GetChinSpell.
            return context.Database.SqlQuery<DBHelperItem>(model.DataSQL).OrderByDescending(e => e.Name).ToList().Select(e =>
                                                                                                         {
                                                                                                             e.PingYin = PinYinTWHelper.GetChinSpell(e.Name);
                                                                                                             return e;
                                                                                                         }).ToList();
        }

        /// <summary>
        /// 助手数据树形
        /// </summary>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        public static List<MyListItem> GetHelperDataTreeList(string moduleId)
        {
            // Returns a flat list of the module's category rows. ParentId is carried along so the
            // caller can assemble the tree.
            return DbContextHelper.InsDbContext.TBaseCategoryInfo.Where(e => e.ModuleId == moduleId).Select(e => new MyListItem
            {
                Value = e.CategoryId,
                Name = e.CategoryName,
                ParentId = e.ParentId,
            }).ToList();
        }
        #endregion

       

        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="gridId">列ID</param>
        /// <returns></returns>
        public static int Delete(int gridId)
        {
            // Returns the number of rows deleted, which is 0 for an unknown id. The JSON cache
            // file is not touched.
            return DbContextHelper.InsDbContext.Database.ExecuteSqlCommand("delete from TGrid where GridiD=" + gridId);
        }

        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="gridIds">列ID</param>
        /// <returns></returns>
        public static int Delete(List<int> gridIds)
        {
            // Utils.ConvertListToString with "," as separator builds the text placed inside the IN
            // list. As with the single delete, cache files are left as they are.
            string ids = Utils.ConvertListToString(gridIds, ",");
            var sql = string.Format(@"delete from TGrid where GridiD in ({0})", ids);

            return DbContextHelper.InsDbContext.Database.ExecuteSqlCommand(sql);
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public static void ClearCache()
        {
            // Removes every module's JSON file at once, so later cache reads find no file for any
            // module.
            FileHelper.DeleteFolder(FilePath, true);
        }

        /// <summary>
        /// 是否存在列
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <param name="fieldName">数据列名</param>
        /// <returns></returns>
        public static bool IsHasFieldName(string moduleId, string fieldName)
        {
            // Runs a count query and returns true when at least one column of the module has that
            // field name.
            return DbContextHelper.InsDbContext.TGrid.Where(e => e.ModuleId == moduleId && e.FieldsName == fieldName).Count() > 0;
        }
    }

}
