/*
 * Supplies textbox definitions for a module, either by loading stored TTextbox rows or by building
 * a new two-column layout from table field descriptions.
 */
namespace ZalbeRio.BLL
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using ZalbeRio.Data;

    public class TextBoxManager
    {
        public static List<TTextbox> GetList(string moduleId)
        {
            // If no row matches moduleId, this returns an empty list.
            return DbContextHelper.InsDbContext.TTextbox.Where(p => p.ModuleId == moduleId).ToList();
        }

        /// <summary>
        /// 按表的字段生成模块的输入框：每个字段一个输入框，标签在左，两列排放
        /// </summary>
        public static List<TTextbox> GetList(string moduleId, List<DBTable> fields)
        {
            const int columns = 2, rowHeight = 30, columnWidth = 300;
            // The index sets both position and tab order: index 3 lands in column 1 and row 1, so
            // Left is 410 and Top is 45. A blank description falls back to the field name.
            return fields.Select((field, index) => new TTextbox
            {
                ModuleId = moduleId,
                Name = field.字段名,
                Title = string.IsNullOrWhiteSpace(field.字段说明) ? field.字段名 : field.字段说明,
                Left = 110 + (index % columns) * columnWidth,
                Top = 15 + (index / columns) * rowHeight,
                Width = 180,
                Height = 20,
                TabIndex = index,
                TextIndex = index,
                MaxLength = field.长度 > 0 ? field.长度 : 0,
                Visible = true,
                Enabled = true
            }).ToList();
        }

        public TextBoxManager()
        {
        }

    }
}
