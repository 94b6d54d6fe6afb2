using ZalbeRio.Common;

namespace ZalbeRio.Data
{   
    /// <summary>
    /// 表格设置表
    /// </summary>
    public class VGridSetting : WBaseEntity
    {
        /// <summary>
        /// 表格ID
        /// </summary>
        public int GridId { get; set; }

        /// <summary>
        /// 模块ID
        /// </summary>
        public string ModuleId { get; set; }

        /// <summary>
        /// 表格编号
        /// </summary>
        public string GridCode { get; set; }

        /// <summary>
        /// 列ID
        /// </summary>
        public int? ColId { get; set; }

        /// <summary>
        /// 列表ID
        /// </summary>
        public int? ColIndex { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }

        /// <summary>
        /// 列标题1
        /// </summary>
        public string ColTitle1 { get; set; }

        /// <summary>
        /// 列标题2
        /// </summary>
        public string ColTitle2 { get; set; }

        /// <summary>
        /// 列标题3
        /// </summary>
        public string ColTitle3 { get; set; }

        /// <summary>
        /// 别名列名
        /// </summary>
        public string AliasesFieldsName { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public string FieldsName { get; set; }

        /// <summary>
        /// 列宽
        /// </summary>
        public int? ColWidth { get; set; }

        /// <summary>
        /// 默认列宽
        /// </summary>
        public int? DefaultColWidth { get; set; }

        /// <summary>
        /// 列标题字段对齐
        /// </summary>
        public int? FixColAlignment { get; set; }

        /// <summary>
        /// 列内容对齐 DataGridViewContentAlignment
        /// </summary>
        public int? DataGridViewContentAlignment { get; set; }

        /// <summary>
        /// 可编辑
        /// </summary>
        public bool? Editable { get; set; }

        /// <summary>
        /// 支持多选
        /// </summary>
        public bool? MultiSelect { get; set; }

        /// <summary>
        /// 多选模式
        /// </summary>
        public int? MultiSelectMode { get; set; }

        /// <summary>
        /// 编辑器显示模式
        /// </summary>
        public int? EditorShowMode { get; set; }

        /// <summary>
        /// 编辑模式
        /// </summary>
        public int? EditingMode { get; set; }

        /// <summary>
        /// 行标题宽度调整模式
        /// </summary>
        public int? RowHeadersWidthSizeMode { get; set; }

        /// <summary>
        /// 行标题宽度
        /// </summary>
        public int? RowHeadersWidth { get; set; }

        /// <summary>
        /// 列表宽度调整模式
        /// </summary>
        public int? AutoSizeColumnsMode { get; set; }

        /// <summary>
        /// 行格宽度调整模式
        /// </summary>
        public int? AutoSizeRowsMode { get; set; }

        /// <summary>
        /// 允许用户调整行大小
        /// </summary>
        public bool? AllowUserToResizeRows { get; set; }

        /// <summary>
        /// 允许用户调整列大小
        /// </summary>
        public bool? AllowUserToResizeColumns { get; set; }

        /// <summary>
        /// 列对齐
        /// </summary>
        public int? ColAlignment { get; set; }

        /// <summary>
        /// 列格式 DataGridViewCellStyle-Format
        /// </summary>
        public string ColFormat { get; set; }

        /// <summary>
        /// 固定行数
        /// </summary>
        public int? FixRows { get; set; }

        /// <summary>
        /// 开始列
        /// </summary>
        public int? BeginCol { get; set; }

        /// <summary>
        /// 显示列数
        /// </summary>
        public int? ShowCols { get; set; }

        /// <summary>
        /// 固定列数
        /// </summary>
        public int? FixCols { get; set; }

        /// <summary>
        /// 固定行高
        /// </summary>
        public int? FixRowHeight { get; set; }

        /// <summary>
        /// 数据行高
        /// </summary>
        public int? DataRowHeight { get; set; }

        /// <summary>
        /// 列表可视
        /// </summary>
        public bool? ColVisible { get; set; }

        /// <summary>
        /// 列标题高度设置模式
        /// </summary>
        public int? ColHeadersHeightSizeMode { get; set; }

        /// <summary>
        /// 列标题高度
        /// </summary>
        public int? ColHeadersHeight { get; set; }

        /// <summary>
        /// 选择模式
        /// </summary>
        public int? SelectionMode { get; set; }

        /// <summary>
        /// 列排序模式
        /// </summary>
        public int? ColSortMode { get; set; }

        /// <summary>
        /// 保持数据行
        /// </summary>
        public int? KeepDataRows { get; set; }

        /// <summary>
        /// 辅助行数
        /// </summary>
        public int? AssistantRows { get; set; }

        /// <summary>
        /// 保存帮助宽度标识
        /// </summary>
        public int? SaveHelpWidth_Flag { get; set; }

        /// <summary>
        /// 删除行提示标识
        /// </summary>
        public bool? DeleteRowAsk_Flag { get; set; }

        /// <summary>
        /// 显示汇总表标识
        /// </summary>
        public bool? ShowSumGrid_Flag { get; set; }

        /// <summary>
        /// 允许增加行
        /// </summary>
        public bool? AllowAddRows { get; set; }

        /// <summary>
        /// 仅读
        /// </summary>
        public bool? Readonly { get; set; }

        /// <summary>
        /// 帮助标识
        /// </summary>
        public bool? Help_Flag { get; set; }

        /// <summary>
        /// 帮助类型名
        /// </summary>
        public string Help_Type { get; set; }

        /// <summary>
        /// 帮助代码
        /// </summary>
        public string Help_Code { get; set; }

        /// <summary>
        /// 帮助返回值
        /// </summary>
        public string HelpReturnValue { get; set; }

        /// <summary>
        /// 组合标识
        /// </summary>
        public bool? Combo_Flag { get; set; }

        /// <summary>
        /// 组合代码
        /// </summary>
        public string Combo_Code { get; set; }

        /// <summary>
        /// 列和标识
        /// </summary>
        public bool? ColSum_Flag { get; set; }

        /// <summary>
        /// 零标识
        /// </summary>
        public string Zero_Empty_Flag { get; set; }

        /// <summary>
        /// 不允许为空标识
        /// </summary>
        public bool? NotAllowEmpty_Type { get; set; }

        /// <summary>
        /// 空提示
        /// </summary>
        public string EmptyMessage { get; set; }

        /// <summary>
        /// 文本数据类型
        /// </summary>
        public string Text_Data_Type { get; set; }

        /// <summary>
        /// 文本长度
        /// </summary>
        public int? Text_Length { get; set; }

        /// <summary>
        /// 文本整数长度
        /// </summary>
        public int? Text_Int_Length { get; set; }

        /// <summary>
        /// 文本小数长度
        /// </summary>
        public int? Text_Deci_Length { get; set; }

        /// <summary>
        /// 布尔标识
        /// </summary>
        public bool? BooleanFlag { get; set; }

        /// <summary>
        /// YnChart
        /// </summary>
        public string YnChart { get; set; }

        /// <summary>
        /// 表格高
        /// </summary>
        public int? GridHeight { get; set; }

        /// <summary>
        /// 表格宽
        /// </summary>
        public int? GridWidth { get; set; }

        /// <summary>
        /// 表格顶部
        /// </summary>
        public int? GridTop { get; set; }

        /// <summary>
        /// 表格左部
        /// </summary>
        public int? GridLeft { get; set; }

        /// <summary>
        /// 表格类型
        /// </summary>
        public string GridType { get; set; }

        /// <summary>
        /// 列数据类型
        /// </summary>
        public int? ColDataType { get; set; }

        /// <summary>
        /// 是否停用
        /// </summary>
        public bool? Stoped { get; set; }

        /// <summary>
        /// 自动生成列
        /// </summary>
        public bool? AutoGenerateColumns { get; set; }

        /// <summary>
        /// 是否冻结
        /// </summary>
        public bool? Frozen { get; set; }

        /// <summary>
        /// 是否加入条件
        /// </summary>
        public bool? IsWhere { get; set; }
    }
}
