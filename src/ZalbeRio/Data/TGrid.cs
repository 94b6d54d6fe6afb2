/*
 * Describes the display and editing settings of one grid column as a flat set of read-write
 * properties, each passed straight to a private field with no checks or side effects. Related
 * members are not linked: a width and its default, a stored title and a custom one, or the several
 * editability flags are kept apart, so any precedence between them is left to the code reading the
 * object.
 */
using System;

namespace ZalbeRio.Data
{
    /// 列表设置信息
    public class TGrid
    {
        /// <summary>
        /// Zero until assigned, so a fresh instance looks the same as one whose key really is zero.
        /// </summary>
        private int _GridId;
        /// <summary>
        /// 列表设置编号
        /// </summary>
        public int GridId
        {
            get { return _GridId; }
            set { _GridId = value; }
        }

        /// <summary>
        /// Held as a string, unlike the integer GridId; null until set and stored exactly as given.
        /// </summary>
        private string _ModuleId;
        /// <summary>
        /// 模块编号
        /// </summary>
        public string ModuleId
        {
            get { return _ModuleId; }
            set { _ModuleId = value; }
        }

        /// <summary>
        /// No range or uniqueness check: two settings may share an index, and negative values are
        /// stored as given.
        /// </summary>
        private int _ColIndex;
        /// <summary>
        /// 列序列
        /// </summary>
        public int ColIndex
        {
            get { return _ColIndex; }
            set { _ColIndex = value; }
        }

        /// <summary>
        /// Defaults to false; the class applies no scope itself and only records the flag for
        /// readers.
        /// </summary>
        private Boolean _IsAllSetting;
        /// <summary>
        /// 对所有对象起作用
        /// </summary>
        public Boolean IsAllSetting
        {
            get { return _IsAllSetting; }
            set { _IsAllSetting = value; }
        }

        private string _Title;
        /// <summary>
        /// 系统默认列标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// Kept apart from Title rather than overwriting it, so the stored title survives when a
        /// custom one is set or cleared.
        /// </summary>
        private string _CustomTitle;
        /// <summary>
        /// 自定义列标题
        /// </summary>
        public string CustomTitle
        {
            get { return _CustomTitle; }
            set { _CustomTitle = value; }
        }

        private string _FieldsName;
        /// <summary>
        /// 列字段名
        /// </summary>
        public string FieldsName
        {
            get { return _FieldsName; }
            set { _FieldsName = value; }
        }

        /// <summary>
        /// The field name and its alias are independent strings; setting one never fills in the
        /// other.
        /// </summary>
        private string _AliasesFieldsName;
        /// <summary>
        /// 列别名
        /// </summary>
        public string AliasesFieldsName
        {
            get { return _AliasesFieldsName; }
            set { _AliasesFieldsName = value; }
        }

        /// <summary>
        /// ColWidth and DefaultColWidth are separate numbers; setting one does not change the
        /// other, and neither rejects zero or negative widths.
        /// </summary>
        private int _ColWidth;
        /// <summary>
        /// 列宽
        /// </summary>
        public int ColWidth
        {
            get { return _ColWidth; }
            set { _ColWidth = value; }
        }

        private int _DefaultColWidth;
        /// <summary>
        /// 默认列宽
        /// </summary>
        public int DefaultColWidth
        {
            get { return _DefaultColWidth; }
            set { _DefaultColWidth = value; }
        }

        /// <summary>
        /// Both alignments are raw integers; no mapping from number to alignment is defined here,
        /// so any int is stored.
        /// </summary>
        private int _ColumnHeaderHAlignment;
        /// <summary>
        /// 标题头水平显示样式
        /// </summary>
        public int ColumnHeaderHAlignment
        {
            get { return _ColumnHeaderHAlignment; }
            set { _ColumnHeaderHAlignment = value; }
        }

        private int _ColumnCellHAlignment;
        /// <summary>
        /// 列水平显示样式
        /// </summary>
        public int ColumnCellHAlignment
        {
            get { return _ColumnCellHAlignment; }
            set { _ColumnCellHAlignment = value; }
        }

        private string _ColFormat;
        /// <summary>
        /// 列格式
        /// </summary>
        public string ColFormat
        {
            get { return _ColFormat; }
            set { _ColFormat = value; }
        }

        private Boolean _ColVisible;
        /// <summary>
        /// 是否显示
        /// </summary>
        public Boolean ColVisible
        {
            get { return _ColVisible; }
            set { _ColVisible = value; }
        }

        /// <summary>
        /// ColAllowEdit, Readonly and Editable are three independent flags; the setters do not keep
        /// them consistent, so ColAllowEdit and Readonly can both be true at once.
        /// </summary>
        private Boolean _ColAllowEdit;
        /// <summary>
        /// 该列是否允许编辑
        /// </summary>
        public Boolean ColAllowEdit
        {
            get { return _ColAllowEdit; }
            set { _ColAllowEdit = value; }
        }

