using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 输入框预览：按读取的字段为模块排出标签和输入框
    /// </summary>
    public partial class TextEditFrm : Form
    {
        private readonly string ModuleId;
        private readonly List<DBTable> Tables;

        public TextEditFrm(string moduleId, List<DBTable> tables)
        {
            InitializeComponent();
            ModuleId = moduleId;
            Tables = tables;
        }

        private void TextEditFrm_Load(object sender, EventArgs e)
        {
            this.Text = "输入框预览 - " + ModuleId;
            const int columns = 2, rowHeight = 30, columnWidth = 300;
            int index = 0;
            pnlMain.SuspendLayout();
            foreach (DBTable field in Tables)
            {
                int left = 15 + (index % columns) * columnWidth;
                int top = 15 + (index / columns) * rowHeight;
                LabelControl label = new LabelControl();
                label.Text = (string.IsNullOrWhiteSpace(field.字段说明) ? field.字段名 : field.字段说明) + "：";
                label.Location = new Point(left, top + 3);
                label.Size = new Size(90, 14);
                TextEdit text = new TextEdit();
                text.Name = "txt" + field.字段名;
                text.Location = new Point(left + 95, top);
                text.Size = new Size(180, 20);
                text.TabIndex = index;
                if (field.长度 > 0)
                {
                    text.Properties.MaxLength = field.长度;
                }
                pnlMain.Controls.Add(label);
                pnlMain.Controls.Add(text);
                index++;
            }
            pnlMain.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
