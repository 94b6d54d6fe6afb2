using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// 下拉框帮助窗体基类：确定(F5)把选中项通过OnSelectChanged传回下拉框，清除(F6)清空下拉框，取消(F9)不改变
    /// </summary>
    public abstract class BaseHelperFrm : BaseFrm
    {
        private System.ComponentModel.IContainer components = null;
        protected PanelControl pnlButtons;
        protected SimpleButton btnSelect;
        protected SimpleButton btnClear;
        protected SimpleButton btnClose;

        /// <summary>
        /// 下拉框中原来的文字
        /// </summary>
        protected string OldText;

        /// <summary>
        /// 选择后事件
        /// </summary>
        public event DataSelectEventHandler OnSelectChanged;

        protected BaseHelperFrm(string moduleId, string oldText)
        {
            InitializeComponent();
            currentModuleId = moduleId;
            OldText = oldText ?? string.Empty;
        }

        /// <summary>
        /// 取得选中项，没有选中时返回null
        /// </summary>
        protected abstract MyListItem GetSelectedItem();

        private void BaseHelperFrm_Load(object sender, EventArgs e)
        {
            var moduleItem = CurrentModuleId.HasValue() ? ModuleManager.Get(CurrentModuleId) : null;
            if (moduleItem != null)
            {
                SetFromInfo(this, "选择" + moduleItem.Title, ResImage.Query32);
            }
        }

        private void BaseHelperFrm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F5:
                    btnSelect_Click(null, null);
                    break;
                case Keys.F6:
                    btnClear_Click(null, null);
                    break;
                case Keys.Escape:
                case Keys.F9:
                    btnClose_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        protected void btnSelect_Click(object sender, EventArgs e)
        {
            MyListItem item = GetSelectedItem();
            if (item == null)
            {
                MsgBox("请选择要操作的记录！");
                return;
            }
            OnChanged(new SelectEventArgs(true, item));
            Close();
        }

        /// <summary>
        /// 清除
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            OnChanged(new SelectEventArgs(true, new MyListItem { Clear = true }));
            Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 发送选择后事件
        /// </summary>
        protected void OnChanged(SelectEventArgs e)
        {
            if (OnSelectChanged != null)
            {
                OnSelectChanged(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnClear);
            this.pnlButtons.Controls.Add(this.btnSelect);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 384);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(344, 40);
            this.pnlButtons.TabIndex = 10;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(10, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 26);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "清除(F6)";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(166, 8);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 26);
            this.btnSelect.TabIndex = 11;
            this.btnSelect.Text = "确定(F5)";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(254, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "取消(F9)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BaseHelperFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 424);
            this.Controls.Add(this.pnlButtons);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseHelperFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择";
            this.Load += new System.EventHandler(this.BaseHelperFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseHelperFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
