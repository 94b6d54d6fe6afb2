/*
 * Reads and writes a module's action rows through the context returned by
 * DbContextHelper.InsDbContext: Add inserts one row pairing a module with an action, GetList reads
 * that module's rows, and Delete removes them all with one SQL statement.
 */
using System.Linq;
using ZalbeRio.Data;
using System.Data.Entity;
using ZalbeRio.Common;
using System.Linq.Expressions;
using System.Data.Entity.Migrations;
using System.Collections.Generic;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 模块操作管理
    /// </summary>
    public class ModuleActionManager
    {
        /// <summary>
        /// 添加模块操作
        /// </summary>
        /// <param name="mid">模块ID</param>
        /// <param name="action">添加功能</param>
        public static int Add(int mid, ActionType action)
        {
            var db = DbContextHelper.InsDbContext;
            var a = db.TModuleAction.Create();
            a.ActionId = action.GetValue();
            a.MId = mid;
            a.ModuleActionId = Utils.ToInt(string.Format("SQFP_{0}_{1}", a.MId, a.ActionId), 0);
            db.TModuleAction.Add(a);
            // Returns the number of rows SaveChanges wrote.
            return db.SaveChanges();
        }

        /// <summary>
        /// 获取当前模块操作
        /// </summary>
        /// <param name="mid">模块ID</param>
        public static List<TModuleAction> GetList(int mid)
        {
            var query = DbContextHelper.InsDbContext.TModuleAction.Where(e => e.MId == mid);
            // Sorted by ActionId; a module with no rows gives an empty list.
            var result = query.OrderBy(e => e.ActionId).ToList();
            return result;
        }

        /// <summary>
        /// 删除模块操作
        /// </summary>
        /// <param name="mid">模块ID</param>
        public static int Delete(int mid)
        {
            var db = DbContextHelper.InsDbContext;
            // Runs directly against the database without loading entities, so it returns the count
            // of deleted rows.
            string cmd = string.Format("DELETE FROM TModuleAction WHERE MId={0}", mid);
            return db.Database.ExecuteSqlCommand(cmd);
        }
    }
}
