namespace ZalbeRio.Api.Data
{
    /// <summary>
    /// Every string member starts empty rather than null. UserId and ActionTypeId start at 0, so an
    /// id that was never set cannot be told apart from one deliberately set to zero.
    /// </summary>
    public class DBAction : BaseDBApi
    {       
        /// <summary>
        /// 获取设置
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 获取设置
        /// </summary>
        public string FormName { get; set; } = "";

        /// <summary>
        /// 获取设置
        /// </summary>
        public string FormTitle { get; set; } = "";

        /// <summary>
        /// 获取设置
        /// </summary>
        public string FunctionName { get; set; } = "";

        /// <summary>
        /// 获取设置
        /// </summary>
        public string WorkStation { get; set; } = "";

        /// <summary>
        /// 获取设置
        /// </summary>
        public string Ip { get; set; } = "";

        /// <summary>
        /// 获取设置
        /// </summary>
        public string Mac { get; set; } = "";

        /// <summary>
        /// 获取设置
        /// </summary>
        public string Remark { get; set; } = "";

        /// <summary>
        /// 获取设置
        /// </summary>
        public int ActionTypeId { get; set; }

        /// <summary>
        /// 获取设置
        /// </summary>
        public string ModuleId { get; set; } = "";

    }
}
