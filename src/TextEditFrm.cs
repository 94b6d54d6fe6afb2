using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 输入框预览：按模块的输入框排出标签和输入框
    /// </summary>
    public partial class TextEditFrm : Form
    {
        private readonly string ModuleId;
        private readonly List<TTextbox> TextBoxes;

        public TextEditFrm(string moduleId, List<TTextbox> textBoxes)
        {
            InitializeComponent();
            ModuleId = moduleId;
            TextBoxes = textBoxes;
        }

        private void TextEditFrm_Load(object sender, EventArgs e)
        {
            this.Text = "输入框预览 - " + ModuleId;
            pnlMain.SuspendLayout();
            foreach (TTextbox item in TextBoxes)
            {
                LabelControl label = new LabelControl();
                label.Text = item.Title + "：";
                label.Location = new Point(item.Left - 95, item.Top + 3);
                label.Size = new Size(90, 14);
                TextEdit text = new TextEdit();
                text.Name = "txt" + item.Name;
                text.Location = new Point(item.Left, item.Top);
                text.Size = new Size(item.Width, item.Height);
                text.TabIndex = item.TabIndex;
                text.Properties.MaxLength = item.MaxLength;
                pnlMain.Controls.Add(label);
                pnlMain.Controls.Add(text);
            }
            pnlMain.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
