/*
 * Holds the user checks for name and code uniqueness, action permissions, and which shops and
 * warehouses a user may view. Permission checks build "moduleId_actionType" strings from the
 * user's roles, module actions and modules, then look for the requested pair. Shop visibility
 * comes from the user-to-shop mapping table, which AddUserShop replaces as a whole inside one
 * transaction, and warehouse ids are derived from the visible shop ids. User id 1 gets special
 * handling in the permission and shop queries. Every query uses DbContextHelper.InsDbContext.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.Number;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Web;

namespace ZalbeRio.BLL
{
    public partial class UserManager : BaseManager
    {
        /// <summary>
        /// 排除当前用户，判断此用户名是否已经存在。
        /// </summary>
        public static bool ExistsName(int userId, string userName)
        {
            // Excluding the user's own row means an unchanged name on an existing user is not a
            // conflict; a match on any other row returns true.
            return DbContextHelper.InsDbContext.TUser.Where(c => c.UserId != userId && c.UserName == userName).FirstOrDefault() != null;
        }

        public static bool IsSystemUser(int userId)
        {
            // An unknown id and a user whose IsSystem is not true both give false.
            return DbContextHelper.InsDbContext.TUser.Where(c => c.UserId == userId && c.IsSystem == true).FirstOrDefault() != null;
        }

        public static string GetNewCode(int primaryKeyValue)
        {
            string code;
            do
            {
                // Regenerates until ExistsCode reports the number unused by rows other than
                // primaryKeyValue; there is no retry limit.
                code = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.User);
            } while (ExistsCode(primaryKeyValue, code));
            return code;
        }

        /// <summary>
        /// 判断当前用户是否拥有此权限
        /// </summary>
        /// <param name="moduleId">2017-08-02 要求调用的时候，可以使用：GetUITableName</param>
        /// <returns></returns>
        public static bool IsAuthority(string moduleId, ActionType actionType)
        {
            if (string.IsNullOrEmpty(moduleId)) return false;

            if (UserManager.CurrentUser == null) return false;

            // User id 1 passes every check without any role lookup.
            if (UserManager.CurrentUser.UserId == 1) return true;

            Dictionary<int, string> userAuthority = GetUserAuthority(UserManager.CurrentUser.UserId);
            // Must match the value format built in GetUserAuthority: moduleId "X" with an action
            // whose enum name is "Y" gives "X_Y".
            var dictionaryValue = string.Format("{0}_{1}", moduleId, actionType.ToString());
            // The dictionary is reloaded from the database on every call, and ContainsValue scans
            // its values.
            if (userAuthority.ContainsValue(dictionaryValue))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 用户的权限：键为模块操作ID，值为“模块ID_操作类型”
        /// </summary>
        public static Dictionary<int, string> GetUserAuthority(int userId)
        {
            var db = DbContextHelper.InsDbContext;
            // Walks user, roles, role-action mappings, module actions and modules; Distinct
            // collapses rows reached through more than one role.
            var items = (from um in db.TUserRoleMapping
                         join rm in db.TRoleModuleActionMapping on um.RoleId equals rm.RoleId
                         join ma in db.TModuleAction on rm.ModuleActionId equals ma.ModuleActionId
                         join m in db.TModule on ma.MId equals m.MId
                         where um.UserId == userId
                         select new { ma.ModuleActionId, m.ModuleId, ma.ActionId }).Distinct().ToList();

            var result = new Dictionary<int, string>();
            foreach (var item in items)
            {
                // The indexer is used instead of Add, so a repeated ModuleActionId overwrites
                // rather than throws. An ActionId with no ActionType member formats as its number.
                result[item.ModuleActionId] = string.Format("{0}_{1}", item.ModuleId, ((ActionType)item.ActionId).ToString());
            }
            return result;
        }

        public static ReturnInfo AddUserShop(int userId, List<int> shopIds)
        {
            return AddUserViewShop(DbContextHelper.InsDbContext, userId, shopIds);
        }

        private static ReturnInfo AddUserViewShop(System.Object context, int userId, List<int> shopIds)
        {
            try
            {
                // If anything throws before Commit, disposing the uncommitted transaction rolls
                // the delete back, so the old mappings survive.
                using (var tran = ((ServiceDBEntities)context).Database.BeginTransaction())
                {
                    // ExecuteSqlCommand sends the {0} placeholder as a parameter, not as
                    // concatenated text.
                    string sql = "Delete FROM dbo.TUserShopMapping WHERE UserId={0}";
                    ((ServiceDBEntities)context).Database.ExecuteSqlCommand(sql, userId);

                    // An empty list leaves the user with no shops; duplicate ids insert duplicate
                    // rows.
                    foreach (int shopId in shopIds)
                    {
                        TUserShopMapping current = ((ServiceDBEntities)context).TUserShopMapping.Create();
                        current.ShopId = shopId;
                        current.UserId = userId;
                        ((ServiceDBEntities)context).TUserShopMapping.Add(current);
                    }
                    ((ServiceDBEntities)context).SaveChanges();
                    tran.Commit();
                }
                // Callers read 1 as success and -1 as failure, with the exception message.
                return new ReturnInfo(1, "");
            }
            catch(Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// This overload also deletes every existing mapping, leaving only this one shop.
        /// </summary>
        private static ReturnInfo AddUserViewShop(System.Object context, int userId, int shopId)
        {
            List<int> ids = new List<int>();
            ids.Add(shopId);
            return AddUserViewShop(context, userId, ids);
        }

        public static List<int> GetCurrentUserViewShopIdList()
        {
            var userId = CurrentUser.UserId;
            ZalbeRio.Data.ServiceDBEntities context = DbContextHelper.InsDbContext;
            // Because of the join, user id 1 gets only shops present in at least one mapping row;
            // Distinct removes repeats from several mappings.
            var results = from shop in context.TShop
                          join map in context.TUserShopMapping on shop.ShopId equals map.ShopId
                          where map.UserId == userId || userId == 1
                          select new { ShopId = shop.ShopId };
            return results.Distinct(m => m.ShopId).Select(m => m.ShopId).Cast<int>().ToList();
        }

        /// <summary>
        /// 当前用户可查看门店的仓库ID
        /// </summary>
        public static List<int> GetCurrentViewWarehouseIdList()
        {
            var shopIds = GetCurrentUserViewShopIdList();
            // The local id list becomes an IN filter; an empty list gives no warehouses.
            return DbContextHelper.InsDbContext.TWarehouse
                .Where(w => shopIds.Contains(w.ShopId))
                .Select(w => w.WarehouseId).ToList();
        }

        public static List<TShop> GetUserViewShop(int userId)
        {
            ZalbeRio.Data.ServiceDBEntities contextList = DbContextHelper.InsDbContext;
            // Unlike the join above, Any lets user id 1 see every shop, mapped or not.
            var results = from shop in contextList.TShop
                          where userId == 1 || contextList.TUserShopMapping.Any(map => map.ShopId == shop.ShopId && map.UserId == userId)
                          select new { S = shop };
            return results.Select(f => f.S).ToList<TShop>();
        }
    }//end class
}
