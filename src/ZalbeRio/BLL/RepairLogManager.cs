/*
 * Stores and reads repair log rows keyed by serial number through Entity Framework. Reads go
 * through ToQuery, which projects TRepairLog rows into VRepairLog, except GetCurrentLog, which
 * reads entities directly. Writes create a TRepairLog stamped with server time and the current
 * user name, with DisplayOrder 0 and Deleted false. Each write ends with SaveChanges, and the
 * saved count is wrapped in ReturnInfo. Overloads that take a ServiceDBEntities let callers share
 * their own context; the others use DbContextHelper.InsDbContext.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 售后返修-部件返修日志表
    /// </summary>
    public class RepairLogManager : BaseManager
    {
        /// <summary>
        /// 查询
        /// </summary>
        public static IQueryable<VRepairLog> ToQuery
        {
            get
            {
                var context = DbContextHelper.InsDbContext;
                // Nothing runs here: callers' Where, OrderBy and ToList calls extend this
                // projection into a single query that executes only when enumerated.
                return context.TRepairLog.Select(e => new VRepairLog()
                {
                    LogId = e.LogId,
                    SerialNumber = e.SerialNumber,
                    Content = e.Content,
                    CreatedDt = e.CreatedDt,
                    CreatedUser = e.CreatedUser,
                    Deleted = e.Deleted,
                    DisplayOrder = e.DisplayOrder,
                    LogType = e.LogType,
                });
            }
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <returns></returns>
        public static List<VRepairLog> GetList(string serialNumber)
        {
            // Matches the serial number exactly and applies no ordering; rows flagged Deleted are
            // included because nothing filters on that column.
            return ToQuery.Where(e => e.SerialNumber == serialNumber).ToList();
        }

        /// <summary>
        /// 获取估价单明细
        /// </summary>
        /// <param name="topCount"></param>
        /// <returns></returns>
        public static List<VRepairLog> GetList(int topCount)
        {
            var context = DbContextHelper.InsDbContext;
            // Keeps only Valuation-type rows and reduces them by Content through the key-selector
            // Distinct. It orders by DisplayOrder descending, so entries raised by
            // UpdateDisplayOrder come first, then takes topCount.
            return ToQuery.Where(e => e.LogType == (int)LogType.Valuation).Distinct(e => e.Content).OrderByDescending(e => e.DisplayOrder).Take(topCount).ToList();
        }

        /// <summary>
        /// 取出最新的维修内容
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <returns></returns>
        public static string GetCurrentLog(string serialNumber)
        {
            string content = string.Empty;

            var context = DbContextHelper.InsDbContext;

            // The newest row by CreatedDt wins; Deleted rows are not excluded.
            TRepairLog tRepairLog = context.TRepairLog.Where(e => e.SerialNumber == serialNumber).OrderByDescending(e => e.CreatedDt).FirstOrDefault();

            if (tRepairLog != null)
            {
                // Timestamp is shown to milliseconds, e.g. Content "X" becomes "X (" plus the
                // yyyy-MM-dd HH:mm:ss.fff time plus ")".
                content = string.Format("{0} ({1})", tRepairLog.Content, tRepairLog.CreatedDt.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            else
            {
                // An empty result here looks the same as a row whose Content was empty, so callers
                // cannot tell the two apart.
                content = string.Empty;
            }

            return content;
        }
        /// <summary>
        ///  增加系統操作記錄
        /// </summary>
        /// <param name="serialNumber">序列號</param>
        ///  <param name="objectType">對象類型</param>
        /// <param name="summary">摘要</param>
        /// <param name="bType">業務類型(收入/支出)</param>
        /// <param name="totalMoney">金額</param>
        /// <param name="context">上下文</param>
        /// <returns></returns>
        public static ReturnInfo AddSystemLog_Acccount(ServiceDBEntities context, string serialNumber, int objectType,string summary,int bType,decimal totalMoney)
        {
            string strType;
            // bType is compared with the integer value of BusinessType.Expenses; every other
            // value, including unexpected ones, is labelled as income.
            if (bType==EnumExtensions.GetValue(BusinessType.Expenses))
            {
                strType = "退款";
            }
            else
            {
                strType = "收入";
            }
            ObjectType tempObjectType = ((ObjectType)objectType);
            // Produces a parenthesised tuple of summary, label, object type name and amount;
            // summary, label and amount are quoted, the type name is not.
            string acccountStr = string.Format("('{0}','{1}',{2},'{3}')", summary, strType, EnumExtensions.GetName(tempObjectType), totalMoney);
            return Add(context, serialNumber, acccountStr, LogType.System);
        }

        /// <summary>
        /// 增加系统操作记录
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <param name="state">维修状态</param>
        /// <param name="actionType">操作类型</param>
        /// <param name="context">上下文</param>
        /// <param name="remark">系统操作说明</param>
        /// <returns></returns>
        public static ReturnInfo AddSystemLog(ServiceDBEntities context, string serialNumber, RepairState state, ActionType actionType, string remark = "")
        {
            // The state record is read through the same context that later saves the log row.
            TRepairState rstate = state.GetItem(context);
            // Doubled braces emit literal braces, so with the default remark the result is
            // {"StreamName":"…","StateName":"…","Action":"…","Remark":""}.
            string content = string.Format("{{\"StreamName\":\"{0}\",\"StateName\":\"{1}\",\"Action\":\"{2}\",\"Remark\":\"{3}\"}}",
                    rstate.StreamName,
                    rstate.StateName,
                    actionType.GetName(),
                    remark);
            return Add(context, serialNumber, content, LogType.System);
        }

        /// <summary>
        /// 增加系统操作记录
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber">序列号</param>
        /// <param name="content">记录内容</param>
        /// <returns></returns>
        public static ReturnInfo AddSystemLog(ServiceDBEntities context, string serialNumber, string content)
        {
            return Add(context, serialNumber, content, LogType.System);
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="context">数据容器</param>
        /// <param name="serialNumber">序列号</param>
        /// <param name="content">日志内容</param>
        /// <param name="logType">日志类型</param>
        /// <returns></returns>
        public static ReturnInfo Add(ServiceDBEntities context, string serialNumber, string content, LogType logType)
        {
            // DisplayOrder starts at 0, the base that UpdateDisplayOrder increments.
            TRepairLog item = context.TRepairLog.Create();
            item.SerialNumber = serialNumber;
            item.CreatedDt = BaseManager.GetServerDateTime();
            item.CreatedUser = UserManager.CurrentUser.UserName;
            item.Content = content;
            item.Deleted = false;
            item.DisplayOrder = 0;
            item.LogType = (int)logType;
            context.TRepairLog.Add(item);
            // SaveChanges commits every pending change in the passed context, not only this row,
            // and its count becomes the ReturnInfo result.
            return new ReturnInfo(context.SaveChanges());
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <param name="content">日志内容</param>
        /// <param name="logType">日志类型</param>
        /// <returns></returns>
        public static ReturnInfo Add(string serialNumber, string content, LogType logType = LogType.Default)
        {
            // Same steps as the overload above but on the shared InsDbContext, with
            // LogType.Default when no type is given.
            var context = DbContextHelper.InsDbContext;
            TRepairLog item = context.TRepairLog.Create();
            item.SerialNumber = serialNumber;
            item.CreatedDt = BaseManager.GetServerDateTime();
            item.CreatedUser = UserManager.CurrentUser.UserName;
            item.Content = content;
            item.Deleted = false;
            item.DisplayOrder = 0;
            item.LogType = (int)logType;
            context.TRepairLog.Add(item);
            return new ReturnInfo(context.SaveChanges());
        }

        /// <summary>
        /// 删除标记
        /// </summary>
        /// <param name="logId"></param>
        /// <param name="deleted"></param>
        /// <returns></returns>
        public static ReturnInfo Deleted(int logId, bool deleted)
        {
            var context = DbContextHelper.InsDbContext;
            TRepairLog item = context.TRepairLog.Where(e => e.LogId == logId).FirstOrDefault();
            if (item == null)
                return new ReturnInfo(-1, "操作失败");

            // Soft delete: the row stays and the flag takes the given value, so passing false
            // restores it.
            item.Deleted = deleted;
            return new ReturnInfo(context.SaveChanges());
        }

        #region Delete

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <returns></returns>
        public static ReturnInfo Delete(ServiceDBEntities context, string serialNumber)
        {
            // Hard delete: every row for the serial number is loaded and then removed. An
            // unmatched serial number removes nothing, but SaveChanges still commits the context's
            // other pending changes.
            foreach (var item in context.TRepairLog.Where(e => e.SerialNumber == serialNumber).ToList())
                context.TRepairLog.Remove(item);

            return new ReturnInfo(context.SaveChanges());
        }

        #endregion

        #region 更新

        /// <summary>
        /// 更新显示顺序
        /// </summary>
        /// <param name="logId">日志ID</param>
        /// <returns></returns>
        public static ReturnInfo UpdateDisplayOrder(int logId)
        {
            var context = DbContextHelper.InsDbContext;
            TRepairLog item = context.TRepairLog.Where(e => e.LogId == logId).FirstOrDefault();
            if (item == null)
                return new ReturnInfo(-1, "操作失败");

            // Each call adds one, e.g. 0 becomes 1 and then 2, raising the entry in GetList(int)'s
            // descending order.
            item.DisplayOrder = item.DisplayOrder + 1;
            return new ReturnInfo(context.SaveChanges());
        }

        #endregion
    }
}
