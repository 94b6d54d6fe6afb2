/*
 * Looks up the warehouses that belong to the current user's shop, using the shared database
 * context. Each method joins warehouses to shops on ShopId and keeps rows matching
 * CurrentUser.ShopId. The first method returns every match as helper items. The other two sort by
 * IsDefault, highest first, and take one row, so they return null when the shop has no warehouse.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.OleDb;
using System.Linq;
using System.Management;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Web.Security;
using System.Xml.Serialization;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class UserManager : BaseManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DBHelperItem> GetCurrentWarehouseHelperItem()
        {
            ServiceDBEntities myEntities = DbContextHelper.InsDbContext;

            // The inner join drops any warehouse whose ShopId matches no shop row. The query only
            // runs in the database when ToList is called.
            var finalQuery = myEntities.TWarehouse.Join(myEntities.TShop, w => w.ShopId, s => s.ShopId, (w, s) => new { w, s })
                .Where(rt => rt.s.ShopId == CurrentUser.ShopId)
                .Select(item => new DBHelperItem
                {
                    Value = item.w.WarehouseId,
                    Code = item.w.WarehouseCode,
                    Name = item.w.WarehouseName,
                    Remark = item.w.Address
                }).ToList();
           
            return finalQuery;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MyListItem GetCurrentDefaultWarehouseListItem()
        {
            ServiceDBEntities myEntities = DbContextHelper.InsDbContext;

            // IsDefault is the only sort key, so when several warehouses share the top value, the
            // database decides which one comes first.
            var finalQuery = myEntities.TWarehouse.Join(myEntities.TShop, w => w.ShopId, s => s.ShopId, (w, s) => new { w, s })
                .Where(rt => rt.s.ShopId == CurrentUser.ShopId)
                .OrderByDescending(rt => rt.w.IsDefault)
                .Select(item => new MyListItem
                {
                    Value = item.w.WarehouseId,
                    Name = item.w.WarehouseName,
                });

            // FirstOrDefault yields null when the current shop has no warehouse, so callers must
            // check for it.
            return finalQuery.FirstOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TWarehouse GetCurrentDefaultWarehouse()
        {
            ServiceDBEntities myEntities = DbContextHelper.InsDbContext;

            var finalQuery = myEntities.TWarehouse.Join(myEntities.TShop, w => w.ShopId, s => s.ShopId, (w, s) => new { w, s })
                .Where(rt => rt.s.ShopId == CurrentUser.ShopId)
                .OrderByDescending(rt => rt.w.IsDefault)
                .Select(item => item.w);

            // Returns the whole warehouse row rather than a projection, and null for a shop
            // without warehouses.
            return finalQuery.FirstOrDefault();
        }
    }
}
