/*
 * Records, lists and purges user action logs stored in TActionLog. Add stamps a new row with the
 * current shop and the server time, saves it, and on success refreshes the online-user record.
 * GetQueryList starts from ToTable, a view that adds user, shop and action names, then applies
 * optional filters, newest-first ordering and paging. Delete removes rows by id, while DeleteDays
 * removes old rows only for shops the current user may view.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class LogDBManager : BaseManager
    {
        /// <summary>
        /// 操作日志视图（含门店、用户、操作类型名称）
        /// </summary>
        public static IQueryable<VActionLogList> ToTable
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                // Each join uses into plus DefaultIfEmpty, making it a left join. A log row whose
                // user, shop or action is missing is still returned, with null UserCode, UserName,
                // ShopName or ActionTypeName. The query is deferred and runs only when enumerated.
                return from l in db.TActionLog
                       join u in db.TUser on l.UserId equals u.UserId into uGroup
                       from u2 in uGroup.DefaultIfEmpty()
                       join s in db.TShop on l.ShopId equals s.ShopId into sGroup
                       from s2 in sGroup.DefaultIfEmpty()
                       join a in db.TAction on l.ActionTypeId equals a.ActionId into aGroup
                       from a2 in aGroup.DefaultIfEmpty()
                       select new VActionLogList
                       {
                           LogId = l.LogId,
                           UserId = l.UserId,
                           UserCode = u2.UserCode,
                           UserName = u2.UserName,
                           FormName = l.FormName,
                           FormTitle = l.FormTitle,
                           FunctionName = l.FunctionName,
                           WorkDate = l.WorkDate,
                           WorkStation = l.WorkStation,
                           IPAddressPublic = l.IPAddressPublic,
                           IPAddressPlace = l.IPAddressPlace,
                           IPAddressPrivate = l.IPAddressPrivate,
                           Mac = l.Mac,
                           Enabled = l.Enabled,
                           Remark = l.Remark,
                           ActionTypeId = l.ActionTypeId,
                           ActionTypeName = a2.ActionName,
                           ShopId = l.ShopId,
                           ShopName = s2.ShopName,
                       };
            }
        }

        public static void Add(int userId, string formTitle, string formName, string functionName, string workStation, string ipaddressPrivate, string ipaddressPublic, string ipaddressPlace, string mac, ActionType actionType, string code, string name)
        {
            // The code and name are folded into the remark; for example, code "A01" and name
            // "Sales" give "[A01]Sales". The other overload then cuts the remark.
            string remark = string.Format("[{0}]{1}", code, name);
            Add(userId, formTitle, formName, functionName, workStation, ipaddressPrivate, ipaddressPublic, ipaddressPlace, mac, actionType, remark);
        }

        //写操作日志
        public static void Add(int userId, string formTitle, string formName, string functionName, string workStation, string ipaddressPrivate, string ipaddressPublic, string ipaddressPlace, string mac, ActionType actionType, string remark)
        {
            try
            {
                var db = DbContextHelper.InsDbContext;
                TActionLog item = db.TActionLog.Create();
                // The shop comes from the current user session, not from a parameter.
                item.ShopId = UserManager.CurrentShopId;
                item.UserId = userId;
                item.FormTitle = formTitle;
                item.FormName = formName;
                item.FunctionName = functionName;
                item.WorkDate = BaseManager.GetServerDateTime();
                item.WorkStation = workStation;
                item.IPAddressPrivate = ipaddressPrivate;
                item.IPAddressPublic = ipaddressPublic;
                item.IPAddressPlace = ipaddressPlace;
                item.Mac = mac;
                item.Enabled = false;

                // The enum's integer value is stored here, and ToTable later matches it against
                // TAction.ActionId.
                item.ActionTypeId = (int)actionType;
                // The remark is passed through Utils.CutString with a limit of 95.
                item.Remark = Utils.CutString(remark, 95);

                db.TActionLog.Add(item);
                // The online-user update runs only when SaveChanges reports at least one written
                // row. If the save throws, the update is skipped.
                if (db.SaveChanges() > 0)//更新在线用户表
                    UserManager.UpdateOnlineUser(actionType, formTitle, formName);
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException ex)//保存时出现异常
            {
                // Both handlers pass the exception on, so a failed log write also fails the
                // caller.
                throw ex;
            }
            catch (Exception ex)//保存出现异常
            {
                throw ex;
            }
        }


        //查询列表。 item是查询条件；pageIndex, pageSize 是查询的页码和每页行数，为1表示第1页；totalCount 是返回的总行数；
        public static List<VActionLogList> GetQueryList(WActionLog item, int pageIndex, int pageSize, out int totalCount)
        {
            var q = ToTable;
            if (item != null)
            {
                // StartDt is inclusive and EndDt is exclusive. A start at midnight of one day and
                // an end at midnight of the next covers exactly that day.
                if (item.StartDt != null)
                    q = q.Where(p => p.WorkDate >= (DateTime)item.StartDt);
                if (item.EndDt != null)
                    q = q.Where(p => p.WorkDate < (DateTime)item.EndDt);
                if (item.UserCode.HasValue())
                    q = q.Where(p => p.UserCode.Contains(item.UserCode));
                if (item.UserName.HasValue())
                    q = q.Where(p => p.UserName.Contains(item.UserName));
                if (item.FormTitle.HasValue())
                    q = q.Where(p => p.FormTitle.Contains(item.FormTitle));
                if (item.WorkStation.HasValue())
                    q = q.Where(p => p.WorkStation.Contains(item.WorkStation));
                // A single IP filter matches either the private or the public address.
                if (item.IP.HasValue())
                    q = q.Where(p => p.IPAddressPrivate.Contains(item.IP) || p.IPAddressPublic.Contains(item.IP));
                if (item.Mac.HasValue())
                    q = q.Where(p => p.Mac.Contains(item.Mac));
                if (item.ActionTypeName.HasValue())
                    q = q.Where(p => p.ActionTypeName.Contains(item.ActionTypeName));
            }

            // The newest-first order must be set before paging so that each page is taken from a
            // fixed sequence.
            q = q.OrderByDescending(p => p.WorkDate);
            // Callers pass a 1-based page number, so page 1 is sent to PagedList as 0.
            var list = new PagedList<VActionLogList>(q, pageIndex - 1, pageSize);
            totalCount = list.TotalCount;
            return list;
        }


        //删除日志
        public static int Delete(List<int> logId)
        {
            // This delegates to the base Delete with the table and key column names. Unlike
            // DeleteDays, it applies no shop restriction.
            return Delete("TActionLog", "LogId", logId);
        }

        //删除days天之前的日志。 days：指定删除几天前的日志， 例如，设置为30则删除30天以前的日志。
        public static int DeleteDays(int days)
        {
            var db = DbContextHelper.InsDbContext;
            // The viewable shop ids are joined with commas and inserted into the IN list; for
            // example, ids 3 and 7 become "IN (3,7)".
            string shopIdList = Utils.ConvertListToString(UserManager.GetCurrentUserViewShopIdList(), ",");
            // The cutoff uses the database clock. With days = 30, rows whose WorkDate is more than
            // 30 days before now are removed. The value of days is bound to @p0.
            string sql = string.Format("DELETE FROM TActionLog WHERE WorkDate<DATEADD(day, -@p0, getdate()) AND ShopId IN ({0}) ", shopIdList);
            // The method returns the number of rows deleted.
            return db.Database.ExecuteSqlCommand(sql, days);
        }


    }
}
