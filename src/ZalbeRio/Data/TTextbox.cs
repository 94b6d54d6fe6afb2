/*
 * Holds one text box's saved settings as plain, settable properties, tied to a module by ModuleId:
 * position, size, colours, input limits, default value and text, and flags. It has no logic or
 * checks, so callers must supply every value they need.
 */
namespace ZalbeRio.Data
{
    public class TTextbox
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 模型ID
        /// </summary>
        public string ModuleId { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        public int Top { get; set; }
        public int Left { get; set; }
        public string Name { get; set; }
        public int TextIndex { get; set; }
        public int TabIndex { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string BackColor { get; set; }
        /// <summary>
        /// A new instance has every bool false, so Enabled and Visible start false and the box is
        /// disabled and hidden until they are set.
        /// </summary>
        public bool Enabled { get; set; }
        public bool Readonly { get; set; }
        public string ForeColor { get; set; }
        public int MaxLength { get; set; }
        public bool Multiline { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        /// <summary>
        /// These int codes are not checked here, so any int is kept as given.
        /// </summary>
        public int TextAlign { get; set; }
        public int HelperType { get; set; }
        public int LimitType { get; set; }
        public string DefaultValue { get; set; }
        public string DefaultText { get; set; }
        public bool AllowNull { get; set; }
        public bool Visible { get; set; }
        public bool Stoped { get; set; }
        public int ControlType { get; set; }
        public int KeyType { get; set; }
    }
}
