/*
 * Provides static data access for warehouse records through the shared context returned by
 * DbContextHelper.InsDbContext. It covers a joined read view, filtered listing, single lookup,
 * create, edit, bulk enable and delete, switching the default flag, and code and name uniqueness
 * checks. GetList and Get read through ToTable, which adds area, shop and type names to each
 * warehouse. Writes load or create a TWarehouse entity, stamp audit fields from GetServerDateTime
 * and UserManager.CurrentUser, then call SaveChanges and wrap the result in a ReturnInfo.
 * GetNewCode draws numbers from NumberManager until ExistsCode reports no clash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;
using ZalbeRio.Number;

namespace ZalbeRio.BLL
{
    public partial class WarehouseManager : BaseManager
    {
        /// <summary>
        /// 仓库视图（含地区、门店、仓库类型名称）
        /// </summary>
        public static IQueryable<VWarehouse> ToTable
        {
            // Each access builds a new query that has not yet run, so callers can add Where or
            // OrderBy clauses before the database executes it on enumeration.
            get
            {
                ServiceDBEntities dal = DbContextHelper.InsDbContext;

                // Each join, into and DefaultIfEmpty group is a left outer join. A warehouse whose
                // AreaId, ShopId or WarehouseTypeId has no match still appears, with AreaName,
                // ShopName or WarehouseTypeName left null.
                return from e in dal.TWarehouse
                       join a in dal.TBaseCategoryInfo on e.AreaId equals a.CategoryId into aGroup
                       from a2 in aGroup.DefaultIfEmpty()
                       join s in dal.TShop on e.ShopId equals s.ShopId into sGroup
                       from s2 in sGroup.DefaultIfEmpty()
                       join t in dal.TBaseInfo on e.WarehouseTypeId equals t.InfoId into tGroup
                       from t2 in tGroup.DefaultIfEmpty()
                       select new VWarehouse
                       {
                           WarehouseId = e.WarehouseId,
                           WarehouseCode = e.WarehouseCode,
                           WarehouseName = e.WarehouseName,
                           AreaId = e.AreaId,
                           AreaName = a2.CategoryName,
                           ContactUser = e.ContactUser,
                           Mobile = e.Mobile,
                           Tel = e.Tel,
                           Fax = e.Fax,
                           Email = e.Email,
                           Address = e.Address,
                           Remark = e.Remark,
                           IsDefault = e.IsDefault,
                           Enabled = e.Enabled,
                           CreatedDt = e.CreatedDt,
                           UpdatedDt = e.UpdatedDt,
                           CreatedUser = e.CreatedUser,
                           UpdatedUser = e.UpdatedUser,
                           DisplayOrder = e.DisplayOrder,
                           TotalQuantity = e.TotalQuantity,
                           QQ = e.QQ,
                           LPAlarmMinQuantity = e.LPAlarmMinQuantity,
                           HPAlarmMaxQuantity = e.HPAlarmMaxQuantity,
                           ShopId = e.ShopId,
                           ShopName = s2.ShopName,
                           WarehouseTypeId = e.WarehouseTypeId,
                           WarehouseTypeName = t2.InfoName,
                       };
            }
        }

        /// <summary>
        /// 得到列表
        /// </summary>
        public static List<VWarehouse> GetList(ZalbeRio.Data.WWarehouse item = null)
        {

            // A filter is added only for criteria that are set, so a null item, or an item with no
            // set fields, returns every warehouse.
            IQueryable<VWarehouse> tbWhere = ToTable;
            if (item != null)
            {
                // Text criteria apply only when HasValue() is true and match by substring, so a
                // code filter of "01" matches both "WH010" and "A01".
                if (item.WarehouseCode.HasValue())
                {
                    tbWhere = tbWhere.Where(o => o.WarehouseCode.Contains(item.WarehouseCode));
                }
                if (item.WarehouseName.HasValue())
                {
                    tbWhere = tbWhere.Where(o => o.WarehouseName.Contains(item.WarehouseName));
                }
                if (item.Mobile.HasValue())
                {
                    tbWhere = tbWhere.Where(o => o.Mobile.Contains(item.Mobile));
                }
                if (item.ContactUser.HasValue())
                {
                    tbWhere = tbWhere.Where(o => o.ContactUser.Contains(item.ContactUser));
                }
                if (item.Address.HasValue())
                {
                    tbWhere = tbWhere.Where(o => o.Address.Contains(item.Address));
                }
                if (item.Tel.HasValue())
                {
                    tbWhere = tbWhere.Where(o => o.Tel.Contains(item.Tel));
                }
                // Enabled is nullable: null adds no filter, while true or false keeps only
                // warehouses in that state.
                if (item.Enabled.HasValue)
                {
                    tbWhere = tbWhere.Where(o => o.Enabled == item.Enabled.Value);
                }
                // An empty AreaId list is treated as no filter rather than as matching nothing.
                if (item.AreaId != null && item.AreaId.Count > 0)
                {
                    tbWhere = tbWhere.Where(o => item.AreaId.Contains(o.AreaId.Value));
                }
            }
            // Higher DisplayOrder comes first. Add stores 0, so newly added warehouses sort
            // together.
            return tbWhere.OrderByDescending(o => o.DisplayOrder).ToList();
        }

        /// <summary>
        /// 得到列表
        /// </summary>
        public static List<MyListItem> GetListItem()
        {
            // Reads TWarehouse directly without the ToTable joins and projects only id and name.
            // It applies no Enabled filter and no ordering.
            return ZalbeRio.Data.DbContextHelper.InsDbContext.TWarehouse.Select(o =>
                new MyListItem
                {
                    Value = o.WarehouseId,
                    Name = o.WarehouseName
                }).ToList();
        }


        /// <summary>
        /// 得到对象
        /// </summary>
        public static VWarehouse Get(int warehouseId)
        {
            // Returns null when no warehouse has the given id.
            return ToTable.Where(o => o.WarehouseId == warehouseId).FirstOrDefault();
        }
        /// <summary>
        /// 编辑信息
        /// </summary>
        public static ReturnInfo Update(int warehouseId, string warehouseCode,
            string warehouseName, int shopId, int watehouseTypeId
            , int areaId
            , string qq
            , string mobile
            , string tel
            , string fax
            , string contactUser
            , string email
            , string address
            , string remark
            , bool enabled
            , bool isDefault
            , int lpQuantity
            , int hpQuantity
            )
        {
            // Loads a tracked entity, so assigning its properties and calling SaveChanges writes
            // an update for that row.
            ServiceDBEntities db = (ServiceDBEntities)DbContextHelper.InsDbContext;
            TWarehouse item = db.TWarehouse.Where(o => o.WarehouseId == warehouseId).FirstOrDefault();
            // A missing row returns code -1 with a message instead of throwing.
            if (item == null)
            {
                return new ReturnInfo(-1, "所需编辑的仓库已经不存在！");
            }
            // Every editable field is overwritten, so callers must pass the current values of
            // fields they do not mean to change. CreatedDt, CreatedUser, DisplayOrder and
            // TotalQuantity keep their stored values.
            item.WarehouseCode = warehouseCode;
            item.WarehouseName = warehouseName;
            item.AreaId = areaId;
            item.WarehouseTypeId = watehouseTypeId;
            item.ShopId = shopId;
            item.QQ = qq;
            item.Mobile = mobile;
            item.Tel = tel;
            item.Fax = fax;
            item.ContactUser = contactUser;
            item.Email = email;
            item.Address = address;
            item.Remark = remark;
            item.Enabled = enabled;
            // The update stamp uses server time and the signed-in user's name.
            item.UpdatedDt = GetServerDateTime();
            item.UpdatedUser = UserManager.CurrentUser.UserName;
            item.IsDefault = isDefault;
            item.HPAlarmMaxQuantity = hpQuantity;
            item.LPAlarmMinQuantity = lpQuantity;
            // The ReturnInfo code is the number of rows SaveChanges wrote.
            return new ReturnInfo(db.SaveChanges(), "");
        }

        /// <summary>
        /// 批量更新启用状态
        /// </summary>
        /// <param name="warehouseId">所有待操作数据的pkid</param>
        /// <param name="enabled">待更新启用状态</param>
        /// <returns></returns>
        public static int UpdateEnabled(List<int> warehouseId, bool enabled)
        {
            // Passes the table and key column names to the base-class helper, which produces the
            // returned count.
            return UpdateEnabled("TWarehouse", "warehouseId", warehouseId, enabled);
        }

        /// <summary>
        /// 更新默认仓库
        /// </summary>
        public static ReturnInfo UpdateDefault(int shopId, int warehouseId)
        {
            ServiceDBEntities db = (ServiceDBEntities)DbContextHelper.InsDbContext;
            // First clears IsDefault on every warehouse of shopId. When warehouseId belongs to
            // that shop, it ends up as the shop's only default.
            foreach (TWarehouse i in db.TWarehouse.Where(o => o.ShopId == shopId).ToList())
            {
                i.IsDefault = false;
            }
            // This save commits before the target is looked up. If warehouseId does not exist, the
            // shop is left with no default and -1 is returned.
            db.SaveChanges();
            TWarehouse item = db.TWarehouse.Where(o => o.WarehouseId == warehouseId).FirstOrDefault();
            if (item == null)
            {
                return new ReturnInfo(-1, "所需编辑的仓库已经不存在！");
            }
            // The target is marked default whatever its own ShopId is; shopId only chooses which
            // rows are cleared.
            item.IsDefault = true;
            db.SaveChanges();
            // Returns a fixed code of 1 rather than the count from SaveChanges.
            return new ReturnInfo(1, "");
        }


        /// <summary>
        /// 添加信息
        /// </summary>
        public static ReturnInfo Add(string warehouseCode, string warehouseName, int shopId,int watehouseTypeId
            , int areaId
            , string qq
            , string mobile
            , string tel
            , string fax
            , string contactUser
            , string email
            , string address
            , string remark
            , bool enabled, bool isDefault
            , int lpQuantity
            , int hpQuantity)
        {
            // Time and user are read once, so the Created and Updated stamps on a new row are
            // identical.
            DateTime dt = GetServerDateTime();
            string user = UserManager.CurrentUser.UserName;

            object db = DbContextHelper.InsDbContext;
            // Create() returns a new entity instance that is not in the context until the Add call
            // below.
            TWarehouse item = ((ServiceDBEntities)db).TWarehouse.Create();
            item.WarehouseCode = warehouseCode;
            item.WarehouseName = warehouseName;
            item.AreaId = areaId;
            item.WarehouseTypeId = watehouseTypeId;
            item.ShopId = shopId;
            item.QQ = qq;
            item.Mobile = mobile;
            item.Tel = tel;
            item.Fax = fax;
            item.ContactUser = contactUser;
            item.Email = email;
            item.Address = address;
            item.Remark = remark;
            item.Enabled = enabled;
            item.UpdatedDt = dt;
            item.UpdatedUser = user;
            item.CreatedDt = dt;
            item.CreatedUser = user;
            item.IsDefault = isDefault;
            // New warehouses start at DisplayOrder 0. TotalQuantity is not assigned here.
            item.DisplayOrder = 0;
            item.HPAlarmMaxQuantity = hpQuantity;
            item.LPAlarmMinQuantity = lpQuantity;

            ((ServiceDBEntities)db).TWarehouse.Add(item);
            // The code is the SaveChanges row count, normally 1 for the inserted row.
            return new ReturnInfo(((ServiceDBEntities)db).SaveChanges(), "");
        }

        /// <summary>
        /// 批量删除信息
        /// </summary>
        /// <param name="warehouseId">所有待操作数据的pkid</param>
        /// <returns></returns>
        public static int Delete(List<int> warehouseId)
        {
            // Removes rows through the base-class helper. CanDelete holds the default-id and
            // stock-usage checks that this call does not make.
            return Delete("TWarehouse", "warehouseId", warehouseId);
        }

        /// <summary>
        /// 是否存在信息
        /// </summary>
        public static bool ExistsCode(int warehouseId, string warehouseCode)
        {
            // Excluding warehouseId lets an edited record keep its own code while still detecting
            // the same code on any other warehouse. The match uses exact equality.
            object db = DbContextHelper.InsDbContext;
            return ((ServiceDBEntities)db).TWarehouse
                 .Where(o => o.WarehouseId != warehouseId && o.WarehouseCode == warehouseCode).Count() > 0;
        }
        /// <summary>
        /// 是否存在信息
        /// </summary>
        public static bool ExistsName(int warehouseId, string warehouseName)
        {
            // Applies the same rule as ExistsCode to names: a row is ignored if it has the given
            // id, and its name must match exactly.
            object db = DbContextHelper.InsDbContext;
            return ((ServiceDBEntities)db).TWarehouse
                 .Where(o => o.WarehouseId != warehouseId && o.WarehouseName == warehouseName).Count() > 0;
        }
        /// <summary>
        /// 获取新编号，并保证和数据库里面不一样
        /// </summary>
        public static string GetNewCode(int warehouseId)
        {
            string val;

            // Requests a Custom-format number with an empty prefix for the warehouse module.
            val = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.Warehouse);
            if (ExistsCode(warehouseId, val))
            {
                // On a clash it recurses to draw another number and returns only once a number
                // unused by other warehouses is found.
                return GetNewCode(warehouseId);
            }
            return val;
        }

        /// <summary>
        /// 是否能够删除指定仓库
        /// </summary>
        public static ReturnInfo CanDelete(List<int> warehouseId)
        {
            // Any list that contains id 1 is rejected before the stock table is consulted.
            if (warehouseId.Contains(1))
            {
                return new ReturnInfo(-1, "该仓库有默认仓库，不能删除！");
            }
            //看仓库是否在库存表中
            if (DbContextHelper.InsDbContext.TStockDetails.Where(o => warehouseId.Contains(o.WarehouseId)).Count() > 0)
            {
                // A single TStockDetails row that references any of the ids blocks the whole
                // batch.
                return new ReturnInfo(-1, "仓库已经有交易记录，不能删除！");
            }
            // Code 1 means every id passed both checks. An empty list also returns 1.
            return new ReturnInfo(1, "");
        }
    }
}
