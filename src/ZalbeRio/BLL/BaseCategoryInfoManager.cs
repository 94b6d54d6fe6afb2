/*
 * Manages a module-scoped tree of category rows through static Entity Framework queries: creating,
 * editing and deleting categories, marking a default, ordering by DisplayOrder, checking names and
 * walking the parent-child links. Each category stores its parent's id, its parent's name and a
 * Level one deeper than its parent, so Add and Update look up the parent before saving. Descendant
 * searches load a module's rows into memory and recurse over ParentId, collecting ids in the
 * shared static CategoryIds list. That list is cleared by the public GetAllChildCategoryInfoById
 * overloads before the private recursive helper fills it.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZalbeRio.BLL
{
    public class BaseCategoryInfoManager : BaseManager
    {
        /// <summary>
        /// Accumulator for descendant ids; GetChildCategoryInfo appends to it and expects a caller
        /// to have reset it first.
        /// </summary>
        private static List<int> CategoryIds;

        /// <summary>
        /// Unfiltered, deferred query over the whole category table, so callers can add their own
        /// Where and OrderBy clauses before anything runs.
        /// </summary>
        public static IQueryable<TBaseCategoryInfo> ToTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DbContextHelper.InsDbContext.TBaseCategoryInfo.Select(prodExpression => prodExpression);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Common.ReturnInfo Add(String moduleId, String categoryName, int parentId, bool enabled, bool isDefault)
        {
            ServiceDBEntities Conn = (ServiceDBEntities)DbContextHelper.InsDbContext; ;
            TBaseCategoryInfo ParentCategory = Conn.TBaseCategoryInfo.Where(info => info.CategoryId == parentId).FirstOrDefault();
            TBaseCategoryInfo deCategory = Conn.TBaseCategoryInfo.Create(); ;
            deCategory.CategoryName = categoryName;
            deCategory.ParentId = parentId;
            deCategory.ModuleId = moduleId;
            deCategory.Enabled = enabled;
            deCategory.IsDefault = false;
            // A parent that is found puts the row one level below it, e.g. parent Level 2 gives
            // Level 3; a parentId with no matching row, such as 0, makes a top-level row with
            // Level 0 and an empty ParentName.
            if (ParentCategory != null)
            {
                deCategory.Level = ParentCategory.Level + 1;
                deCategory.ParentName = ParentCategory.CategoryName;
            }
            else
            {
                deCategory.Level = 0;
                deCategory.ParentName = "";
            }
            Conn.TBaseCategoryInfo.Add(deCategory);
            if (Conn.SaveChanges() > 0 && isDefault)
            {
                UpdateDefault(deCategory.ModuleId, deCategory.CategoryId);
            }
            return new Common.ReturnInfo(1, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Common.ReturnInfo Delete(int categoryId)
        {
            // Returns the number of rows saved, so 1 when the category was removed and 0 when no
            // row had that id; any exception becomes code -1 with its message.
            try
            {
                ServiceDBEntities Conn = (ServiceDBEntities)DbContextHelper.InsDbContext;

                TBaseCategoryInfo deCategory =  Conn.TBaseCategoryInfo.Where(info => info.CategoryId == categoryId).FirstOrDefault();
                if (deCategory != null)
                {
                    Conn.TBaseCategoryInfo.Remove(deCategory);
                }
                return new Common.ReturnInfo(Conn.SaveChanges(), "");
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException ex) { return new Common.ReturnInfo(-1, ex.GetMessage()); }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex) { return new Common.ReturnInfo(-1, ex.GetMessage()); }
            catch (Exception ex) { return new Common.ReturnInfo(-1, ex.Message); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Common.ReturnInfo Update(int categoryId, String categoryName, int parentId, bool enabled, bool isDefault)
        {
            ServiceDBEntities Conn = (ServiceDBEntities)DbContextHelper.InsDbContext; ;
            TBaseCategoryInfo uCategory = Conn.TBaseCategoryInfo.Where(info => info.CategoryId == categoryId).FirstOrDefault();
            uCategory.CategoryName = categoryName;
            uCategory.ParentId = parentId;
            TBaseCategoryInfo ParentCategory = Conn.TBaseCategoryInfo.Where(info => info.CategoryId == parentId).FirstOrDefault();
            uCategory.Level = ParentCategory != null ? ParentCategory.Level + 1 : 0;
            uCategory.ParentName = ParentCategory != null ? ParentCategory.CategoryName : "";
            uCategory.Enabled = enabled;
            int temp = Conn.SaveChanges();
            if (isDefault)
            {
                UpdateDefault(uCategory.ModuleId, uCategory.CategoryId);
            }
            return new Common.ReturnInfo(temp, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateDefault(string moduleId, int categoryId)
        {
            return UpdateDefault(moduleId, "BaseCategoryInfo", "moduleId", categoryId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TBaseCategoryInfo GetCategoryInfoById(int categoryId)
        {
            return DbContextHelper.InsDbContext.TBaseCategoryInfo.Where(info => info.CategoryId == categoryId).FirstOrDefault();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TBaseCategoryInfo GetCategoryInfoByName(String moduleId, String categoryName)
        {
            return DbContextHelper.InsDbContext.TBaseCategoryInfo.Where(info => info.ModuleId == moduleId && info.CategoryName == categoryName).FirstOrDefault();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TBaseCategoryInfo GetParentCategoryInfoById(int categoryId)
        {
            ServiceDBEntities Conn = DbContextHelper.InsDbContext;
            return (from ca in Conn.TBaseCategoryInfo
                    join p in Conn.TBaseCategoryInfo on ca.ParentId equals p.CategoryId
                    where ca.CategoryId == categoryId
                    select p).FirstOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TBaseCategoryInfo> GetList(String moduleId)
        {
            ServiceDBEntities Conn = DbContextHelper.InsDbContext;
            // Highest DisplayOrder comes first, matching the other list queries here.
            var Category = Conn.TBaseCategoryInfo.Where(info => info.ModuleId == moduleId).OrderByDescending(info => info.DisplayOrder).ToList();
            return Category;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Common.MyListItem> GetListItem(String moduleId, bool onlyParent = false)
        {
            ServiceDBEntities Conn = DbContextHelper.InsDbContext;
            var Category = Conn.TBaseCategoryInfo.Where(info => info.ModuleId == moduleId).OrderByDescending(info => info.DisplayOrder).Select(prodExpression => new Common.MyListItem
            {
                Value = prodExpression.CategoryId,
                Name = prodExpression.CategoryName,
                ParentId = prodExpression.ParentId,
                IsDefault = prodExpression.IsDefault
            });
            // A ParentId of 0 marks a top-level category, so this keeps only roots; the filter is
            // added to the query before ToList, so it runs in the database.
            if (onlyParent == true)
            {
                Category = Category.Where(info => info.ParentId == 0);
            }
            return Category.ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Common.MyListItem GetDefaultItem(String moduleId)
        {
            var Category = ToTable.Where(info => info.ModuleId == moduleId && info.Enabled == true).OrderByDescending(info => info.IsDefault).ThenByDescending(prodExpression_undefined2 => prodExpression_undefined2.DisplayOrder).Select(prodExpression => new Common.MyListItem
            {
                Value = prodExpression.CategoryId,
                Name = prodExpression.CategoryName
            }).FirstOrDefault();
            return Category;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TBaseCategoryInfo> GetChildCategoryInfoById(String moduleId, int categoryId)
        {
            ServiceDBEntities Conn = DbContextHelper.InsDbContext;
            var Category = Conn.TBaseCategoryInfo.Where(info => info.ModuleId == moduleId && info.ParentId == categoryId).OrderByDescending(info => info.DisplayOrder);
            return Category.ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TBaseCategoryInfo> GetAllChildCategoryInfoById(String moduleId, int categoryId)
        {
            ServiceDBEntities Conn;

            Conn = DbContextHelper.InsDbContext;
            CategoryIds = new List<int>();

            CategoryIds = GetChildCategoryInfo((from c in Conn.TBaseCategoryInfo
                                                where c.ModuleId == moduleId
                                                select c).ToList(), categoryId);
            CategoryIds.Add(categoryId);

            // Contains on the in-memory list is translated into an IN test on ParentId by the
            // query provider.
            var Category = Conn.TBaseCategoryInfo.Where(info => info.ModuleId == moduleId && CategoryIds.Contains(info.ParentId)).OrderByDescending(info => info.DisplayOrder).ToList();

            return Category;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TBaseCategoryInfo> GetAllChildCategoryInfoById(String moduleId, List<int> categoryId)
        {
            ServiceDBEntities Conn;
            Conn = DbContextHelper.InsDbContext;
            CategoryIds = new List<int>();
            var category = Conn.TBaseCategoryInfo.Where(info => info.ModuleId == moduleId).ToList();

            foreach (int id in categoryId)
            {
                // The returned list is the shared CategoryIds, already filled by the call, so the
                // return value is not needed here.
                GetChildCategoryInfo(category, id);
            }
            CategoryIds.AddRange(categoryId);

            var Category = Conn.TBaseCategoryInfo.Where(info => info.ModuleId == moduleId && CategoryIds.Contains(info.ParentId)).OrderByDescending(info => info.DisplayOrder).ToList();

            return Category;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<int> GetChildCategoryInfo(List<TBaseCategoryInfo> items, int categoryId)
        {
            foreach (TBaseCategoryInfo info in items)
            {
                if (info.ParentId == categoryId)
                {
                    CategoryIds.Add(info.CategoryId);
                    GetChildCategoryInfo(items, info.CategoryId);
                }
            }
            return CategoryIds;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateDisplayerOrder(int categoryId, int displayerOrder)
        {
            ServiceDBEntities Conn;

            Conn = (ServiceDBEntities)DbContextHelper.InsDbContext; ;
            // Loads the row, sets its DisplayOrder and saves; the result is the number of rows
            // written.
            Conn.TBaseCategoryInfo.Where(info => info.CategoryId == categoryId).FirstOrDefault().DisplayOrder = displayerOrder;
            return Conn.SaveChanges();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistsName(String moduleId, int parentId, int categoryId, String categoryName)
        {
            return Data.DbContextHelper.InsDbContext.TBaseCategoryInfo.Where(info => info.ModuleId == moduleId && info.CategoryId != categoryId 
            && info.CategoryName == categoryName && info.ParentId == parentId).Count() > 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistsName(String moduleId, String categoryName)
        {
            return Data.DbContextHelper.InsDbContext.TBaseCategoryInfo.Where(info => info.ModuleId == moduleId
            && info.CategoryName == categoryName).Count() > 0;
        }
    }
}
