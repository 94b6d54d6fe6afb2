using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 登录结果
    /// </summary>
    public class LoginResult
    {
        /// <summary>
        /// 登录的用户
        /// </summary>
        public VUser Result { get; set; }

        /// <summary>
        /// 返回值：1 成功，0 用户已禁用，-11 用户不存在或密码错误
        /// </summary>
        public int ReturnValue { get; set; }
    }
}
