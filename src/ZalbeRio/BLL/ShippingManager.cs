/*
 * Manages shipping company records in the TShippingCompany table. It reads them as a full list, as
 * a filtered and paged list, by id, or as enabled name/id pairs, and it creates, edits, toggles,
 * reorders and deletes them. Reads go through DbContextHelper.InsDbContext. Each single-record
 * write loads or creates an entity, sets its fields, stamps them with the server time and the
 * current user's name where it records them, then calls SaveChanges. Code lookups go through
 * GetListByCache, which fills the cache from Getist on the first miss; none of the write methods
 * here touch that cache key. Batch enable and delete pass the table and key column names to
 * base-class helpers.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ZalbeRio.Caching;
using ZalbeRio.Common;
using ZalbeRio.Data;

#endregion

namespace ZalbeRio.BLL
{
    /// <summary>
    ///     物流公司
    ///     [创建时间：2017-08-18 11:43]
    /// </summary>

    public class ShippingManager : BaseManager
    {
        /// <summary>
        /// Cache key for the full company list; the static constructor assigns it before any member
        /// of the class runs.
        /// </summary>
        private static readonly string Cache_ShippingCompanyList_Key;

        /// <summary>
        ///     所有
        /// </summary>
        public static IQueryable<TShippingCompany> ToTable
        {
            get
            {
                var q = DbContextHelper.InsDbContext.TShippingCompany;
                // The identity Select keeps the result an IQueryable, so callers can add Where and
                // OrderBy clauses that still run in the database.
                var qsort = q.Select(e => e);
                return qsort;
            }
        }

        /// <summary>
        ///     获取实体
        /// </summary>
        public static List<TShippingCompany> Getist()
        {
            var _q = DbContextHelper.InsDbContext.TShippingCompany;
            var select = _q.Select(c => c);
            // ToList runs the query at once and loads every row, with no filter or ordering.
            return select.ToList();
        }

        /// <summary>
        ///     获取实体
        /// </summary>
        public static List<TShippingCompany> Getist(WShipCompany item, int pageIndex, int pageSize, out int totalCount)
        {
            // 构造搜索条件
            var q = ToTable;
            // A null filter object skips all conditions; otherwise each non-empty text field adds
            // a substring (Contains) match, and all added conditions must hold together.
            if (item != null)
            {
                if (item.CompanyCode.HasValue())
                {
                    q = q.Where(v => v.CompanyCode.Contains(item.CompanyCode));
                } // if

                if (item.CompanyName.HasValue())
                {
                    q = q.Where(v => v.CompanyName.Contains(item.CompanyName));
                } // if

                if (item.Mobile.HasValue())
                {
                    q = q.Where(v => v.Mobile.Contains(item.Mobile));
                } // if

                if (item.ContactUser.HasValue())
                {
                    q = q.Where(v => v.ContactUser.Contains(item.ContactUser));
                } // if

                if (item.Address.HasValue())
                {
                    q = q.Where(v => v.Address.Contains(item.Address));
                } // if

                if (item.Tel.HasValue())
                {
                    q = q.Where(v => v.Tel.Contains(item.Tel));
                } // if

                // Enabled is nullable, so it filters only when set; true or false then match
                // exactly.
                if (item.Enabled.HasValue)
                {
                    q = q.Where(v => v.Enabled == item.Enabled.Value);
                } // if
            } // if

            //排序
            q = q.OrderByDescending(v => v.DisplayOrder);

            // pageIndex - 1 is passed on, so a caller's page 1 reaches PagedList as 0.
            var list = new PagedList<TShippingCompany>(q, pageIndex - 1, pageSize);
            totalCount = list.TotalCount;
            // PagedList is returned directly as the List result, holding only the requested page.
            return list;
        }


        /// <summary>
        ///     获取实体
        /// </summary>
        public static TShippingCompany Get(int companyId)
        {
            var q = ((ServiceDBEntities)DbContextHelper.InsDbContext).TShippingCompany;
            // Returns null when no company has this id.
            return q.Where(e => e.CompanyId == companyId).FirstOrDefault();
        }
        /// <summary>
        ///     [静态保存]获取物流公司
        /// </summary>
        public static List<TShippingCompany> GetListByCache()
        {
            // On a hit the cached list object itself is returned to every caller; if the stored
            // object is not a List of companies, the as cast yields null.
            object data = MyCache.Get(Cache_ShippingCompanyList_Key);
            if (data != null)
                return data as List<TShippingCompany>;

            //从数据库中获取
            var list = Getist();

            //存储
            MyCache.Add(Cache_ShippingCompanyList_Key, list);
            // The list just loaded is both cached and returned, so the first caller and later
            // callers share one object.
            return list;
        }

        /// <summary>
        ///     根据物流公司ID获取代码
        ///     [创建时间：2017-08-21 14:41]
        /// </summary>
        public static string GetShippingCompanyCode(int? companyId)
        {
            // A null, zero or negative id returns an empty string without reading the cache.
            if (companyId == null || companyId.Value <= 0)
            {
                return string.Empty;
            } // if
            // Filters the cached list in memory; an unknown id gives null from FirstOrDefault,
            // which is then passed to ObjToString with an empty default.
            return GetListByCache().Where(e => e.CompanyId == companyId).Select(e => e.CompanyCode).FirstOrDefault().ObjToString("");
        } // GetShippingCompanyCode()

        /// <summary>
        ///     根据状态获取集合
        /// </summary>
        public static List<MyListItem> GetListItem()
        {
            var q = DbContextHelper.InsDbContext.TShippingCompany;
            // Only enabled companies are offered, highest CompanyId first.
            var w = q.Where(e => e.Enabled == true);

            //排序
            var orderby = w.OrderByDescending(e => e.CompanyId);

            // The projection to MyListItem is part of the query, so only the id and name columns
            // are read.
            return orderby.Select(e => new MyListItem
                {
                    Value = e.CompanyId,
                    Name = e.CompanyName
                })
                .ToList();
        }

        /// <summary>
        ///     更新
        ///     [创建时间：2014.10.15]
        /// </summary>
        public static ReturnInfo Update(
            int companyId,
            string companyName,
            string companyCode,
            string contactUser,
            string mobile,
            string tel,
            string qq,
            string address,
            string website,
            string remark,
            bool enabled
            )
        {
            var service = (ServiceDBEntities)DbContextHelper.InsDbContext;
            var item = service.TShippingCompany.FirstOrDefault(e => e.CompanyId == companyId);
            // A missing id returns -1 and a message and saves nothing.
            if (item == null)
            {
                return new ReturnInfo(-1, "没有找到此记录！");
            } // if

            item.CompanyCode = companyCode;
            item.CompanyName = companyName;
            item.ContactUser = contactUser;
            item.Mobile = mobile;
            item.Tel = tel;
            item.QQ = qq;
            item.Address = address;
            item.WebSite = website;
            // CreatedDt, CreatedUser and DisplayOrder keep their stored values; only the update
            // stamp and the edited fields change.
            item.UpdatedDt = GetServerDateTime();
            item.UpdatedUser = UserManager.CurrentUser.UserName;
            item.Remark = remark;
            item.Enabled = enabled;
            // The code in ReturnInfo is the count SaveChanges returns.
            return new ReturnInfo(service.SaveChanges(), "");
        }

        /// <summary>
        ///     更新
        ///     [创建时间：2016-05-12 15:49]
        /// </summary>
        public static int UpdateEnabled(int companyId)
        {
            var service = (ServiceDBEntities)DbContextHelper.InsDbContext;
            var item = service.TShippingCompany.FirstOrDefault(e => e.CompanyId == companyId);
            if (item == null)
            {
                return 0;
            } // if
            // Flips the current flag, so two calls restore it; an unknown id returns 0.
            item.Enabled = !item.Enabled;
            return service.SaveChanges();
        } // UpdateEnabled()

        /// <summary>
        ///     更新
        ///     [创建时间：2014-10-16 18:28]
        /// </summary>
        public static int UpdateEnabled(List<int> companyId, bool enabled)
        {
            // Sets the same flag on every listed id through the base-class helper, naming the
            // table and key column.
            return UpdateEnabled("TShippingCompany", "CompanyId", companyId, enabled);
        } // UpdateEnabled()

        /// <summary>
        ///     更新
        ///     [创建时间：2016-05-12 15:49]
        /// </summary>
        public static int UpdateDispalyOrder(int companyId)
        {
            var service = (ServiceDBEntities)DbContextHelper.InsDbContext;
            var item = service.TShippingCompany.FirstOrDefault(e => e.CompanyId == companyId);
            if (item == null)
            {
                return 0;
            } // if

            // Each call adds 1; because the paged list sorts by DisplayOrder descending, a company
            // at 0 moves to 1 and ahead of those still at 0.
            item.DisplayOrder = item.DisplayOrder + 1;
            return service.SaveChanges();
        } // UpdateDispalyOrder()

        /// <summary>
        ///     增加
        ///     [创建时间：2017-08-18 13:33]
        /// </summary>
        public static ReturnInfo Add(
            string companyName,
            string companyCode,
            string contactUser,
            string mobile,
            string tel,
            string qq,
            string address,
            string website,
            string remark,
            bool enabled)
        {
            // One timestamp and one user name serve as both the created and updated values, so
            // they match on a new record.
            var updatedDt = GetServerDateTime();
            var updatedUser = UserManager.CurrentUser.UserName;

            var service = DbContextHelper.InsDbContext;
            var item = ((ServiceDBEntities)service).TShippingCompany.Create();
            item.CompanyCode = companyCode;
            item.CompanyName = companyName;
            item.ContactUser = contactUser;
            item.Mobile = mobile;
            item.Tel = tel;
            item.QQ = qq;
            item.Address = address;
            item.WebSite = website;
            item.CreatedDt = updatedDt;
            item.CreatedUser = updatedUser;
            item.UpdatedDt = updatedDt;
            item.UpdatedUser = updatedUser;
            item.Remark = remark;
            item.Enabled = enabled;
            // New companies start at 0, so they sort after any company whose order has been
            // raised.
            item.DisplayOrder = 0;
            ((ServiceDBEntities)service).TShippingCompany.Add(item);
            return new ReturnInfo(service.SaveChanges(), "");
        }


        /// <summary>
        ///     删除
        /// </summary>
        public static int Delete(List<int> companyId)
        {
            // Removes every listed id through the base-class helper by table and key column name.
            return Delete("TShippingCompany", "CompanyId", companyId);
        }

        /// <summary>
        ///     检测名称重复 true 重复 false 不重复
        /// </summary>
        public static bool ExistsName(int companyId, string companyName)
        {
            var q = ((ServiceDBEntities)DbContextHelper.InsDbContext).TShippingCompany;
            // The record with companyId is excluded, so an edit does not clash with its own name;
            // an id that exists in no row checks the name against every company.
            return q.Where(e => e.CompanyId != companyId && e.CompanyName == companyName).Count() > 0;
        } // ExistsName()

        #region 静态构造函数

        /// <summary>
        /// Runs once before the first use of the class, so the cache key is set before
        /// GetListByCache reads it.
        /// </summary>
        static ShippingManager()
        {
            Cache_ShippingCompanyList_Key = "Cache_ShippingCompanyList_Key";
        }

        #endregion
    }
}
