/*
 * Reads user records and online-session records for the user manager. GetList narrows the shared
 * ToTable query with optional filters taken from a WUser. GetByDepartmentId selects one
 * department's users. GetOnlineUserList joins online-session rows to user rows through a context
 * from DbContextHelper. GetUserRealPassword forwards to GetRealPassword with a fixed second
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class UserManager : BaseManager
    {
         public static List<VUser> GetList(WUser item = null)
        {
            // Each filter below appends another Where, so every criterion that is set must match
            // together, and the query runs only at ToList.
            var q = ToTable;
            // A null filter object skips all criteria and returns every row ToTable yields.
            if (item != null)
            {
                // Text fields match by substring, so a UserCode of "01" matches "A012".
                // StrExt.HasValue decides whether a text field counts as set.
                if (StrExt.HasValue(item.UserCode))
                    q = q.Where(a => a.UserCode.Contains(item.UserCode));
                if (StrExt.HasValue(item.UserName))
                    q = q.Where(a => a.UserName.Contains(item.UserName));
                if (item.Gender.HasValue)
                    q = q.Where(a => a.Gender == item.Gender.Value);
                if (StrExt.HasValue(item.Mobile))
                    q = q.Where(a => a.Mobile.Contains(item.Mobile));
                if (StrExt.HasValue(item.Tel))
                    q = q.Where(a => a.Tel.Contains(item.Tel));
                if (StrExt.HasValue(item.Hometown))
                    q = q.Where(a => a.Hometown.Contains(item.Hometown));
                if (StrExt.HasValue(item.IDCard))
                    q = q.Where(a => a.IDCard.Contains(item.IDCard));
                if (item.IsDimission.HasValue)
                    q = q.Where(a => a.IsDimission == item.IsDimission.Value);
                if (item.Enabled.HasValue)
                    q = q.Where(a => a.Enabled == item.Enabled.Value);
                // A null or empty department list is treated as no department filter, not as a
                // filter that matches nothing.
                if (item.DepartmentId != null && item.DepartmentId.Count > 0)
                    q = q.Where(a => item.DepartmentId.Contains(a.DepartmentId.Value));
            }
            return q.ToList();
        }

        //通过部门id获取用户列表
        public static List<VUser> GetByDepartmentId(int departmentId)
        {
            return ToTable.Where(a => a.DepartmentId == departmentId).ToList();
        }

        public static List<VOnlineUser> GetOnlineUserList(){
            var c=DbContextHelper.InsDbContext;
            // Join is an inner join on UserId, so online rows whose UserId has no TUser row are
            // left out of the result.
            return c.TOnlineUser.Join(c.TUser, a => a.UserId,
                b => b.UserId, (a, b) => new VOnlineUser()
                {
                    ActionTypeId = a.ActionTypeId,
                    FormName = a.FormName,
                    FormTitle = a.FormTitle,
                    IP = a.IP,
                    LastWorkDt = a.LastWorkDt,
                    LoginDt = a.LoginDt,
                    LoginTimes = a.LoginTimes,
                    LogOutDt = a.LogOutDt,
                    Mac = a.Mac,
                    OnlineState = a.OnlineState,
                    UserId = a.UserId,
                    WorkStation = a.WorkStation,
                    UserCode = b.UserCode,
                    UserName = b.UserName,
                }).ToList();
        }

        public static string GetUserRealPassword(string password)
        {
            // Callers supply only the password, and the second argument is always the same
            // literal.
            return GetRealPassword(password, "123");
        }   
    }
}
