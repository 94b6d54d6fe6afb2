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
        public static ReturnInfo AddTToolBarFormMapping(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            List<TToolBarFormMapping> ts = (from p in srcContext.TToolBarFormMapping
                                            select p).ToList();
            foreach (TToolBarFormMapping t in ts)
            {
                string str = t.FormName;
                string str1 = t.Class;
                string str2 = t.Text;
                int? nullable = t.TypeId;
                int? nullable1 = t.SeriesNo;
                int? nullable2 = t.ControlId;
                TToolBarFormMapping tToolBarFormMapping = context.TToolBarFormMapping.Create();
                tToolBarFormMapping.FormName = str;
                tToolBarFormMapping.Class = str1;
                tToolBarFormMapping.Text = str2;
                tToolBarFormMapping.TypeId = nullable;
                tToolBarFormMapping.SeriesNo = nullable1;
                tToolBarFormMapping.ControlId = nullable2;
                context.TToolBarFormMapping.Add(tToolBarFormMapping);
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
        /// <summary>
        /// 清空t_User_Message表内容
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="server"></param>
        /// <returns></returns>
        public static ReturnInfo AddTUserMessage(string dbName, string server)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("TRUNCATE TABLE [t_User_Message]"); //截断表

                Helper dBM = new Helper(server);
                dBM.ExecuteSql(dbName, sb.ToString());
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
                sb.Append("TRUNCATE TABLE [t_ProductGuid]"); //截断表

                Helper dBM = new Helper(server);
                dBM.ExecuteSql(dbName, sb.ToString());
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
            if (simple)
                source=source.Where(s => SimpleMenuIds.Contains(s.MenuId));
            ts = source.ToList();
            using (var path = ts.GetEnumerator())
            {
                while (path.MoveNext())
                {
                    var t = path.Current;
                    TMainMenu tMainMenu = context.TMainMenu.Create();
                    tMainMenu.MenuId = t.MenuId;
                    tMainMenu.MenuGroupId = t.MenuGroupId;
                    tMainMenu.Caption = t.Caption;
                    tMainMenu.ClassName = t.ClassName;
                    tMainMenu.Ord = t.Ord;
                    tMainMenu.Enable = t.Enable;
                    tMainMenu.DepartId = t.DepartId;
                    tMainMenu.UseType = t.UseType;
                    context.TMainMenu.Add(tMainMenu);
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
                    tMainMenu.Caption = t.Caption;
                    tMainMenu.IconPath = t.IconPath;
                    tMainMenu.Ord = t.Ord;
                    tMainMenu.Enable = t.Enable;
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
