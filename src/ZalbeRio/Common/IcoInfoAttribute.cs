namespace ZalbeRio.Common
{
    /// <summary>
    /// 图标的工具提示文本与图标路径
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false)]
    public class IcoInfoAttribute : System.Attribute
    {
        public IcoInfoAttribute(string toolTipText, string icoPath)
        {
            ToolTipText = toolTipText;
            IcoPath = icoPath;
        }

        public string ToolTipText { get; set; }
        public string IcoPath { get; set; }
    }
}