        private Boolean _Readonly;
        /// <summary>
        /// 该列是否只读
        /// </summary>
        public Boolean Readonly
        {
            get { return _Readonly; }
            set { _Readonly = value; }
        }

        private Boolean _IsHelp;
        /// <summary>
        /// 是否弹出主表
        /// </summary>
        public Boolean IsHelp
        {
            get { return _IsHelp; }
            set { _IsHelp = value; }
        }

        /// <summary>
        /// An integer code with no meaning defined in this class; it is held whether or not IsHelp
        /// is true.
        /// </summary>
        private int _HelpType;
        /// <summary>
        /// 弹出类型
        /// </summary>
        public int HelpType
        {
            get { return _HelpType; }
            set { _HelpType = value; }
        }

        /// <summary>
        /// EmptyMessage is stored independently of AllowEmpty; nothing here uses it or clears it
        /// when AllowEmpty is true.
        /// </summary>
        private Boolean _AllowEmpty;
        /// <summary>
        /// 允许值为空
        /// </summary>
        public Boolean AllowEmpty
        {
            get { return _AllowEmpty; }
            set { _AllowEmpty = value; }
        }

        private string _EmptyMessage;
        /// <summary>
        /// 空值信息
        /// </summary>
        public string EmptyMessage
        {
            get { return _EmptyMessage; }
            set { _EmptyMessage = value; }
        }

        private Boolean _Stoped;
        /// <summary>
        /// 是否停用
        /// </summary>
        public Boolean Stoped
        {
            get { return _Stoped; }
            set { _Stoped = value; }
        }

        /// <summary>
        /// Stoped and Frozen default to false and carry no behaviour in this class.
        /// </summary>
        private Boolean _Frozen;
        /// <summary>
        /// 是否冻结
        /// </summary>
        public Boolean Frozen
        {
            get { return _Frozen; }
            set { _Frozen = value; }
        }

        private int _ColDataType;
        /// <summary>
        /// 字段数据类型
        /// </summary>
        public int ColDataType
        {
            get { return _ColDataType; }
            set { _ColDataType = value; }
        }

        /// <summary>
        /// SumTitle and AllowShowSumRow are independent: a title may be set while the sum row flag
        /// is false.
        /// </summary>
        private string _SumTitle;
        /// <summary>
        /// 合计
        /// </summary>
        public string SumTitle
        {
            get { return _SumTitle; }
            set { _SumTitle = value; }
        }

        private Boolean _AllowShowSumRow;
        /// <summary>
        /// 合计行
        /// </summary>
        public Boolean AllowShowSumRow
        {
            get { return _AllowShowSumRow; }
            set { _AllowShowSumRow = value; }
        }

        /// <summary>
        /// A free integer kept apart from AllowSort, so a mode may be recorded while sorting is
        /// disabled.
        /// </summary>
        private int _ColSortMode;
        /// <summary>
        /// 排序模式
        /// </summary>
        public int ColSortMode
        {
            get { return _ColSortMode; }
            set { _ColSortMode = value; }
        }

        private Boolean _Editable;
        /// <summary>
        /// 是否可编辑
        /// </summary>
        public Boolean Editable
        {
            get { return _Editable; }
            set { _Editable = value; }
        }

        private Boolean _MultiSelect;
        /// <summary>
        /// 是否允许多选
        /// </summary>
        public Boolean MultiSelect
        {
            get { return _MultiSelect; }
            set { _MultiSelect = value; }
        }

        /// <summary>
        /// Keeps its value even when MultiSelect is false; nothing ties the two together.
        /// </summary>
        private int _MultiSelectMode;
        /// <summary>
        /// 多选模式
        /// </summary>
        public int MultiSelectMode
        {
            get { return _MultiSelectMode; }
            set { _MultiSelectMode = value; }
        }

        /// <summary>
        /// EditorShowMode and EditingMode are unchecked integers with no meanings defined in this
        /// class.
        /// </summary>
        private int _EditorShowMode;
        /// <summary>
        /// 激活方式
        /// </summary>
        public int EditorShowMode
        {
            get { return _EditorShowMode; }
            set { _EditorShowMode = value; }
        }

        private int _EditingMode;
        /// <summary>
        /// 编辑模式
        /// </summary>
        public int EditingMode
        {
            get { return _EditingMode; }
            set { _EditingMode = value; }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue; the class never stamps the time itself, so the caller
        /// must set it.
        /// </summary>
        private DateTime _CreatedDt;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDt
        {
            get { return _CreatedDt; }
            set { _CreatedDt = value; }
        }

        private Boolean _AllowSort;
        /// <summary>
        /// 是否启用排序
        /// </summary>
        public Boolean AllowSort
        {
            get { return _AllowSort; }
            set { _AllowSort = value; }
        }
    }
}
