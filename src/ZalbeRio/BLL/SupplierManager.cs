/*
 * Supplier records are read and written here through the shared database context. Reads start from
 * ToTable, a query that left-joins each supplier to the category table twice, once for its
 * category and once for its area. GetList, Get by id and GetDefault build on that query, while Get
 * by name and the drop-down list read the raw supplier table. Writes stamp the server time and the
 * current user's name. Add with only a name fills in a generated code and the module defaults,
 * then calls the full Add. Enable/disable and delete hand the table and key column names to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class SupplierManager : BaseManager
    {
        /// <summary>
        /// 供应商视图（含类别、地区名称）
        /// </summary>
        public static IQueryable<VSupplier> ToTable
        {
            get
            {
                ServiceDBEntities dal = DbContextHelper.InsDbContext;

                // Both joins read TBaseCategoryInfo, matched once on CategoryId and once on
                // AreaId. DefaultIfEmpty keeps a supplier whose category or area id has no match,
                // with that name coming back null, so the view has one row per supplier.
                return from e in dal.TSupplier
                       join c in dal.TBaseCategoryInfo on e.CategoryId equals c.CategoryId into cGroup
                       from c2 in cGroup.DefaultIfEmpty()
                       join a in dal.TBaseCategoryInfo on e.AreaId equals a.CategoryId into aGroup
                       from a2 in aGroup.DefaultIfEmpty()
                       select new VSupplier
                       {
                           SupplierId = e.SupplierId,
                           SupplierCode = e.SupplierCode,
                           SupplierName = e.SupplierName,
                           AreaId = e.AreaId,
                           AreaName = a2.CategoryName,
                           CategoryId = e.CategoryId,
                           CategoryName = c2.CategoryName,
                           Address = e.Address,
                           PostNo = e.PostNo,
                           ContactUser = e.ContactUser,
                           QQ = e.QQ,
                           Mobile = e.Mobile,
                           Tel = e.Tel,
                           Fax = e.Fax,
                           Email = e.Email,
                           TypeId = e.TypeId,
                           TypeName = e.TypeName,
                           WebSite = e.WebSite,
                           CreatedUser = e.CreatedUser,
                           CreatedDt = e.CreatedDt,
                           UpdatedDt = e.UpdatedDt,
                           UpdatedUser = e.UpdatedUser,
                           Remark = e.Remark,
                           Enabled = e.Enabled,
                           DisplayOrder = e.DisplayOrder,
                       };
            }
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        public static List<VSupplier> GetList(WSupplier item, int pageIndex, int pageSize, out int totalCount)
        {
            // Nothing runs against the database here; each filter below only extends the query,
            // and paging runs it.
            var tableQuery = ToTable;
            if (item != null)
            {
                // Text filters apply only when a value is given and match any substring, so a code
                // filter of "01" also keeps "A010".
                if (item.SupplierCode.HasValue()) tableQuery = tableQuery.Where(s => s.SupplierCode.Contains(item.SupplierCode));
                if (item.SupplierName.HasValue()) tableQuery = tableQuery.Where(s => s.SupplierName.Contains(item.SupplierName));
                if (item.Mobile.HasValue()) tableQuery = tableQuery.Where(s => s.Mobile.Contains(item.Mobile));
                if (item.Tel.HasValue()) tableQuery = tableQuery.Where(s => s.Tel.Contains(item.Tel));
                if (item.WebSite.HasValue()) tableQuery = tableQuery.Where(s => s.WebSite.Contains(item.WebSite));
                // A null Enabled means both enabled and disabled suppliers are returned.
                if (item.Enabled != null) tableQuery = tableQuery.Where(s => s.Enabled == item.Enabled.Value);
                // A null or empty id list adds no filter, and a non-empty list keeps only
                // suppliers whose id is in it. Area ids below follow the same rule.
                if (item.CategoryId != null && item.CategoryId.Count > 0) tableQuery = tableQuery.Where(r => item.CategoryId.Contains(r.CategoryId));
                if (item.AreaId != null && item.AreaId.Count > 0) tableQuery = tableQuery.Where(r => item.AreaId.Contains(r.AreaId));
            }
            // Highest DisplayOrder comes first, and rows with equal order have no fixed order
            // between them.
            tableQuery = tableQuery.OrderByDescending(s => s.DisplayOrder);
            // The caller's page index is reduced by one before it reaches PagedList, so page 1
            // arrives as 0.
            ZalbeRio.Common.PagedList<VSupplier> totalList = new ZalbeRio.Common.PagedList<VSupplier>(tableQuery, pageIndex - 1, pageSize);
            totalCount = totalList.TotalCount;
            return totalList;
        }

        /// <summary>
        /// 获得实体
        /// </summary>
        public static VSupplier Get(int supplierId)
        {
            // Returns null when no supplier has this id.
            return ToTable.Where(s => s.SupplierId == supplierId).FirstOrDefault();
        }

        /// <summary>
        /// 获得实体
        /// </summary>
        public static TSupplier Get(string supplierName)
        {
            // Unlike Get by id, this returns the stored entity without category or area names,
            // found by exact name match, or null if none.
            var tableQuery = DbContextHelper.InsDbContext.TSupplier;
            return tableQuery.Where(s => s.SupplierName == supplierName).FirstOrDefault();
        }

        /// <summary>
        /// 获取默认项
        /// </summary>
        public static VSupplier GetDefault()
        {
            // Takes the first row of the view with no ordering, so which supplier comes back
            // depends on the database.
            return ToTable.FirstOrDefault();
        }


        /// <summary>
        /// 获得下拉菜单数据
        /// </summary>
        public static List<MyListItem> GetListItem()
        {
            // Only enabled suppliers are listed, with the id as the value and the code and name
            // for display.
            return DbContextHelper.InsDbContext.TSupplier.Where(t => t.Enabled == true).Select(t => new MyListItem
            {
                Value = t.SupplierId,
                Code = t.SupplierCode,
                Name = t.SupplierName
            }).ToList();
        }

        /// <summary>
        /// 更新
        /// </summary>
        public static ZalbeRio.Common.ReturnInfo Update(int supplierId, string supplierCode, string supplierName, int categoryId, int areaId, int typeId, string typeName, string address, string postNo, string contactUser,
        string mobile, string tel, string fax, string email, string qq, string website, string remark, bool enabled)
        {
            ZalbeRio.Common.ReturnInfo returnInfo;
            var dbcontext = DbContextHelper.InsDbContext;
            var item = dbcontext.TSupplier.Where(s => s.SupplierId == supplierId).FirstOrDefault();
            // A missing record yields code -1 with a message instead of an exception.
            if (item == null)
            {
                return new ZalbeRio.Common.ReturnInfo(-1, "记录为空 或者 记录已经被删除");
            }
            else
            {
                // CreatedDt, CreatedUser and DisplayOrder are left as stored, so an update keeps
                // the original creation stamp and sort position.
                item.SupplierCode = supplierCode;
                item.SupplierName = supplierName;
                item.CategoryId = categoryId;
                item.AreaId = areaId;
                item.TypeId = typeId;
                item.TypeName = typeName;
                item.Address = address;
                item.PostNo = postNo;
                item.ContactUser = contactUser;
                item.Mobile = mobile;
                item.Tel = tel;
                item.Fax = fax;
                item.Email = email;
                item.QQ = qq;
                item.WebSite = website;
                item.UpdatedDt = BaseManager.GetServerDateTime();
                item.UpdatedUser = UserManager.CurrentUser.UserName;
                item.Remark = remark;
                item.Enabled = enabled;
                // The returned code is the count SaveChanges reports for the save.
                returnInfo = new ZalbeRio.Common.ReturnInfo(dbcontext.SaveChanges(), "");
            }
            return returnInfo;
        }


        /// <summary>
        /// 更新状态
        /// </summary>
        public static int UpdateEnabled(List<int> supplierId, bool enabled)
        {
            // Every id in the list gets the same Enabled value, and the base class's integer
            // result is passed back unchanged.
            return BaseManager.UpdateEnabled("TSUPPLIER", "SUPPLIERID", supplierId, enabled);
        }

        /// <summary>
        /// 添加
        /// </summary>
        public static ZalbeRio.Common.ReturnInfo Add(string supplierName)
        {
            // -1 is passed as the id to skip in the duplicate check because this supplier has no
            // id yet.
            string supplierCode = GetNewCode(-1);
            int categoryId = BaseCategoryInfoManager.GetDefaultItem(ModuleID.SupplierCategory).Value;
            int areaId = BaseCategoryInfoManager.GetDefaultItem(ModuleID.SupplierArea).Value;
            int typeId = BaseInfoManager.GetDefaultItem(ModuleID.SupplierType).Value;
            // All text fields start empty, the type name included, and the new supplier starts
            // enabled.
            return Add(supplierCode, supplierName, categoryId, areaId, typeId, "", "", "", "", "", "", "", "", "", "", "", true);
        }

        /// <summary>
        /// 添加
        /// </summary>
        public static ZalbeRio.Common.ReturnInfo Add(string supplierCode, string supplierName, int categoryId, int areaId, int typeId, string typeName, string address, string postNo, string contactUser,
        string mobile, string tel, string fax, string email, string qq, string website, string remark, bool enabled)
        {
            // Taken once, so CreatedDt and UpdatedDt of a new record hold the same value.
            DateTime nowDateTime = BaseManager.GetServerDateTime();
            try
            {
                var dbcontext = DbContextHelper.InsDbContext;
                var item = dbcontext.TSupplier.Create();
                item.SupplierCode = supplierCode;
                item.SupplierName = supplierName;
                item.CategoryId = categoryId;
                item.AreaId = areaId;
                item.TypeId = typeId;
                item.TypeName = typeName;
                item.Address = address;
                item.PostNo = postNo;
                item.ContactUser = contactUser;
                item.Mobile = mobile;
                item.Tel = tel;
                item.Fax = fax;
                item.Email = email;
                item.QQ = qq;
                item.WebSite = website;
                item.CreatedDt = nowDateTime;
                item.CreatedUser = UserManager.CurrentUser.UserName;
                item.UpdatedDt = nowDateTime;
                item.UpdatedUser = UserManager.CurrentUser.UserName;
                item.Remark = remark;
                item.Enabled = enabled;
                // New suppliers start at order 0, which places them after any supplier with a
                // higher order in GetList.
                item.DisplayOrder = 0;
                dbcontext.TSupplier.Add(item);

                return new ZalbeRio.Common.ReturnInfo(dbcontext.SaveChanges(), "");
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Only entity validation failures become a -1 result carrying the exception
                // message, and any other exception reaches the caller.
                return new ZalbeRio.Common.ReturnInfo(-1, ex.Message);
            }
        }


        /// <summary>
        /// 删除
        /// </summary>
        public static int Delete(List<int> supplierId)
        {
            // Deletion of the listed ids is handed to the base class by table and key column name.
            return BaseManager.Delete("TSUPPLIER", "SUPPLIERID", supplierId);
        }


        /// <summary>
        /// 检查编码是否重复
        /// </summary>
        public static bool ExistsCode(int supplierId, string supplierCode)
        {
            var tableQuery = DbContextHelper.InsDbContext.TSupplier;

            // The supplier's own id is excluded so that saving a record with its current code does
            // not count as a duplicate.
            return tableQuery.Where(t => t.SupplierId != supplierId && t.SupplierCode == supplierCode).Count() > 0;
        }


        /// <summary>
        /// 检查是否重名
        /// </summary>
        public static bool ExistsName(int supplierId, string supplierName)
        {
            var tableQuery = DbContextHelper.InsDbContext.TSupplier;

            // Same rule as the code check: a name only counts as taken when another supplier uses
            // it exactly.
            return tableQuery.Where(t => t.SupplierId != supplierId && t.SupplierName == supplierName).Count() > 0;
        }

        /// <summary>
        /// 返回一个新序号
        /// </summary>
        public static string GetNewCode(int primaryKeyValue)
        {
            // A new number is drawn for the supplier module in the custom format with an empty
            // prefix.
            string text = ZalbeRio.Number.NumberManager.GetNewNumber(ZalbeRio.Number.NumberFormat.Custom, string.Empty, ModuleID.Supplier);
            // When the drawn number is already another supplier's code, a fresh one is drawn by
            // calling this method again, until an unused code comes back.
            if (SupplierManager.ExistsCode(primaryKeyValue, text))
                text = SupplierManager.GetNewCode(primaryKeyValue);
            return text;
        }
    }
}
