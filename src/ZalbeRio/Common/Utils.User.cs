namespace ZalbeRio.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// 当前登录用户的编号，未登录为0
        /// </summary>
        public static int UserId
        {
            get
            {
                var user = ZalbeRio.BLL.UserManager.CurrentUser;
                return user == null ? 0 : user.UserId;
            }
        }
    }
}
