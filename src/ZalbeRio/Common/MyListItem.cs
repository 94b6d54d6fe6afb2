using System.Collections.Generic;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 下拉框、列表框、选择助手的列表项
    /// </summary>
    public class MyListItem
    {
        public MyListItem()
        {
            Values = new List<int>();
            Names = new List<string>();
        }

        public MyListItem(int value, string name) : this()
        {
            Value = value;
            Name = name;
        }

        /// <summary>
        /// 带附加文本（如所属部门）的列表项
        /// </summary>
        public MyListItem(int value, string name, string text) : this(value, name)
        {
            Text = text;
        }

        /// <summary>
        /// 以编码为值的列表项
        /// </summary>
        public MyListItem(string code, string name) : this()
        {
            Code = code;
            Name = name;
        }

        /// <summary>
        /// 编号
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 附加文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 上级编号
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// 是否默认项
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// 多选时选中的编号
        /// </summary>
        public List<int> Values { get; set; }

        /// <summary>
        /// 多选时选中的名称
        /// </summary>
        public List<string> Names { get; set; }

        /// <summary>
        /// 是否清除选择
        /// </summary>
        public bool Clear { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
