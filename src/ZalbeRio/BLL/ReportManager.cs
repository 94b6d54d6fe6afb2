/*
 * Reads and writes report template rows (TReport) through the context returned by
 * DbContextHelper.InsDbContext, looking rows up by id or by module and keeping a per-module
 * Default flag. Add, Update, UpdateDefault and Delete each finish with SaveChanges and return its
 * count of written entries rather than an id. Add makes a template the module's default when the
 * module has none yet. UpdateDefault clears the flag for the whole module with raw SQL before
 * marking the chosen row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public class ReportManager:BaseManager
    {
        /// <summary>
        /// 获取模版列表
        /// </summary>
        /// <returns></returns>
        public static List<TReport> GetAllList()
        {
            // The identity Select adds nothing; ToList loads every template of every module into
            // memory.
            return DbContextHelper.InsDbContext.TReport.Select(m => m).ToList();
        }
     
        /// <summary>
        /// 获取模版列表
        /// </summary>
        /// <param name="moduleId">模块编号</param>
        /// <param name="isDefault">是否默认</param>
        /// <returns></returns>
        public static List<TReport> GetListByModuleId(string moduleId,bool? isDefault=null)
        {
            // A null isDefault makes the second condition true for every row, so all of the
            // module's templates come back; true or false keeps only rows whose Default matches.
            return DbContextHelper.InsDbContext.TReport.Where(m => m.ModuleId == moduleId && (!isDefault.HasValue || m.Default == isDefault.Value)).ToList();
        }

        /// <summary>
        /// 获取模板
        /// </summary>
        /// <param name="reportId">ID</param>
        /// <returns></returns>
        public static TReport Get(int reportId)
        {
            var db = DbContextHelper.InsDbContext;
            // Returns null when no row has this id.
            return db.TReport.Where(m => m.ReportId == reportId).FirstOrDefault();
        }

        /// <summary>
        /// 获取默认模板
        /// </summary>
        /// <param name="moduleId">模块编号</param>
        /// <returns></returns>
        public static TReport GetDefault(string moduleId)
        {
            var db = DbContextHelper.InsDbContext;
            // Sorting the boolean descending puts true first, so a default row wins when one
            // exists; otherwise some non-default row of the module is returned, and null when the
            // module has no templates.
            return db.TReport.Where(m => m.ModuleId == moduleId).OrderByDescending(m => m.Default).FirstOrDefault();
        }

        /// <summary>
        /// 新增模板
        /// </summary>
        /// <param name="moduleId">模块编号</param>
        /// <param name="title">报表标题</param>
        /// <param name="files">报表模板</param>
        /// <param name="enabled">是否默认</param>
        /// <param name="isSystem">是否是系统</param>
        /// <returns></returns>
        public static int Add(string moduleId,string title, string reportName, byte[] files,bool enabled = false,bool isSystem=false, bool isDefaultPrinter = true, string PrinterName = "")
        {
            var now = GetServerDateTime();
            var db = DbContextHelper.InsDbContext;
            // fb is true when the module already has at least one default template.
            var fb = db.TReport.Where(m => m.ModuleId == moduleId && m.Default == true).Count() > 0;
            var model = db.TReport.Create();
            model.ModuleId = moduleId;
            model.ReportName = reportName;
            model.Files = files;
            model.Title = title;
            model.DisplayOrder = 0;
            model.CreatedDt = now;
            model.UpdatedDt = now;
            model.CreatedUser = UserManager.CurrentUser.UserName;
            model.UpdatedUser = UserManager.CurrentUser.UserName;
            // The module's first default is forced on whatever the caller passed. Once a default
            // exists, the enabled argument decides Default, while Enabled itself is always set to
            // true below.
            if(!fb)
            {
                model.Default = true;
            }
            else
            {
                model.Default = enabled;
            }
            model.Enabled = true;
            model.IsSystem = isSystem;
            model.IsDefaultPrinter = isDefaultPrinter;
            model.PrinterName = PrinterName;

            db.TReport.Add(model);
            // SaveChanges returns the number of entries written, normally 1 here, not the new
            // ReportId.
            var iResult=db.SaveChanges();
            return iResult;
        }
       
        /// <summary>
        ///更改模板
        /// </summary>
        /// <param name="reportId">ID</param>
        /// <param name="title">报表标题</param>
        /// <returns></returns>
        public static int Update(int reportId, string title, bool isDefaultPrinter = true, string PrinterName = "")
        {
            var db = DbContextHelper.InsDbContext;
            // The result is used without a null check, so reportId must name an existing row.
            var model = db.TReport.Where(m => m.ReportId == reportId).FirstOrDefault();
     
            model.Title = title;
            model.UpdatedDt = GetServerDateTime();
            model.UpdatedUser = UserManager.CurrentUser.UserName;
            model.IsDefaultPrinter = isDefaultPrinter;
            model.PrinterName = PrinterName;
            var iResult = db.SaveChanges();
            return iResult;
        }

        /// <summary>
        /// 更改默认报表
        /// </summary>
        /// <param name="moduleId">模块编号</param>
        /// <param name="reportId">ID</param>
        public static int UpdateDefault(string moduleId,int reportId)
        {
            var db = DbContextHelper.InsDbContext;
            // The parameterised statement runs at once against the database, apart from
            // SaveChanges, and clears Default on every row of the module.
            string sql="update TReport set [Default]=0 where [ModuleId]=@p1";
            SqlParameter param = new SqlParameter("@p1", moduleId);
            db.Database.ExecuteSqlCommand(sql, param);

            // This must come after the clear, or the statement above would reset the new default
            // too. Nothing checks that reportId belongs to moduleId, and a missing id fails on the
            // null result.
            db.TReport.Where(m => m.ReportId == reportId).FirstOrDefault().Default = true;
        
            // Writes only the tracked flag change; the earlier SQL update is not part of this
            // count.
            return db.SaveChanges();

        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="reportId">ID</param>
        /// <returns></returns>
        public static int Delete(int reportId)
        {
           
            var db = DbContextHelper.InsDbContext;
            var model = db.TReport.Where(m => m.ReportId == reportId).FirstOrDefault();
            if (model == null)
            {
                // -1 marks a missing row, distinct from any count SaveChanges can return.
                return -1;
            }

            db.TReport.Remove(model);
            return db.SaveChanges();
        }

        /// <summary>
        /// 判断是否系统模块
        /// </summary>
        /// <param name="reportId">Id</param>
        /// <returns></returns>
        public static bool IsSystem(int reportId)
        {
         
            // A missing row and a non-system row both give false.
            if ((DbContextHelper.InsDbContext.TReport.Where(m => m.ReportId == reportId && m.IsSystem == true)).FirstOrDefault() != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否存在重复标题
        /// </summary>
        /// <param name="moduleId">模块编号</param>
        /// <param name="title">报表标题</param>
        /// <returns></returns>
        public static bool ExistsName(string moduleId,string title)
        {

            // Titles are compared by plain equality, and only within the same module.
            if ((DbContextHelper.InsDbContext.TReport.Where(m => m.ModuleId ==moduleId && m.Title == title)).FirstOrDefault() != null)
            {
                return true;
            }
            return false;
        }
    }
}
