/*
 * Copies toolbar mappings, main menus and menu groups row by row from a source Entity Framework
 * context into a target context, and empties the user message and product guid tables with a
 * TRUNCATE statement sent through Helper. Each copy method reads its source table into memory,
 * adds one new target entity per row and commits the table with a single SaveChanges call. Every
 * method reports through ReturnInfo: 1 with an empty message on success, or -1 with a fixed
 * message or the exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalbeRio.DBM;
using ZalbeRio.Common;
using System.Management;
using System.Data;
using ZalbeRio.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.Transactions;
using System.Data.Entity;

namespace ZalbeRio.BLL
{
    public partial class DatabaseManager : BaseManager
    {
        /// <summary>
        /// Field values are copied unchanged, including TId and ParentId, so parent links in the
        /// target point at the same ids they used in the source.
        /// </summary>
        public static ReturnInfo AddTToolBarFormMapping(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            // ToList reads the whole source table before any target entity is created.
            List<TToolBarFormMapping> ts = (from p in srcContext.TToolBarFormMapping
                                            select p).ToList();
            foreach (TToolBarFormMapping t in ts)
            {
                TToolBarFormMapping tToolBarFormMapping = context.TToolBarFormMapping.Create();
                tToolBarFormMapping.ModuleId = t.ModuleId;
                tToolBarFormMapping.Title = t.Title;
                tToolBarFormMapping.DTip = t.DTip;
                tToolBarFormMapping.BarType = t.BarType;
                tToolBarFormMapping.ColIndex = t.ColIndex;
                tToolBarFormMapping.TId = t.TId;
                tToolBarFormMapping.BeginGroup = t.BeginGroup;
                tToolBarFormMapping.ParentId = t.ParentId;
                tToolBarFormMapping.Alignment = t.Alignment;
                context.TToolBarFormMapping.Add(tToolBarFormMapping);
            }
            try
            {
                // Success needs SaveChanges to report exactly one written entry per source row.
                // Any other changes already pending in context raise that count, which gives -1
                // after the save has already run. With an empty source and nothing pending, 0
                // equals 0 and the result is 1.
                if (context.SaveChanges() == ts.Count())
                {
                    return new ReturnInfo(1, "");
                }
                else
                    return new ReturnInfo(-1, "错误");
            }
            catch (Exception exception)
            {
                // Only SaveChanges is guarded here, so a failure while reading srcContext reaches
                // the caller as an exception.
                return new ReturnInfo(-1, exception.ToString());
            }
        }
        /// <summary>
        /// 清空t_User_Message表内容
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="server"></param>
        /// <returns></returns>
        public static ReturnInfo AddTUserMessage(string dbName, string server)
        {
            // The statement runs through Helper against the database dbName on server. Any
            // exception, such as a missing table, comes back as -1 with its text instead of being
            // thrown.
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("TRUNCATE TABLE [TUserMessage]"); //截断表

                Helper dBM = new Helper(server);
                dBM.ExecSql(dbName, sb.ToString());
                return new ReturnInfo(1, "");
            }
            catch (Exception exception)
            {
                return new ReturnInfo(-1, exception.ToString());
            }
        }
        /// <summary>
        /// 清空t_ProductGuid表内容
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="server"></param>
        /// <returns></returns>
        public static ReturnInfo AddTProductGuid(string dbName, string server)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // TRUNCATE has no WHERE clause, so every row in the table is removed.
                sb.Append("TRUNCATE TABLE [TProductGuid]"); //截断表

                Helper dBM = new Helper(server);
                dBM.ExecSql(dbName, sb.ToString());
                return new ReturnInfo(1, "");
            }
            catch (Exception exception)
            {
                return new ReturnInfo(-1, exception.ToString());
            }
        }

        public static ReturnInfo AddTMainMenu(ServiceDBEntities srcContext, ServiceDBEntities context,
            bool simple = false)
        {

            IQueryable<TMainMenu> source;
            List<TMainMenu> ts;
            source = srcContext.TMainMenu;
            // When simple is set, only rows whose MenuId appears in SimpleMenuIds are kept. The
            // filter is added to the query before ToList, so it applies when the rows are read.
            if (simple)
                source=source.Where(s => SimpleMenuIds.Contains(s.MenuId));
            ts = source.ToList();
            // Walking the list with an explicit enumerator has the same effect as foreach.
            using (var path = ts.GetEnumerator())
            {
                while (path.MoveNext())
                {
                    var t = path.Current;
                    TMainMenu tMainMenu = context.TMainMenu.Create();
                    tMainMenu.MenuId = t.MenuId;
                    tMainMenu.Title = t.Title;
                    tMainMenu.Name = t.Name;
                    tMainMenu.DisplayOrder = t.DisplayOrder;
                    tMainMenu.Enabled = t.Enabled;
                    tMainMenu.SubCount = t.SubCount;
                    context.TMainMenu.Add(tMainMenu);
                }
            }
            try
            {
                // This uses the same count check as the toolbar copy: pending changes in context
                // or a partial write give -1.
                if (context.SaveChanges() == ts.Count())
                {
                    return new ReturnInfo(1, "");
                }
                else
                    return new ReturnInfo(-1, "错误");
            }
            catch (Exception exception)
            {
                return new ReturnInfo(-1, exception.ToString());
            }
        }

        public static ReturnInfo AddTMenuGroup(ServiceDBEntities srcContext, ServiceDBEntities context,
            bool simple = false)
        {

            IQueryable<TMenuGroup> source;
            List<TMenuGroup> ts;
            source=srcContext.TMenuGroup;
            if (simple)
                source = source.Where(s => SimpleMenuIds.Contains(s.MenuId));
            ts = source.ToList();
            using (var path = ts.GetEnumerator())
            {
                while (path.MoveNext())
                {
                    var t = path.Current;
                    TMenuGroup tMainMenu = context.TMenuGroup.Create();
                    tMainMenu.MenuId = t.MenuId;
                    tMainMenu.Title = t.Title;
                    tMainMenu.Name = t.Name;
                    tMainMenu.DisplayOrder = t.DisplayOrder;
                    tMainMenu.Enabled = t.Enabled;
                    tMainMenu.SubCount = t.SubCount;
                    // GroupId is copied along with the menu fields, so each group keeps its source
                    // identity in the target.
                    tMainMenu.GroupId = t.GroupId;
                    context.TMenuGroup.Add(tMainMenu);
                }
            }
            try
            {
                if (context.SaveChanges() == ts.Count())
                {
                    return new ReturnInfo(1, "");
                }
                else
                    return new ReturnInfo(-1, "错误");
            }
            catch (Exception exception)
            {
                return new ReturnInfo(-1, exception.ToString());
            }
        }
    }
}
