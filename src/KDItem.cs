namespace RaldeRel
{
    /// <summary>
    /// 桌面图标项：显示名称与对应的控件编号
    /// </summary>
    public class KDItem
    {
        public KDItem(string name, string code)
        {
            Name = name;
            Code = code;
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 控件编号
        /// </summary>
        public string Code { get; set; }
    }
}
