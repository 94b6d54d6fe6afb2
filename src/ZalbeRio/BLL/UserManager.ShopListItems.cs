/*
 * Builds value/name lists of shops and warehouses for a given or the current user from the shared
 * DbContextHelper.InsDbContext. Shop lists are filtered either through TUserShopMapping or by the
 * user's own ShopId. Each query is run to a list before its rows are mapped into MyListItem
 * objects.
 */
using System.Collections.Generic;

namespace ZalbeRio.BLL
{
    using ZalbeRio.Common;
    using ZalbeRio.Data;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class UserManager: BaseManager
    {
        /// <summary>
        /// 获取当前用户可查看的门店
        /// </summary>
        /// <returns></returns>
        public static List<MyListItem> GetUserViewShopListItem(int userId)
        {
            var db = DbContextHelper.InsDbContext;
            // A shop is included only when it is enabled and either userId is 1, which sees every
            // enabled shop, or a TUserShopMapping row links the user to it. Results come highest
            // DisplayOrder first.
            var items = (from s in db.TShop
                         where s.Enabled == true && (userId == 1 || db.TUserShopMapping.Any(m => m.ShopId == s.ShopId && m.UserId == userId))
                         orderby s.DisplayOrder descending
                         select new
                         {
                             Value = s.ShopId,
                             Name = s.ShopName
                         }).Distinct(a => a.Value).ToList().Select(a => new MyListItem { Value = a.Value, Name = a.Name }).ToList();
            return items;
        }
        /// <summary>
        /// 获取当前用户可查看的门店
        /// </summary>
        /// <returns></returns>
        public static List<MyListItem> GetCurrentUserViewShopListItem()
        {
            // Applies the same rules as GetUserViewShopListItem to CurrentUser.UserId.
            return GetUserViewShopListItem(CurrentUser.UserId);
        }
        /// <summary>
        /// 获取用户属性门店
        /// </summary>
        /// <returns></returns>
        public static List<MyListItem> GetUserToShopListItem()
        {
            int userId = CurrentUser.UserId;
            var db = DbContextHelper.InsDbContext;
            // Inner join, so a user whose ShopId matches no TShop row yields an empty list. Unlike
            // GetUserViewShopListItem, the shop's Enabled flag is not checked here.
            var items = (from u in db.TUser
                         join s in db.TShop on u.ShopId equals s.ShopId
                         where u.UserId == userId
                         orderby s.DisplayOrder descending
                         select new
                         {
                             Value = s.ShopId,
                             Name = s.ShopName
                         }).ToList().Select(a => new MyListItem { Value = a.Value, Name = a.Name }).ToList();
            return items;
        }
        /// <summary>
        /// 获取当前用户门店的仓库
        /// </summary>
        /// <returns></returns>
        public static List<MyListItem> GetCurrentWarehouseListItem()
        {
            var db = DbContextHelper.InsDbContext;
            // The two sources are paired and filtered on ShopId, so the result holds the
            // warehouses of CurrentUser.ShopId only if that shop exists in TShop. No ordering is
            // applied, and the list is empty when the shop has no warehouses.
            var items = (from w in db.TWarehouse
                         from s in db.TShop
                         where w.ShopId == s.ShopId
                               && s.ShopId == CurrentUser.ShopId
                         select new
                         {
                             Value = w.WarehouseId,
                             Name = w.WarehouseName
                         }).ToList().Select(a => new MyListItem { Value = a.Value, Name = a.Name }).ToList();
            return items;
        }
    }
}
