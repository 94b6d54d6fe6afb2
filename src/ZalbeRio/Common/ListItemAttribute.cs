namespace ZalbeRio.Common
{
    /// <summary>
    /// 枚举成员的列表项（值与显示文本），用于填充下拉框
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false)]
    public class ListItemAttribute : System.Attribute
    {
        public ListItemAttribute(int value, string text)
        {
            Value = value;
            Text = text;
        }

        public int Value { get; set; }
        public string Text { get; set; }
    }
}
