/*
 * Adds a department name, an admin flag and a derived gender label to the user record.
 */
namespace ZalbeRio.Data
{
    public class VUser : TUser
    {
        public string DepartmentName { get; set; }
        /// <summary>
        /// 是否管理员（属于系统角色）：1 是，0 否
        /// </summary>
        public int IsAdmin { get; set; }
        /// <summary>
        /// Gender 1 gives male, 2 gives female, and any other value gives undisclosed.
        /// </summary>
        public string GenderName { get { return Gender == 1 ? "男" : ((Gender == 2) ? "女" : "保密"); } }
    }

}
