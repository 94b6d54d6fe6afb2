/*
 * Reads and writes role records and the two link tables that tie roles to users and to module
 * actions, all through the context returned by DbContextHelper.InsDbContext. Queries filter TRole
 * on IsSystem, Enabled, RoleId or RoleName and materialize at once with ToList or FirstOrDefault.
 * Writes set fields on a fetched or newly created entity and call SaveChanges, and the
 * affected-row count becomes the result. The two mapping updates replace the whole set for one
 * user or one role by deleting the existing rows and then adding one row per given id, inside a
 * TransactionScope so the delete is undone unless Complete is reached. Bulk enable and bulk delete
 * pass a table name and key column to BaseManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using System.Runtime.CompilerServices;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 角色
    /// </summary>
    public class RoleManager : BaseManager
    {
        /// <summary>
        /// 获取所有列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TRole> GetAllList()
        {
            // Only system roles are excluded, whatever their Enabled value, whereas GetList
            // filters on both flags.
            return DbContextHelper.InsDbContext.TRole.Where(p => p.IsSystem == false).ToList();
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TRole> GetList(bool enabled, bool system = false)
        {
            // With the default, GetList(true) gives enabled non-system roles, and GetList(true,
            // true) gives enabled system roles.
            return DbContextHelper.InsDbContext.TRole.Where(p => p.Enabled == enabled && p.IsSystem == system).ToList();
        }

        /// <summary>
        /// 获取角色下拉列表(只有编号和名称)
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<MyListItem> GetListItem()
        {
            // The projection runs in the query, so only two columns are read; there is no IsSystem
            // or Enabled filter, so system and disabled roles are listed too.
            return DbContextHelper.InsDbContext.TRole.Select(p => new MyListItem() { Value = p.RoleId, Name = p.RoleName}).ToList();

        }

        /// <summary>
        /// 按主键获取对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TRole Get(int roleId)
        {
            // Yields null when no role has this id.
            return DbContextHelper.InsDbContext.TRole.Where(p => p.RoleId == roleId).FirstOrDefault();
        }

        /// <summary>
        /// 获取角色与功能项相关项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TRoleModuleActionMapping> GetRoleModuleActionByRoleId(int roleId)
        {
            return DbContextHelper.InsDbContext.TRoleModuleActionMapping.Where(p => p.RoleId == roleId).ToList();
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo Update(int roleId, string roleName, string remark, bool enabled)
        {
            ServiceDBEntities serviceDBEntities = DbContextHelper.InsDbContext;
            // roleId must name an existing role, since FirstOrDefault gives null otherwise and the
            // assignments below would then throw.
            TRole item = serviceDBEntities.TRole.Where(p => p.RoleId == roleId).FirstOrDefault();
            item.Remark = remark;
            item.RoleName = roleName;
            item.Enabled = enabled;
            // The SaveChanges count is wrapped with an empty message.
            return new ReturnInfo(serviceDBEntities.SaveChanges(), "");
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateEnabled(List<int> roleId, bool enabled)
        {
            // Passes the table name and key column as strings, so they must match the database
            // schema.
            return BaseManager.UpdateEnabled("TRole", "RoleId", roleId, enabled);
        }

        /// <summary>
        /// 更新用户与角色组
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="roleIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateUserRoleMapping(int userId, List<int> roleIds)
        {
            // If anything throws before Complete, disposing the scope rolls back the deletions, so
            // the user keeps the old roles.
            using (TransactionScope transactionScope = new TransactionScope())
            {
            ServiceDBEntities serviceDBEntities = DbContextHelper.InsDbContext;
            List<TUserRoleMapping> removeItems = serviceDBEntities.TUserRoleMapping.Where(m => m.UserId == userId).ToList();
            foreach (TUserRoleMapping mapping in removeItems)
            {
                serviceDBEntities.TUserRoleMapping.Remove(mapping);
            }
            // The deletions are written in their own SaveChanges, so the result below counts only
            // the inserted rows; for example, a user with 3 old mappings and roleIds [1, 2] gets
            // result 2, and an empty list removes all mappings and returns 0.
            serviceDBEntities.SaveChanges();

            foreach (int roleID in roleIds)
            {
                TUserRoleMapping item = serviceDBEntities.TUserRoleMapping.Create();
                item.RoleId = roleID;
                item.UserId = userId;
                serviceDBEntities.TUserRoleMapping.Add(item);
            }

            int result = serviceDBEntities.SaveChanges();
            // Reached only after both saves succeed, which commits the delete and the inserts
            // together.
            transactionScope.Complete();
            return result;
            }
        }

        /// <summary>
        /// 更新角色与功能项相关项
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="actionId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo UpdateRoleModuleActionMapping(int roleId, List<int> actionId)
        {
            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    ServiceDBEntities serviceDBEntities = DbContextHelper.InsDbContext;
                    // ExecuteSqlCommand turns the {0} placeholder into a parameter holding roleId,
                    // and it deletes the rows in the database without loading them into the
                    // context.
                    String sql = "Delete TRoleModuleActionMapping where roleId={0}";
                    serviceDBEntities.Database.ExecuteSqlCommand(sql, roleId);
                    foreach (int id in actionId)
                    {
                        TRoleModuleActionMapping item = serviceDBEntities.TRoleModuleActionMapping.Create();
                        item.RoleId = roleId;
                        item.ModuleActionId = id;
                        serviceDBEntities.TRoleModuleActionMapping.Add(item);
                    }
                    // Success needs one counted insert per id; for example, 4 ids must give 4. An
                    // empty list gives 0 equal to 0, so it clears all of the role's actions and
                    // succeeds. On a mismatch Complete is skipped and the raw delete is rolled
                    // back.
                    if (serviceDBEntities.SaveChanges() == actionId.Count)
                    {
                        transactionScope.Complete();
                        return new ReturnInfo(1, "");
                    }
                    return new ReturnInfo(-1, "功能权限设置失败！");
                }
                catch (Exception ex)
                {
                    // The exception is turned into a result and not rethrown; the scope is
                    // disposed without Complete, so the delete is undone.
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 删除角色与功能项相关项
        /// </summary>
        /// <param name="roleId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteRoleModuleActionMapping(int roleId)
        {
            ServiceDBEntities serviceDBEntities = DbContextHelper.InsDbContext;
            string sql = "Delete TRoleModuleActionMapping where roleId={0}";
            // This runs outside any transaction scope here, so the rows are deleted at once.
            serviceDBEntities.Database.ExecuteSqlCommand(sql, roleId);
        }

        /// <summary>
        /// 添加 角色与功能项相关项
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AddRoleModuleActionMapping(int roleId, int actionId)
        {
            ServiceDBEntities serviceDBEntities = DbContextHelper.InsDbContext;
            TRoleModuleActionMapping item = serviceDBEntities.TRoleModuleActionMapping.Create();
            item.RoleId = roleId;
            item.ModuleActionId = actionId;
            serviceDBEntities.TRoleModuleActionMapping.Add(item);
            // Returns the number of rows written, which is 1 for the single insert.
            return serviceDBEntities.SaveChanges();
        }

        /// <summary>
        /// 添加角色
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo Add(string roleName, string remark, bool enabled)
        {
            ServiceDBEntities serviceDBEntities = DbContextHelper.InsDbContext;
            TRole item = serviceDBEntities.TRole.Create();
            item.Remark = remark;
            item.RoleName = roleName;
            // New roles are always non-system, so they show up in GetAllList and IsSystemRole
            // returns false for them.
            item.IsSystem = false;
            item.Enabled = enabled;
            serviceDBEntities.TRole.Add(item);
            return new ReturnInfo(serviceDBEntities.SaveChanges(), "");
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(List<int> roleId)
        {
            // Delegates with the table and key column names and the full id list.
            return BaseManager.Delete("TRole", "RoleId", roleId);
        }

        /// <summary>
        /// 检查是否存在同名
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="roleName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistsName(int roleId, String roleName)
        {
            // Excluding roleId lets an edited role keep its own name; for a new role, pass an id
            // that no row has.
            return (DbContextHelper.InsDbContext.TRole.Where(p => p.RoleId != roleId && p.RoleName == roleName).FirstOrDefault() != null);
        }

        /// <summary>
        /// 是否为系统角色
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSystemRole(int roleId)
        {
            // An unknown id gives false, the same as a non-system role.
            return (DbContextHelper.InsDbContext.TRole.Where(p => p.RoleId == roleId && p.IsSystem == true).FirstOrDefault() != null);
        }
    }
}
