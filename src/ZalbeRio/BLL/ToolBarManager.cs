/*
 * Reads and rewrites the toolbar buttons assigned to each module. Each button definition in
 * TToolBar is linked to a module by a row in TToolBarFormMapping. ListQuery joins the two tables
 * and is the base for the cached list and the direct database lookups. Update replaces all of a
 * module's mappings for one bar type inside a transaction, while Add and Delete change mapping
 * rows without one. The cache filled by GetListByCache is not touched by Update, Add or Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalbeRio.Common;
using ZalbeRio.Caching;
using ZalbeRio.Data;
using System.Linq.Expressions;
using System.Transactions;

namespace ZalbeRio.BLL
{
   public class ToolBarManager : BaseManager
   {

       #region ToolBar

       /// <summary>
       /// Projects every TToolBar row with fixed placeholder layout values (BarType 1, MId 1, no
       /// parent or group break), so the result lists the button definitions themselves rather than
       /// any module mapping.
       /// </summary>
       public static List<VToolBarList> GetAll()
       {
           return DbContextHelper.InsDbContext.TToolBar.Select(k => new VToolBarList
                 {
                      BarType = 1,
                      ColIndex = 0,
                      Tip = k.Tip,
                      LargeImage = k.LargeImage,
                      Name = k.Name,
                      SmallImage = k.SmallImage,
                      TId = k.TId,
                      MId = 1,
                      ParentId = 0,
                      BeginGroup = false,
                      Title = k.Title,
                      Alignment = 0
                 }).ToList();
       }

       public static IQueryable<VToolBarList> ListQuery
       {
           get
           {
               
               ServiceDBEntities qinEFModel = DbContextHelper.InsDbContext;
               // Inner join on TId, so a mapping whose TId has no TToolBar row is dropped. A
               // mapping's own Title overrides the button's title only when it is neither null nor
               // empty. MId comes from the mapping row and is the key used by Get and Delete.
               return qinEFModel.TToolBarFormMapping.Join(qinEFModel.TToolBar, k => k.TId, l => l.TId, (k, l) => new VToolBarList
               {
                   BarType = k.BarType,
                   ColIndex = k.ColIndex,
                   DTip = k.DTip,
                   LargeImage = l.LargeImage,
                   Name = l.Name,
                   SmallImage = l.SmallImage,
                   TId = l.TId,
                   MId = k.MId,
                   ParentId = k.ParentId,
                   BeginGroup = k.BeginGroup,
                   Tip = l.Tip,
                   Title = k.Title != null && k.Title != "" ? k.Title : l.Title,
                   ModuleId = k.ModuleId,
                   Alignment = k.Alignment
               });

           }
       }

       /// <summary>
       /// 工具栏缓存
       /// </summary>
       public static List<VToolBarList> GetListByCache()
       {

           const string cacheKey = "GetAllToolBar";
           // A cached object that is not a List<VToolBarList> comes back as null from the as cast.
           // An empty list is still a non-null object, so it is cached and reused like any other
           // result.
           object obj = MyCache.Get(cacheKey);
           if (obj != null)
           {
               return obj as List<VToolBarList>;
           }
           List<VToolBarList> list = ListQuery.ToList();
           MyCache.Add(cacheKey, list);
           return list;
       }

       public static void Init()
       {
           // Fills the cache ahead of time by loading the full joined list once.
           GetListByCache();
       }

       public static List<VToolBarList> GetListByCache(string moduleId)
       {
           // Filters the cached list in memory, so it sees only what was cached on the first load.
           return GetListByCache().Where(e => e.ModuleId == moduleId).ToList();
       }

       public static List<VToolBarList> GetList(string moduleId, BarType barType)
       {
           return GetList(moduleId, (int)barType);
       }

       public static List<VToolBarList> GetList(string moduleId, int? barType)
       {
           var qinEFModel = DbContextHelper.InsDbContext;
           // Queries the database directly. A null barType returns every bar type for the module.
           // Results are ordered by ColIndex.
           return ListQuery.Where(k => k.ModuleId == moduleId && (barType == null || k.BarType == barType)).OrderBy(k => k.ColIndex).ToList();
       }

       public static VToolBarList Get(int barId)
       {
           // MId is the mapping row key, so this returns one module placement or null.
           return ListQuery.Where(k => k.MId == barId).FirstOrDefault();
       }

       /// <summary>
       /// 关联模块工具栏
       /// </summary>
       public static ReturnInfo Update(string moduleId, int barType, List<VToolBarList> items)
       {
           ServiceDBEntities qinEFModel = DbContextHelper.InsDbContext;
            using (TransactionScope scope = new TransactionScope())
            {
               try
               {
                   StringBuilder sql = new StringBuilder();
                   sql.Append("Delete  from dbo.TToolBarFormMapping   where ModuleId={0} and BarType={1} ");
                   // Clears the module's existing mappings for this bar type before re-adding
                   // them. The {0} and {1} values are passed as parameters, and a null moduleId is
                   // sent as an empty string.
                   qinEFModel.Database.ExecuteSqlCommand(sql.ToString(), moduleId ?? string.Empty, barType);

                   // Positions are renumbered from the list order (0, 1, 2, ...), so any ColIndex
                   // on the incoming items is ignored.
                   int colIndex = 0;
                   foreach (VToolBarList item in items)
                   {
                       TToolBarFormMapping toolBarFormMapping = qinEFModel.TToolBarFormMapping.Create();
                       toolBarFormMapping.TId = item.TId;
                       // The stored Title comes from AliasTitle, not Title.
                       toolBarFormMapping.Title = item.AliasTitle.ObjToString();
                       toolBarFormMapping.ModuleId = moduleId;
                       toolBarFormMapping.ColIndex = colIndex;
                       toolBarFormMapping.BeginGroup = item.BeginGroup;
                       toolBarFormMapping.BarType = item.BarType;
                       toolBarFormMapping.DTip = item.DTip.ObjToString();
                       toolBarFormMapping.ParentId = item.ParentId;
                       toolBarFormMapping.Alignment = item.Alignment;

                       qinEFModel.TToolBarFormMapping.Add(toolBarFormMapping);
                       colIndex++;
                   }
                   int ret = qinEFModel.SaveChanges();
                   // An empty item list still commits, so the module ends up with no buttons of
                   // this bar type. If nothing was saved from a non-empty list, Complete is not
                   // called and the delete rolls back when the scope is disposed.
                   if (ret > 0 || items.Count == 0)
                   {
                       scope.Complete();
                       return new ReturnInfo(1, ret.ToString());
                   }
                   return new ReturnInfo(-1, "操作失败");
               }
               catch (System.Data.Entity.Validation.DbEntityValidationException ex)
               {
                   // Every failure path returns -1 without calling Complete, so the delete is
                   // rolled back.
                   return new ReturnInfo(-1, ex.GetError());
               }
               catch (System.Data.Entity.Infrastructure.DbUpdateException ex)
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
       /// 添加工具栏
       /// </summary>
       public static ReturnInfo Add(string moduleId, int barType, List<TToolBarFormMapping> items)
       {
           ServiceDBEntities qinEFModel = DbContextHelper.InsDbContext;
           // Only TId is copied from each item, and every other field gets a default. Numbering
           // starts at 0 whatever mappings the module already has. Exceptions from SaveChanges
           // propagate to the caller.
           int colIndex = 0;
           foreach (TToolBarFormMapping item in items)
           {
               TToolBarFormMapping toolBarFormMapping = qinEFModel.TToolBarFormMapping.Create();
               toolBarFormMapping.TId = item.TId;
               toolBarFormMapping.Title = "";
               toolBarFormMapping.ModuleId = moduleId;
               toolBarFormMapping.ColIndex = colIndex;
               toolBarFormMapping.BeginGroup = false;
               toolBarFormMapping.BarType = barType;
               toolBarFormMapping.DTip = string.Empty;
               toolBarFormMapping.ParentId = 0;
               toolBarFormMapping.Alignment = 0;

               qinEFModel.TToolBarFormMapping.Add(toolBarFormMapping);
               colIndex++;
           }
           qinEFModel.SaveChanges();
           return new ReturnInfo(1, "");
       }

       /// <summary>
       /// 删除工具栏
       /// </summary>
       public static void Delete(List<int> barId)
       {
           ServiceDBEntities qinEFModel = DbContextHelper.InsDbContext;
           // Loads the matching rows first and then removes them. An empty id list matches
           // nothing.
           foreach (TToolBarFormMapping barFormMapping in qinEFModel.TToolBarFormMapping.Where(k => barId.Contains(k.MId)).ToList())
           {
               qinEFModel.TToolBarFormMapping.Remove(barFormMapping);
           }
           qinEFModel.SaveChanges();
       }

       #endregion
   }
}
