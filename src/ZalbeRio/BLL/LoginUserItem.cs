using System;
using System.Data.Entity;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 记录登录信息
    /// </summary>
    public class LoginUserItem : BaseEntity
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool Remember { get; set; }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 最后登录信息
        /// </summary>
        public DateTime LastLoginDt { get; set; }
    }
}
