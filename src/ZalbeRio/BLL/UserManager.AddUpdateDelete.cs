/*
 * Writes user records and related rows through the shared context from
 * DbContextHelper.InsDbContext. It inserts and edits TUser rows, resets role mappings, keeps one
 * TOnlineUser row per user and passes bulk enable and delete to BaseManager by table and key name.
 * The static CurrentUser set by SetCurrentUser supplies the audit name in Add and Update and the
 * user id in UpdateOnlineUser, so it must be set before those calls to record who acted. Add,
 * Update and UpdateUserRoleMapping work inside a TransactionScope, and their writes persist only
 * when ts.Complete is reached. Add and Update turn exceptions into a ReturnInfo of -1 with the
 * message, while the other methods let them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Data.Entity;
using System.Transactions;
namespace ZalbeRio.BLL
{
    public partial class UserManager : BaseManager
    {
        /// <summary>
        /// 更新用户对应门店
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="shopId">门店ID</param>
        public static int UpdateShop(int userId, int shopId)
        {
            try
            {
                // Stays 0 when no TUser has the given id, so the caller can tell a missing user
                // from a saved change.
                int count = 0;
                ServiceDBEntities db = DbContextHelper.InsDbContext;

                TUser item = db.TUser.Where(e => e.UserId == userId).FirstOrDefault();
                if (item != null)
                {
                    // Only the shop id changes here; ShopName and the audit fields UpdatedDt and
                    // UpdatedUser keep their values, unlike in Update.
                    item.ShopId = shopId;
                    count = db.SaveChanges();
                }
                return count;
            }
            catch (Exception ex)
            {
                // Exceptions go back to the caller; nothing is folded into the return value.
                throw ex;
            }
        }


        /// <summary>
        /// 设置当前登录用户
        /// </summary>
        public static void SetCurrentUser(VUser item)
        {
            // Kept in the static CurrentUser, so every later call in this class sees this user
            // until it is set again; Add and Update take audit names from its UserName and
            // UpdateOnlineUser takes its UserId.
            CurrentUser = item;
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        public static ReturnInfo Update(Int32 userId, String userCode, String userName, Int32 shopId, String shopName, Nullable<Int32> departmentId, String qq, String mobile, String tel, String email, String address, String postNo, Byte gender, DateTime birthday, String hometown, String idCard, String contactUser, DateTime entryDt, Boolean isDimission, DateTime dimissionDt, String remark, Boolean enabled, Boolean isRepair)
        {
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    // Stays empty when no user has been set, so the audit name is written as an
                    // empty string.
                    string user = "";

                    if (CurrentUser != null)
                    {
                        user = CurrentUser.UserName;
                    }

                    ServiceDBEntities db = DbContextHelper.InsDbContext;
                    // If no row has this id, item is null and the first assignment throws; the
                    // catch below turns that into a -1 result carrying the exception message.
                    var item = db.TUser.Where(e => e.UserId == userId).FirstOrDefault();
                    item.UserCode = userCode;
                    item.UserName = userName;
                    item.ShopId = shopId;
                    item.ShopName = shopName;
                    item.DepartmentId = departmentId;
                    item.QQ = qq;
                    item.Mobile = mobile;
                    item.Tel = tel;
                    item.Email = email;
                    item.Address = address;
                    item.PostNO = postNo;
                    item.Gender = gender;
                    item.Birthday = birthday;
                    item.Hometown = hometown;
                    item.IDCard = idCard;
                    item.ContactUser = contactUser;
                    item.EntryDt = entryDt;
                    item.IsDimission = isDimission;
                    item.DimissionDt = dimissionDt;
                    item.Remark = remark;
                    item.Enabled = enabled;
                    // Among the audit fields only UpdatedDt and UpdatedUser change; CreatedDt,
                    // CreatedUser and Password keep their stored values.
                    item.UpdatedDt = GetServerDateTime();
                    item.UpdatedUser = user;
                    item.IsRepairUser = isRepair;
                    int count = db.SaveChanges();
                    // Exactly one saved entity counts as success; any other count leaves the scope
                    // without Complete, so disposing it rolls the change back and -1 is returned.
                    if (count == 1)
                    {
                        ts.Complete();
                        return new ReturnInfo(count, "");
                    }
                    else
                    {
                        return new ReturnInfo(-1, "");
                    }
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// Hashes the new password with BaseManager.GetPassword using the same second argument as
        /// Add, so a password set here is stored in the same form as one given at creation. There
        /// is no transaction or catch, and an unknown userCode leaves user null, so the assignment
        /// throws to the caller.
        /// </summary>
        public static ReturnInfo UpdatePassword(string userCode, string newPassword)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TUser user = db.TUser.Where(e => e.UserCode == userCode).FirstOrDefault();
            string pwd = BaseManager.GetPassword(newPassword, "123");
            user.Password = pwd;
            return new ReturnInfo(db.SaveChanges(), "");
        }

        /// <summary>
        /// 根据登录用户设置是否锁定状态
        /// </summary>
        /// <param name="userId">登录ID</param>
        /// <param name="enabled">是否激活</param>
        public static int UpdateEnabled(List<int> userId, bool enabled)
        {
            // The table and key column are passed by name, so BaseManager applies the flag to the
            // TUser rows with these ids and its count is returned unchanged.
            return BaseManager.UpdateEnabled("TUser", "UserId", userId, enabled);
        }

        /// <summary>
        /// 用户授权
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="roleIds">授权矩阵</param>
        public static int UpdateUserRoleMapping(int userId, List<int> roleIds)
        {
            using (TransactionScope ts = new TransactionScope())
            {
                int count = 0;
                //首先删除该用户下的所有授权
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                // ExecuteSqlCommand sends {0} as a parameter rather than pasting the id into the
                // text; the delete runs before any insert so the final mappings match roleIds
                // exactly.
                string sql = "delete TUserRoleMapping where UserId ={0}";
                db.Database.ExecuteSqlCommand(sql, userId);
                //重新进行授权
                foreach (var r in roleIds)
                {
                    TUserRoleMapping item = db.TUserRoleMapping.Create();
                    item.UserId = userId;
                    item.RoleId = r;
                    db.TUserRoleMapping.Add(item);
                    // SaveChanges runs once per role, so count holds only the last call's result,
                    // not a total; with an empty list it stays 0 even though the delete above
                    // still commits.
                    count = db.SaveChanges();
                }
                // Reached only when no statement threw; an exception skips Complete, so the delete
                // and any inserts roll back together when the scope is disposed.
                ts.Complete();
                return count;
            }
        }

        /// <summary>
        /// 更新在线用户表
        /// </summary>
        public static int UpdateOnlineUser(ActionType actionType, string formTitle, string formName)
        {
            int count = 0;
            DateTime now = GetServerDateTime();
            // With no current user nothing is written and 0 is returned, though the server time
            // above has already been fetched.
            if (UserManager.CurrentUser == null)
            {
                return count;
            }
            int userId = UserManager.CurrentUser.UserId;
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            var item = db.TOnlineUser.Where(e => e.UserId == userId).FirstOrDefault();
            // A single row per user is read by its first match and reused; the first call creates
            // it with LoginTimes 1 and OnlineState 1 whatever the action type is.
            if (item == null)
            {
                item = db.TOnlineUser.Create();
                item.UserId = userId;
                item.LoginDt = now;
                item.LogOutDt = null;
                item.OnlineState = 1;
                item.LoginTimes = 1;
                item.WorkStation = Environment.MachineName;
                item.IP = Utils.GetRealIP();
                item.FormName = formName;
                item.FormTitle = formTitle;
                item.ActionTypeId = (int)actionType;
                item.LastWorkDt = now;
                db.TOnlineUser.Add(item);
            }
            else if (actionType == ActionType.Login)
            {
                item.LoginDt = now;
                item.LogOutDt = null;
                item.OnlineState = 1;
                item.LoginTimes = item.LoginTimes + 1;
                item.WorkStation = Environment.MachineName;
                item.IP = Utils.GetRealIP();
                item.LastWorkDt = now;
                item.FormName = formName;
                item.FormTitle = formTitle;
                item.ActionTypeId = (int)actionType;
            }
            else if (actionType == ActionType.LogOut)
            {
                // Logout keeps LoginDt and LoginTimes, sets OnlineState to 0 and stamps LogOutDt
                // with now.
                item.LogOutDt = now;
                item.OnlineState = 0;
                item.WorkStation = Environment.MachineName;
                item.IP = Utils.GetRealIP();
                item.FormName = formName;
                item.FormTitle = formTitle;
                item.LastWorkDt = now;
                item.ActionTypeId = (int)actionType;
            }
            else
            {
                // Any other action records the form and time and marks the user online, so it also
                // sets OnlineState back to 1 after a logout.
                item.FormName = formName;
                item.FormTitle = formTitle;
                item.ActionTypeId = (int)actionType;
                item.LastWorkDt = now;
                item.OnlineState = 1;
            }
            count = db.SaveChanges();

            return count;
        }

        /// <summary>
        /// 新建用户
        /// </summary>
        public static ReturnInfo Add(string userCode, string userName, string password, int shopId, string shopName, Nullable<Int32> departmentId, string qq, string mobile, string tel, string email, string address, string postNo, Byte gender, DateTime birthday, String hometown, String idCard, String contactUser, DateTime entryDt, Boolean isDimission, DateTime dimissionDt, String remark, Boolean enabled, bool isRepair)
        {
            // Fetched once before the scope, so CreatedDt and UpdatedDt receive the same value.
            DateTime serverDt = GetServerDateTime();
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    string user = "";

                    if (CurrentUser != null)
                    {
                        user = CurrentUser.UserName;
                    }

                    // Same hashing call as UpdatePassword; only the hashed value is written to the
                    // row.
                    string pwd = BaseManager.GetPassword(password, "123");
                    ServiceDBEntities db = DbContextHelper.InsDbContext;
                    TUser item = db.TUser.Create();
                    item.UserCode = userCode;
                    item.UserName = userName;
                    item.Password = pwd;
                    item.DepartmentId = departmentId;
                    item.QQ = qq;
                    item.Mobile = mobile;
                    item.Tel = tel;
                    item.Email = email;
                    item.Address = address;
                    item.PostNO = postNo;
                    item.Gender = gender;
                    item.Birthday = birthday;
                    item.Hometown = hometown;
                    item.IDCard = idCard;
                    item.ContactUser = contactUser;
                    item.EntryDt = entryDt;
                    item.IsDimission = isDimission;
                    item.DimissionDt = dimissionDt;
                    item.Remark = remark;
                    item.Enabled = enabled;
                    item.IsSystem = false;
                    item.MachineName = Environment.MachineName;
                    item.IPAddress = Utils.GetRealIP();
                    item.CreatedDt = serverDt;
                    item.CreatedUser = user;
                    item.UpdatedDt = serverDt;
                    item.UpdatedUser = user;
                    item.State = 1;
                    item.IsSystem = false;
                    item.ShopId = shopId;
                    item.ShopName = shopName;
                    item.IsRepairUser = isRepair;
                    db.TUser.Add(item);

                    // After this save, the new row's UserId is read to link the user to its shop
                    // through AddUserViewShop on the same context, so both writes share the scope.
                    if (db.SaveChanges() == 1)
                    {
                        var r = AddUserViewShop(db, item.UserId, shopId);
                        // The scope is completed, and 1 returned, only when AddUserViewShop
                        // reports a nonzero Code; otherwise disposing the scope undoes the
                        // inserted user as well and -1 is returned.
                        if (r.Code != 0)
                        {
                            ts.Complete();
                            return new ReturnInfo(1, "");
                        }
                    }

                    return new ReturnInfo(-1, "");
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// Like UpdateEnabled, this hands BaseManager.Delete the table and key column names with
        /// the ids and returns its result unchanged.
        /// </summary>
        public static int Delete(List<int> userId)
        {
            return BaseManager.Delete("TUser", "UserId", userId);
        }

        /// <summary>
        /// 判断指定的编码是否存在
        /// </summary>
        public static bool ExistsCode(int userId,string userCode)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            // The row with the given userId is skipped, so an edit that keeps a user's own code is
            // not reported as a duplicate; if user 5 owns code A01, ExistsCode(5, "A01") is false
            // but ExistsCode(7, "A01") is true.
            return db.TUser.Where(e => e.UserId != userId && e.UserCode == userCode).FirstOrDefault() != null;
        }
    }
}
