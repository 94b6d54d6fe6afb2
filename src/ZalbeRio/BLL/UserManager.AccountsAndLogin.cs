/*
 * Reads and writes user accounts in TUser and keeps login and activity records in TOnlineUser.
 * Each public method opens its own MyEntities context in a using block, so no context or tracked
 * entity is shared between calls. Read-only lookups pass true to the context constructor and
 * project rows into MyListItem pairs of user id and name. Save rewrites a user together with their
 * role mappings and superior chain in one SaveChanges call. Login compares a code and a
 * transformed password, while the RecordLoginTime and RecordUserBehavior methods update or append
 * TOnlineUser rows that stamp the client IP, MAC and machine name.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Migrations;
using System.Web;

namespace ZalbeRio.BLL
{
    public partial class UserManager : BaseManager
    {
        /// <summary>
        /// Returns every user, disabled ones included, with no filter or ordering.
        /// </summary>
        public static List<MyListItem> GetUserList()
        {
            using (var db = new MyEntities(true))
            {
                return (from l in db.TUser
                        select new MyListItem(l.UserId, l.UserName)).ToList();
            }
        }
        public static List<MyListItem> GetUserList(string mark)
        {
            using (var db = new MyEntities(true))
            {
                // RoleIds is a plain string, so mark is matched as a raw substring. markId becomes
                // 0 for non-matching or disabled users, and the where clause drops those. A user
                // whose UserId is itself 0 would also be dropped.
                return (from l in db.TUser
                        let markId = (l.RoleIds.Contains(mark) && l.Enabled == true) ? l.UserId : 0
                        where markId != 0
                        select new MyListItem(l.UserId, l.UserName)).ToList();
            }
        }
        /// <summary>
        /// The double dep is compared with DepartmentCode by equality, and only enabled users are
        /// kept.
        /// </summary>
        public static List<MyListItem> GetUserList(double dep)
        {
            using (var db = new MyEntities(true))
            {
                return (from l in db.TUser
                        where l.DepartmentCode == dep && l.Enabled == true
                        select new MyListItem(l.UserId, l.UserName)).ToList();
            }
        }
        public static List<MyListItem> GetUserList(int? roleId)
        {
            using (var db = new MyEntities(true))
            {
                // Cast to bool? makes FirstOrDefault yield null rather than false when no role row
                // matches, for example when roleId is null or unknown. isTop is therefore true
                // only when the role exists and is marked IsSystem.
                var isTop = (from r in db.TRole where r.RoleId == roleId select r.IsSystem).Cast<bool?>().FirstOrDefault();
                if (isTop == true)
                {
                    // A system role sees every enabled user.
                    return (from l in db.TUser
                            where l.Enabled == true
                            select new MyListItem(l.UserId, l.UserName)).ToList();
                }
                else if (roleId != null)
                {
                    // The token "@" + roleId + ":" keeps ids apart. For roleId 3 the token is
                    // "@3:", which matches "@1:@3:" but not "@13:", because the '@' must come
                    // directly before the 3.
                    return (from l in db.TUser
                            where l.RoleIds.Contains("@" + roleId + ":") && l.Enabled == true
                            select new MyListItem(l.UserId, l.UserName)).ToList();
                }
            }
            // Reached when roleId is null and no system role was found.
            return new List<MyListItem>();
        }
        public static List<MyListItem> GetUserList(List<int> roleId)
        {
            // An empty list returns at once without opening a context.
            if (roleId.Count == 0) return new List<MyListItem>();
            using (var db = new MyEntities(true))
            {
                // Only the IsSystem value of the first matching role row is read, so that single
                // row decides which branch runs.
                var isTop = (from r in db.TRole where roleId.Contains(r.RoleId) select r.IsSystem).Cast<bool?>().FirstOrDefault();
                if (isTop == true)
                {
                    // Unlike the int? overload, this branch does not filter on Enabled, so
                    // disabled users are returned too.
                    return (from l in db.TUser
                                select new MyListItem(l.UserId, l.UserName)).ToList();
                }
                else 
                {
                    // A user is kept when enabled and RoleIds holds the "@id:" token of any listed
                    // role.
                    return (from l in db.TUser
                                where l.Enabled == true && roleId.Any(e => l.RoleIds.Contains("@" + e + ":"))
                                select new MyListItem(l.UserId, l.UserName)).ToList();
                }
            }
        }
        public static List<MyListItem> GetSaleMan(int userId)
        {
            // Gets the subordinates of userId in the sales-area structure as an in-memory list.
            // Their ids are then sent to the second query as a Contains list.
            var user = GetStructureList(BaseStructureManager.SaleAreaId, userId);
            using (var db = new MyEntities(true))
            {
                // Names are read again from TUser. This result carries no orderby, so the Level
                // order from GetStructureList is not kept.
                return (from l in db.TUser
                        where user.Select(e => e.Value).Contains(l.UserId)
                        select new MyListItem(l.UserId, l.UserName)).ToList();
            }
        }

        /// <summary>
        /// 取得某结构中用户的下属（Value 为下属的用户ID）
        /// </summary>
        /// <param name="superiorTypeId">结构类型</param>
        /// <param name="userId">上级用户ID</param>
        private static List<MyListItem> GetStructureList(int superiorTypeId, int userId)
        {
            using (var db = new MyEntities(true))
            {
                // The query projects to an anonymous type and runs ToList first, so the MyListItem
                // constructor is called in memory. The Level order survives the second Select.
                return (from s in db.TUserSuperior
                        join u in db.TUser on s.UserId equals u.UserId
                        where s.SuperiorTypeId == superiorTypeId && s.SuperiorId == userId
                        orderby s.Level
                        select new { u.UserId, u.UserName }).ToList()
                        .Select(e => new MyListItem(e.UserId, e.UserName)).ToList();
            }
        }

        /// <summary>
        /// Returns the SaveChanges count, or 0 when no user has that id.
        /// </summary>
        public static int SetUserShopId(int userId, int shopId)
        {
            using (var db = new MyEntities())
            {
                var item = db.TUser.FirstOrDefault(e => e.UserId == userId);
                if (item != null)
                {
                    item.ShopId = shopId;
                    var c = db.SaveChanges();
                    return c;
                }
                return 0;
            }
        }

        /// <summary>
        /// Only assigns CurrentUser and does not touch the database.
        /// </summary>
        public static void SetUser(VUser user)
        {
            CurrentUser = user;
        }
        /// <summary>
        /// pwd is stored exactly as passed. Login compares the stored value with GetPassword
        /// output, so a caller must store that transformed form for the user to be able to log in.
        /// </summary>
        public static int SetPassword(int userId, string pwd)
        {
            using (var db = new MyEntities())
            {
                var item = db.TUser.FirstOrDefault(e => e.UserId == userId);
                if (item != null)
                {
                    item.Password = pwd;
                    var c = db.SaveChanges();
                    return c;
                }
                return 0;
            }
        }
        /// <summary>
        /// Performs the same lookup, assignment and save as SetPassword.
        /// </summary>
        public static int ResetPassword(int userId, string pwd)
        {
            using (var db = new MyEntities())
            {
                var item = db.TUser.FirstOrDefault(e => e.UserId == userId);
                if (item != null)
                {
                    item.Password = pwd;
                    var c = db.SaveChanges();
                    return c;
                }
                return 0;
            }
        }

        public static MyListItem GetUserListItem(int userId)
        {
            using (var db = new MyEntities(true))
            {
                // The left join through DefaultIfEmpty still returns users with no department,
                // with the department name null. The result is null when the user id does not
                // exist.
                return (from u in db.TUser
                        join d in db.TDepartment on u.DepartmentCode equals d.DepartmentCode into d1
                        from d in d1.DefaultIfEmpty()
                        where u.UserId == userId
                        select new MyListItem(u.UserId, u.UserName, d.DepartmentName)).FirstOrDefault();
            }
        }
        public static List<MyListItem> GetUserListItem(List<int> userId)
        {
            using (var db = new MyEntities(true))
            {
                // Unlike the single-id overload, this one does not include the department name in
                // the items.
                return (from u in db.TUser
                        join d in db.TDepartment on u.DepartmentCode equals d.DepartmentCode into d1
                        from d in d1.DefaultIfEmpty()
                        where userId.Contains(u.UserId)
                        orderby u.UserId == ZalbeRio.Common.Utils.UserId descending,
                                d.DepartmentId, u.RankCode, u.UserName
                        select new MyListItem(u.UserId, u.UserName)).ToList();
            }
        }

        public static long Save(TUser item, int[] roleId, int? superiorId1, int? superiorId2, int? superiorId3, int? superiorId4)
        {
            using (var db = new MyEntities())
            {
                // The stored row is read before it is overwritten so that its old UserManager
                // value is still known.
                var oldItem = db.TUser.FirstOrDefault(e => e.UserId == item.UserId);
                if (oldItem != null)
                {
                    var userManager = oldItem.UserManager;
                    // Every client that points at the old UserManager value is set to
                    // item.UserManager. This happens only when an existing row with a non-null
                    // value was found.
                    if (userManager != null) db.TClient.Where(e => e.UserManager == userManager).ForEachExt(e => e.UserManager = item.UserManager);
                }

                // A new user gets the current maximum id plus one, so a maximum of 1150 gives
                // 1151. It gets 1101 when the table is empty.
                if (item.UserId == 0) item.UserId = db.TUser.AnyExt() ? db.TUser.Max(e => e.UserId) + 1 : 1101;
                // AddOrUpdate matches on the key and then inserts the user or overwrites every
                // mapped column.
                db.TUser.AddOrUpdate(item);

                // All existing role mappings are removed before the new ones are added. A null or
                // empty roleId therefore leaves the user with no roles.
                var usRs = db.TUserRoleMapping.Where(a => a.UserId == item.UserId).ToList();
                db.TUserRoleMapping.RemoveRange(usRs);
                if (roleId != null)
                {
                    foreach (var id in roleId)
                    {
                        var ship = new TUserRoleMapping() { RoleId = id, UserId = item.UserId };
                        db.TUserRoleMapping.Add(ship);
                    }
                }

                // The superior chain is also replaced as a whole. Each non-null superiorIdN
                // becomes a row with Level N and SuperiorTypeId 14. With superiorId1 = 5 and
                // superiorId3 = 9, two rows are written at Level 1 and Level 3, with no Level 2.
                var sus = db.TUserSuperior.Where(e => e.UserId == item.UserId).ToList();
                db.TUserSuperior.RemoveRange(sus);
                if (superiorId1 != null)
                {
                    var ss = new TUserSuperior
                    {
                        UserId = item.UserId,
                        SuperiorId = superiorId1.Value,
                        SuperiorTypeId = 14,
                        Level = 1,
                    };
                    db.TUserSuperior.Add(ss);
                }
                if (superiorId2 != null)
                {
                    var ss = new TUserSuperior
                    {
                        UserId = item.UserId,
                        SuperiorId = superiorId2.Value,
                        SuperiorTypeId = 14,
                        Level = 2,
                    };
                    db.TUserSuperior.Add(ss);
                }
                if (superiorId3 != null)
                {
                    var ss = new TUserSuperior
                    {
                        UserId = item.UserId,
                        SuperiorId = superiorId3.Value,
                        SuperiorTypeId = 14,
                        Level = 3,
                    };
                    db.TUserSuperior.Add(ss);
                }
                if (superiorId4 != null)
                {
                    var ss = new TUserSuperior
                    {
                        UserId = item.UserId,
                        SuperiorId = superiorId4.Value,
                        SuperiorTypeId = 14,
                        Level = 4,
                    };
                    db.TUserSuperior.Add(ss);
                }
                // One SaveChanges commits the user, client, role and superior changes together.
                // The returned id is the one assigned above or the one passed in.
                db.SaveChanges();
                return item.UserId;
            }
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        public static LoginResult Login(string userCode, string pwd)
        {
            // The plain password is transformed before the query, and the comparison then runs in
            // the database against the stored value.
            var realPwd = GetPassword(pwd, "123");
            using (var db = new MyEntities(true))
            {
                // A disabled user still matches and gets Result filled, but with ReturnValue 0.
                // Callers must check ReturnValue before treating the login as accepted.
                var q = (from u in db.TUser
                         where u.UserCode == userCode && u.Password == realPwd
                         select new LoginResult { Result = new VUser { UserId = u.UserId, UserName = u.UserName }, ReturnValue = u.Enabled ? 1 : 0 /*是否禁用*/ }).FirstOrDefault();
                // The same -11 is returned whether the user code is unknown or the password is
                // wrong.
                if (q == null) return new LoginResult { ReturnValue = -11 }; //不存在
                return q;
            }
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        public static int? Logout(int? userId)
        {
            using (var db = new MyEntities())
            {
                // Only the first matching row is removed. Other rows for the same user, such as
                // those the insert-only methods below add, stay in place. The method returns 0 in
                // every case.
                var onlineUser = db.TOnlineUser.FirstOrDefault(e => e.UserId == userId);
                if (onlineUser != null) db.TOnlineUser.Remove(onlineUser);
                db.SaveChanges();
                return 0;
            }
        }

        /// <summary>
        /// 记录登录时间
        /// </summary>
        public static int? RecordLoginTime(int userId)
        {
            using (var db = new MyEntities())
            {
                // Reuses the user's first existing row if there is one, and otherwise creates a
                // row that starts with a count of 1.
                var oo = db.TOnlineUser.FirstOrDefault(e => e.UserId == userId);
                if (oo == null)
                {
                    oo = new TOnlineUser();
                    oo.UserId = userId;
                    oo.OnlineState = 1;
                    oo.LoginTimes = 1;

                    var ipAddress = Common.Utils.GetRealIP();
                    oo.IP = ipAddress;
                    oo.Mac = Common.Utils.GetMacAddressBySendARP();
                    oo.WorkStation = Environment.MachineName;

                    oo.ActionTypeId = 0;
                    oo.LastWorkDt = DateTime.Now;

                    db.TOnlineUser.Add(oo);
                }
                else
                {
                    // An existing row keeps the IP, MAC and workstation it was created with. Only
                    // its state, login count and time are refreshed.
                    oo.OnlineState = 1;
                    oo.LoginTimes++;

                    oo.LastWorkDt = DateTime.Now;
                }
                db.SaveChanges();
                return oo.LoginTimes;
            }
        }

        /// <summary>
        /// 记录登录时间（新账户）
        /// </summary>
        public static int RecordLoginTime2(int userId)
        {
            // Always inserts a new row without looking for an existing one, so repeated calls add
            // rows and each call returns 1.
            using (var db = new MyEntities())
            {
                var item = new TOnlineUser();
                item.UserId = userId;

                item.LoginTimes = 1;
                // User 1007 is written with no IP, MAC or workstation.
                if (userId == 1007)
                    item.OnlineState = 1; //返修总台（服务机）
                else
                {
                    item.OnlineState = 2; //登录

                    var ipAddress = Common.Utils.GetRealIP();
                    item.IP = ipAddress;
                    item.Mac = Common.Utils.GetMacAddressBySendARP();
                    item.WorkStation = Environment.MachineName;
                }  

                // Only users 1002 and 1003 get a form name. Every other user gets an empty string.
                switch (userId)
                {
                    case 1002:
                        item.FormName = "FrmClientEntry"; break;
                    case 1003:
                        item.FormName = "FrmWarehouseExit"; break;
                    default:
                        item.FormName = ""; break;
                }

                item.ActionTypeId = 0;
                item.LastWorkDt = DateTime.Now;

                db.TOnlineUser.Add(item);
                db.SaveChanges();

                return item.LoginTimes;
            }
        }

        /// <summary>
        /// 记录登录时间（根据用户编号）
        /// </summary>
        public static int RecordLoginTime(string userCode)
        {
            using (var db = new MyEntities())
            {
                // An unknown user code returns 0 and writes nothing.
                var user = db.TUser.FirstOrDefault(e => e.UserCode == userCode);
                if (user != null)
                {
                    var item = new TOnlineUser();
                    item.UserId = user.UserId;

                    item.LoginTimes = 1;
                    item.OnlineState = 2; //登录

                    var ipAddress = Common.Utils.GetRealIP();
                    if (ipAddress == "127.0.0.1") ipAddress = "10.0.0.1";//如果是插入、更新数据，则没有IP时强制设置为服务机的地址
                    item.IP = ipAddress;
                    item.Mac = Common.Utils.GetMacAddressBySendARP();
                    item.WorkStation = Environment.MachineName;

                    item.FormName = "";

                    item.ActionTypeId = 0;
                    item.LastWorkDt = DateTime.Now;

                    db.TOnlineUser.Add(item);
                    db.SaveChanges();

                    return item.LoginTimes;
                }
                return 0;
            }
        }

        /// <summary>
        /// 记录用户行为
        /// </summary>
        public static void RecordUserBehavior(int userId, string formName, string formTitle, ActionType actionType)
        {
            // Appends a new row on every call. LoginTimes and OnlineState are not set here, so
            // they keep whatever defaults the entity gives them.
            using (var db = new MyEntities())
            {
                var ipAddress = Common.Utils.GetRealIP();
                var mac = Common.Utils.GetMacAddressBySendARP();
                var computerName = Environment.MachineName;

                db.TOnlineUser.Add(new TOnlineUser()
                {
                    UserId = userId,
                    IP = ipAddress,
                    Mac = mac,
                    WorkStation = computerName,

                    FormName = formName,
                    FormTitle = formTitle,
                    ActionTypeId = EnumExtensions.GetValue(actionType),
                    LastWorkDt = DateTime.Now,
                });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// 记录用户行为
        /// </summary>
        public static int RecordUserBehavior(int userId, string formName, string formTitle, ActionType actionType, string userCode)
        {
            // Like the overload above, this always appends a row, but it also sets OnlineState 1,
            // LoginTimes 1 and the user code.
            using (var db = new MyEntities())
            {
                var item = new TOnlineUser();
                item.UserId = userId;

                item.LoginTimes = 1;
                item.OnlineState = 1; //服务机              

                var ipAddress = Common.Utils.GetRealIP();
                if (ipAddress == "127.0.0.1") ipAddress = "10.0.0.1";//如果是插入、更新数据，则没有IP时强制设置为服务机的地址
                item.IP = ipAddress;
                item.Mac = Common.Utils.GetMacAddressBySendARP();
                item.WorkStation = Environment.MachineName;

                item.FormName = formName;
                item.FormTitle = formTitle;
                item.ActionTypeId = EnumExtensions.GetValue(actionType);
                item.LastWorkDt = DateTime.Now;
                item.UserCode = userCode;

                db.TOnlineUser.Add(item);
                db.SaveChanges();
                // Returns OnlineId as it stands on the entity after SaveChanges, not the login
                // count.
                return item.OnlineId;
            }
        }
    }
}
