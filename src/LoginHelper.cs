using System;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 登录帮助类
    /// </summary>
    public static class LoginHelper
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(LoginHelper));

        /// <summary>
        /// 注销当前用户：删除其在线记录
        /// </summary>
        public static void LogOut()
        {
            var user = UserManager.CurrentUser;
            if (user == null)
            {
                return;
            }
            try
            {
                UserManager.Logout(user.UserId);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }
    }
}
