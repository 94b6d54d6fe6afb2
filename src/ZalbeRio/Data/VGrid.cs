/*
 * A plain data holder for one grid column's settings, such as titles, field names, widths,
 * alignments, format, visibility, edit and sort flags, help, empty-value checks, sum row and
 * editor modes. It adds only properties to BaseEntity and has no logic, so other code sets and
 * reads them.
 */
namespace ZalbeRio.Data
{
    public class VGrid : BaseEntity
    {
        public int GridId { get; set; }
        public string ModuleId { get; set; }
        public int ColIndex { get; set; }
        public bool IsAllSetting { get; set; }

        public string Title { get; set; }
        public string CustomTitle { get; set; }
        public string FieldsName { get; set; }
        public string AliasesFieldsName { get; set; }

        /// <summary>
        /// Widths are independent ints, and nothing here checks their range or ties ColWidth to
        /// DefaultColWidth.
        /// </summary>
        public int ColWidth { get; set; }
        public int DefaultColWidth { get; set; }
        /// <summary>
        /// Alignments, data type and modes are plain ints, so any integer value is accepted.
        /// </summary>
        public int ColumnHeaderHAlignment { get; set; }
        public int ColumnCellHAlignment { get; set; }

        public string ColFormat { get; set; }
        public bool ColVisible { get; set; }
        public bool ColAllowEdit { get; set; }
        public bool AllowSort { get; set; }
        public bool Readonly { get; set; }

        public bool IsHelp { get; set; }
        public int HelpType { get; set; }

        public bool AllowEmpty { get; set; }
        public string EmptyMessage { get; set; }
        public bool Stoped { get; set; }
        public bool Frozen { get; set; }

        public int ColDataType { get; set; }
        public bool AllowShowSumRow { get; set; }
        public string SumTitle { get; set; }

        public int ColSortMode { get; set; }

        public bool Editable { get; set; }
        public bool MultiSelect { get; set; }
        public int MultiSelectMode { get; set; }
        public int EditorShowMode { get; set; }
        public int EditingMode { get; set; }
    }

}
