using System;

namespace ZalbeRio.Api.Data
{
    /// <summary>
    /// Every string starts empty, so a new instance holds no null unless one is assigned.
    /// </summary>
    public class ClientItem
    {
        /// <summary>
        /// 获取或设置 Type
        /// </summary>
        public string Type { get; set; } = "";
        /// <summary>
        /// 获取或设置 系统名称
        /// </summary>
        public string OsName { get; set; }= "";
        /// <summary>
        /// 获取或设置 型号
        /// </summary>
        public string Model { get; set; }= "";
    }
}
