/*
 * Shared static helpers for business managers. They collect a category and its descendants from a
 * module's category list, and run formatted SQL updates, deletes and count checks against a
 * caller-named table through DbContextHelper.InsDbContext. They also wrap DES encoding of
 * passwords, turn RepairState values into int lists, estimate server time and parse
 * comma-separated results into ReturnInfo. Category lookup shares the static ChildItems list: the
 * public GetChildCategory clears it, the private recursive overload fills it, and that same list
 * object is returned. Server time is read from the database once and then advanced by a static
 * stopwatch.
 */
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using ZalbeRio.Common;
using System.Data.SqlClient;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 基础管理
    /// </summary>
    public partial class BaseManager
    {
        /// <summary>
        /// 服务端当前时间
        /// </summary>
        private static DateTime? NowDateTime = null;

        /// <summary>
        /// 自获取服务端时间后开始计时
        /// </summary>
        private static System.Diagnostics.Stopwatch SWTime = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// 子级编号集
        /// </summary>
        private static List<int> ChildItems = new List<int>();

        /// <summary>
        /// 根据类别Id返回其下级所有类别Id
        /// </summary>
        public static List<int> GetChildCategory(int? categoryId, string moduleId)
        {
            // All categories of the module are loaded once, and the recursion searches this
            // in-memory list instead of querying per level.
            var items = BaseCategoryInfoManager.GetList(moduleId);

            // A null or zero id means no filter: every category id of the module is returned, in
            // list order.
            if (!categoryId.HasValue || categoryId.Value == 0)
            {
                return items.Select(e => e.CategoryId).ToList();
            }

            var parent = items.Where(e => e.CategoryId == categoryId).FirstOrDefault();

            // Example: items 1 (parent 0), 2 (parent 1), 3 (parent 2) and 4 (parent 1) with
            // categoryId 1 give [2, 3, 4, 1]. The descendants come depth-first and the category
            // itself comes last.
            ChildItems.Clear();
            GetChildCategory(items, categoryId.Value);
            ChildItems.Add(parent.CategoryId);
            return ChildItems;
        }

        /// <summary>
        /// 递归查找子类
        /// </summary>
        private static void GetChildCategory(List<TBaseCategoryInfo> items, int categoryId)
        {
            // Each call scans the whole list for direct children of categoryId and recurses into
            // each child as it is found, so the output follows the list order depth-first.
            foreach (var item in items)
            {
                if (item.ParentId == categoryId)
                {
                    ChildItems.Add(item.CategoryId);
                    GetChildCategory(items, item.CategoryId);
                }
            }
        }

        /// <summary>
        /// 更新是否启用
        /// </summary>
        public static int UpdateEnabled(string tableName, string fieldName, List<int> ids, bool enabled)
        {
            var db = DbContextHelper.InsDbContext;
            string sql = "";

            // One id is written as an equality test, and several are joined by
            // Utils.ConvertListToString into an IN list. The ids go into the SQL text; only the
            // Enabled flag is bound as a parameter.
            if (ids.Count == 1)
            {
                sql = string.Format("UPDATE [dbo].[{0}] SET [Enabled]=@Enabled WHERE [{1}]={2}", tableName, fieldName, ids[0]);
            }
            else
            {
                var str = Common.Utils.ConvertListToString(ids);
                sql = string.Format("UPDATE [dbo].[{0}] SET [Enabled]=@Enabled WHERE [{1}] IN ({2})", tableName, fieldName, str);
            }


            var param = new SqlParameter("@Enabled", enabled);
            // Returns the affected row count from ExecuteSqlCommand.
            return db.Database.ExecuteSqlCommand(sql, param);
        }

        /// <summary>
        /// 更新是否设置为默认
        /// </summary>
        public static int UpdateDefault(string tableName, string fieldName, int id)
        {           
            var db = DbContextHelper.InsDbContext;
            var sql = "";

            // The flag is cleared on every row first and then set where fieldName equals id, so
            // afterwards only those rows carry IsDefault true. The returned count comes from the
            // second statement only.
            sql = string.Format("UPDATE [dbo].[{0}] SET [IsDefault]='false'", tableName);
            db.Database.ExecuteSqlCommand(sql);

            sql = string.Format("UPDATE [dbo].[{0}] SET [IsDefault]='true' WHERE [{1}]={2}", tableName, fieldName, id);
            return db.Database.ExecuteSqlCommand(sql);
        }

        /// <summary>
        /// 更新是否设置为默认
        /// </summary>
        public static int UpdateDefault(string moduleId, string tableName, string fieldName, int id)
        {
            var db = DbContextHelper.InsDbContext;
            var sql = "";

            // Same two-step reset as the overload above, limited to rows of one ModuleId; a null
            // moduleId is bound as an empty string.
            sql = string.Format("UPDATE [dbo].[{0}] SET [IsDefault]='false' WHERE [ModuleId]=@ModuleId", tableName);
            db.Database.ExecuteSqlCommand(sql, new SqlParameter("@ModuleId", moduleId ?? ""));

            sql = string.Format("UPDATE [dbo].[{0}] SET [IsDefault]='true' WHERE [{1}]={2} AND ModuleId=@ModuleId", tableName, fieldName, id);
            return db.Database.ExecuteSqlCommand(sql, new SqlParameter("@ModuleId", moduleId ?? ""));
        }

        /// <summary>
        /// 更新排序
        /// </summary>
        public static int UpdateDisplayOrder(string tableName, string fieldName, int id, int displayOrder)
        {
            var db = DbContextHelper.InsDbContext;
            var sql = "";

            // The key column name doubles as the parameter name, e.g. fieldName "ProductId" yields
            // "WHERE [ProductId]=@ProductId", which the second SqlParameter below matches.
            sql = string.Format("UPDATE dbo.{0} SET [DisplayOrder]=@DisplayOrder WHERE [{1}]=@{1}", tableName, fieldName);

            var param = new DbParameter[]{
                new SqlParameter("@DisplayOrder", displayOrder),
                new SqlParameter("@" + fieldName, id)

            };


            return db.Database.ExecuteSqlCommand(sql, param);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        protected static int Delete(string tableName, string fieldName, List<int> ids)
        {
            var db = DbContextHelper.InsDbContext;
            var sql = "";

            // Builds the same single-id or IN-list condition as UpdateEnabled and returns the
            // number of rows deleted.
            if (ids.Count == 1)
            {
                sql = string.Format(@"DELETE FROM [dbo].[{0}] WHERE [{1}]={2}", tableName, fieldName, ids[0]);
            }
            else
            {
                var str = Common.Utils.ConvertListToString(ids);
                sql = string.Format(@"DELETE FROM [dbo].[{0}] WHERE [{1}] IN ({2})", tableName, fieldName, str);
            }

            return db.Database.ExecuteSqlCommand(sql);
        }

        /// <summary>
        /// 加密密码
        /// </summary>
        public static string GetPassword(string password, string encryptKey)
        {
            // Decoding through GetRealPassword needs the same encryptKey that was used here.
            return ZalbeRio.Common.DES.Encode(password, encryptKey);
        }

        /// <summary>
        /// 解密密码
        /// </summary>
        public static string GetRealPassword(string encrytpPwd, string encryptKey)
        {
            return Common.DES.Decode(encrytpPwd, encryptKey);
        }

        /// <summary>
        /// 设置过滤状态
        /// </summary>
        public static List<int> GetRepairState(params RepairState[] state)
        {
            // Each RepairState is turned into an int through GetValue, keeping argument order;
            // calling with no arguments gives an empty list.
            List<int> item = new List<int>();

            foreach (RepairState r in state)
            {
                int i = r.GetValue();
                item.Add(i);
            }

            return item;
        }

        /// <summary>
        /// 表单流程
        /// </summary>
        public static List<int> GetProductStream(params RepairState[] state)
        {
            // Same conversion as GetRepairState.
            List<int> item = new List<int>();

            foreach (RepairState r in state)
            {
                int i = r.GetValue();
                item.Add(i);
            }

            return item;
        }

        /// <summary>
        /// 判断指定编号是否允许删除
        /// </summary>
        /// <param name="destTableName">判断的目标数据表</param>
        public static bool IsCanDelete(List<int> ids, string destTableName, string fieldName)
        {
            // An empty id list skips the query and reports the ids as deletable.
            bool result = true;
            var db = DbContextHelper.InsDbContext;
            string sql = string.Empty;

            if (ids.Count > 0)
            {
                if (ids.Count == 1)
                {
                    sql = string.Format("SELECT COUNT(*) FROM dbo.{0} WHERE {1}={2}", destTableName, fieldName, ids[0]);
                }
                else
                {
                    var strIds = ZalbeRio.Common.Utils.ConvertListToString(ids);
                    sql = string.Format("SELECT COUNT(*) FROM dbo.{0} WHERE {1} IN ({2})", destTableName, fieldName, strIds);
                }

                // The ids count as deletable only when no row in destTableName refers to them: a
                // count of 0 gives true and a count of 3 gives false. DefaultIfEmpty(0) treats a
                // query that returns no rows as a count of 0.
                result = db.Database.SqlQuery<int>(sql).DefaultIfEmpty(0).First() <= 0;
            }

            return result;
        }

        /// <summary>
        /// 获取服务器当前时间
        /// </summary>
        public static DateTime GetServerDateTime()
        {
            DateTime dt = DateTime.Now;

            // After the first successful read the database is not queried again. The result is the
            // cached server time plus the stopwatch milliseconds, e.g. 10:00:00.000 with 1500 ms
            // elapsed gives 10:00:01.500.
            if (NowDateTime.HasValue)
            {
                var elapsedTime = SWTime.ElapsedMilliseconds;
                return NowDateTime.Value.AddMilliseconds(elapsedTime);
            }

            try
            {
                // If the query throws, the local clock is returned and NowDateTime stays null, so
                // the next call queries again.
                var time = DbContextHelper.InsDbContext.Database.SqlQuery<DateTime>("SELECT  GETDATE()").First();

                dt = time;
                NowDateTime = time;

                SWTime.Start();              
            }
            catch { dt = DateTime.Now; }

            return dt;
            
        }

        /// <summary>
        /// 返回结果信息
        /// </summary>
        public static ZalbeRio.Common.ReturnInfo GetReturnInfo(object result)
        {
            // A null result maps to a -1 result with the fixed message. Otherwise the object is
            // turned into a string with ObjToString and parsed by the string overload.
            if (result == null)
            {
                return new ZalbeRio.Common.ReturnInfo(-1, "操作失败");
            }

            var str = result.ObjToString("");

            return GetReturnInfo(str);
        }

        /// <summary>
        /// 返回结果信息
        /// </summary>
        public static ZalbeRio.Common.ReturnInfo GetReturnInfo(string result)
        {
            string[] strs = null;
            // Expects "code,message" text. A first part of "1" gives code 1 and any other first
            // part gives -1; in both cases the second comma-separated part becomes the message.
            strs = result.ToString().Split(',');

            if (strs != null)
            {
                if (strs.Length > 0)
                {
                    if (strs[0] != "1")
                    {
                        //返回错误描述
                        return new ZalbeRio.Common.ReturnInfo(-1, strs[1]);
                    }

                    return new ZalbeRio.Common.ReturnInfo(1, strs[1]);
                }
            }

            return new ZalbeRio.Common.ReturnInfo(-1, "操作失败");
        }

        /// <summary>
        /// 检测数据库连接状态
        /// </summary>
        public static ZalbeRio.Common.ReturnInfo IsDBConnect()
        {
            ZalbeRio.Common.ReturnInfo ri = null;
            try {
                // Opens the context's own connection and reports 1 when its state becomes Open,
                // otherwise 0. Any exception also gives 0, with the exception message appended to
                // the text.
                DbConnection cn = DbContextHelper.InsDbContext.Database.Connection;
                cn.Open();

                if (cn.State == ConnectionState.Open)
                {
                    ri = new ZalbeRio.Common.ReturnInfo(1, "数据库连接状态正常");
                }
                else
                {
                    ri = new ZalbeRio.Common.ReturnInfo(0, "数据库连接异常");
                }
            }
            catch (Exception ex) {
                ri = new ZalbeRio.Common.ReturnInfo(0, "数据库连接异常，原因：" + ex.Message);
            }

            return ri;
        }
    }
}
