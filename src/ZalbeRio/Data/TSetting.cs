using System;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 系统配置表
    /// </summary>
    public class TSetting
    {
        /// <summary>
        /// 配置名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 配置值
        /// </summary>
        public string Value { get; set; }
    }
}
