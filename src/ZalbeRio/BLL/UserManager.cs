/*
 * Manages users for the business layer: it keeps the signed-in user in one static field and serves
 * user lookups from the database context. ToTable builds a composed user query that adds each
 * user's department name and an admin flag, and the GetById, GetByName, GetByCode and GetTop
 * lookups all read through it. The list methods return plain value/name pairs for selection lists,
 * and Get checks a user code and password pair. CurrentUser must be assigned before CurrentShopId
 * or IsAdmin is read, since both dereference it directly.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public partial class UserManager : BaseManager
    {
        /// <summary>
        /// Static, so it is one value shared by the whole process rather than per caller;
        /// CurrentUser reads and writes it with no extra logic.
        /// </summary>
        private static VUser _vuser;
        private static readonly string Cache_Authority_User;

        public static VUser CurrentUser
        {
            get
            {
                return _vuser;
            }
            set
            {
                _vuser = value;
            }
        }

        public static int CurrentShopId
        {
            get
            {
                // Throws if CurrentUser has not been assigned yet, because the null value is
                // dereferenced without a check.
                return CurrentUser.ShopId;
            }
        }

        public static TWarehouse CurrentWarehouse
        {
            get
            {
                // Recomputed on every read; nothing is cached at this level.
                return GetCurrentDefaultWarehouse();
            }
        }

        public static bool IsAdmin
        {
            get
            {
                bool result = false;
                // Only the value 1 counts as admin; ToTable produces 1 when the user holds any
                // role whose IsSystem is true, else 0.
                if (CurrentUser.IsAdmin == 1)
                    return true;
                return result;
            }
        }


        /// <summary>
        /// 用户视图（含部门名称、是否管理员）
        /// </summary>
        public static IQueryable<VUser> ToTable
        {
            get
            {
                ServiceDBEntities db = DbContextHelper.InsDbContext;

                // The left join through DefaultIfEmpty keeps users with no matching department,
                // whose DepartmentName then comes back null. The IsAdmin subquery runs per user
                // inside the same query. Nothing executes until a caller enumerates or calls
                // FirstOrDefault, so filters added later are folded into the database query.
                return from u in db.TUser
                       join d in db.TBaseCategoryInfo on u.DepartmentId equals d.CategoryId into dGroup
                       from d2 in dGroup.DefaultIfEmpty()
                       select new VUser
                       {
                           UserId = u.UserId,
                           UserCode = u.UserCode,
                           UserName = u.UserName,
                           DepartmentId = u.DepartmentId,
                           DepartmentName = d2.CategoryName,
                           QQ = u.QQ,
                           Password = u.Password,
                           Gender = u.Gender,
                           Mobile = u.Mobile,
                           Tel = u.Tel,
                           Email = u.Email,
                           Birthday = u.Birthday,
                           Address = u.Address,
                           Hometown = u.Hometown,
                           IDCard = u.IDCard,
                           PostNO = u.PostNO,
                           ContactUser = u.ContactUser,
                           EntryDt = u.EntryDt,
                           DimissionDt = u.DimissionDt,
                           IsDimission = u.IsDimission,
                           MachineName = u.MachineName,
                           IPAddress = u.IPAddress,
                           UpdatedDt = u.UpdatedDt,
                           UpdatedUser = u.UpdatedUser,
                           CreatedUser = u.CreatedUser,
                           CreatedDt = u.CreatedDt,
                           Remark = u.Remark,
                           State = u.State,
                           Enabled = u.Enabled,
                           IsSystem = u.IsSystem,
                           ShopName = u.ShopName,
                           ShopId = u.ShopId,
                           IsRepairUser = u.IsRepairUser,
                           IsAdmin = (from m in db.TUserRoleMapping
                                      join r in db.TRole on m.RoleId equals r.RoleId
                                      where m.UserId == u.UserId && r.IsSystem
                                      select m.MappingId).Any() ? 1 : 0,
                       };
            }
        }

        public static List<MyListItem> GetListItem(bool? enabled = null)
        {
            // With enabled null every user is returned; with true or false only users whose
            // Enabled matches, for example false lists just the disabled users.
            return DbContextHelper.InsDbContext.TUser
                .Where(u => (!enabled.HasValue || u.Enabled == enabled))
                .Select(u => new MyListItem() { Value = u.UserId, Name = u.UserName }).ToList();
        }
        /// <summary>
        /// 根据角色获取用户列表
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public static List<MyListItem> GetUserListItemByRoleId(int roleId)
        {
            var db = DbContextHelper.InsDbContext;
            // Inner join on the role mapping table, so users with no mapping for roleId are left
            // out, and each matching mapping row yields one list item.
            return db.TUser
                .Join(db.TUserRoleMapping, u => u.UserId, r => r.UserId, (u, r) => new { u, r })
                .Where(u => u.r.RoleId == roleId).Select(u => new MyListItem() { Value = u.u.UserId, Name = u.u.UserName }).ToList();
        }

        /// <summary>
        /// 获取维修人员
        /// </summary>
        /// <returns></returns>
        public static List<MyListItem> GetListItemByRepairUser()
        {
            return DbContextHelper.InsDbContext.TUser
                .Where(u => u.IsRepairUser == true)
                .Select(u => new MyListItem() { Value = u.UserId, Name = u.UserName }).ToList();
        }

        public static List<TUserRoleMapping> GetUserRoleByUserId(int userId)
        {
            return DbContextHelper.InsDbContext.TUserRoleMapping.Where(d => d.UserId == userId).ToList();
        }

        /// <summary>
        /// 最上层的新记录
        /// </summary>
        public static VUser GetTop()
        {
            // Returns null when there are no users; no ordering is applied before taking the first
            // row.
            return ToTable.FirstOrDefault();
        }

        /// <summary>
        /// 根据编码和密码获取用户信息
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static TUser Get(string userCode, string password)
        {
            var db = DbContextHelper.InsDbContext;

            // The plain password is passed through GetPassword with a fixed second argument before
            // the comparison, so stored passwords must be in that same transformed form for a
            // match. Returns null when code or password do not match.
            password = GetPassword(password, "123");
            return db.TUser.Where(u => u.UserCode == userCode && u.Password == password).FirstOrDefault();
        }

        /// <summary>
        /// 根据用户ID获取用户信息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static VUser GetById(int userId)
        {
            // Goes through ToTable, so the result includes DepartmentName and IsAdmin; null when
            // no user has this id.
            return ToTable.Where(u => u.UserId == userId).FirstOrDefault();
        }

        /// <summary>
        /// 根据用户名获取用户信息
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static VUser GetByName(string userName)
        {
            // When several users share a name, only the first row returned by the query is used;
            // null when none match.
            return ToTable.Where(u => u.UserName == userName).FirstOrDefault();
        }

        /// <summary>
        /// 根据用户编码获取用户信息
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public static VUser GetByCode(string userCode)
        {
            // Same pattern as GetByName, matching on UserCode instead; null when no user has this
            // code.
            return ToTable.Where(u => u.UserCode == userCode).FirstOrDefault();
        }
    }
}
