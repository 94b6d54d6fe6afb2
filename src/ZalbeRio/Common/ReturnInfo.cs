/*
 * Holds an integer status code and a message for an operation result.
 */
namespace ZalbeRio.Common
{
    /// <summary>
    ///     返回结果类
    /// </summary>
    public class ReturnInfo
    {
        /// <summary>
        ///     返回状态码，0表示正常，非0表示异常，操作失败，异常码在注释中说明
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        ///     附带消息信息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// By default Code is 1, which the Code convention treats as failure, so success needs an
        /// explicit 0.
        /// </summary>
        public ReturnInfo(int code = 1, string message = "")
        {
            Code = code;
            Message = message;
        }
    }
}
