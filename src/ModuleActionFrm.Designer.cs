namespace RaldeRel
{
    partial class ModuleActionFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv = new System.Windows.Forms.DataGridView();
            this.clstAction = new System.Windows.Forms.CheckedListBox();
            this.btnSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.lblSelects = new DevExpress.XtraEditors.LabelControl();
            this.btnModuleClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnModuleAll = new DevExpress.XtraEditors.SimpleButton();
            this.lblDataCount = new DevExpress.XtraEditors.LabelControl();
            this.SelectRow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MyModuleId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectRow,
            this.MID,
            this.MyModuleId,
            this.Title,
            this.FormName});
            this.dgv.Location = new System.Drawing.Point(14, 14);
            this.dgv.Name = "dgv";
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(708, 562);
            this.dgv.TabIndex = 0;
            this.dgv.TabStop = false;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // clstAction
            // 
            this.clstAction.FormattingEnabled = true;
            this.clstAction.Location = new System.Drawing.Point(729, 49);
            this.clstAction.Name = "clstAction";
            this.clstAction.Size = new System.Drawing.Size(150, 480);
            this.clstAction.TabIndex = 1;
            this.clstAction.TabStop = false;
            this.clstAction.SelectedValueChanged += new System.EventHandler(this.clstAction_SelectedValueChanged);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(735, 10);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(60, 26);
            this.btnSelectAll.TabIndex = 2;
            this.btnSelectAll.TabStop = false;
            this.btnSelectAll.Text = "全选(&A)";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(810, 10);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(60, 26);
            this.btnClearAll.TabIndex = 2;
            this.btnClearAll.TabStop = false;
            this.btnClearAll.Text = "清空(&B)";
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(900, 50);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(145, 64);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.TabStop = false;
            this.btnUpdate.Text = "修改(&E)";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblSelects
            // 
            this.lblSelects.Location = new System.Drawing.Point(730, 561);
            this.lblSelects.Name = "lblSelects";
            this.lblSelects.Size = new System.Drawing.Size(68, 14);
            this.lblSelects.TabIndex = 4;
            this.lblSelects.Text = "当前选择有0个";
            // 
            // btnModuleClear
            // 
            this.btnModuleClear.Location = new System.Drawing.Point(105, 580);
            this.btnModuleClear.Name = "btnModuleClear";
            this.btnModuleClear.Size = new System.Drawing.Size(60, 26);
            this.btnModuleClear.TabIndex = 5;
            this.btnModuleClear.Text = "清空(&B)";
            this.btnModuleClear.Click += new System.EventHandler(this.btnModuleClear_Click);
            // 
            // btnModuleAll
            // 
            this.btnModuleAll.Location = new System.Drawing.Point(15, 580);
            this.btnModuleAll.Name = "btnModuleAll";
            this.btnModuleAll.Size = new System.Drawing.Size(60, 26);
            this.btnModuleAll.TabIndex = 6;
            this.btnModuleAll.TabStop = false;
            this.btnModuleAll.Text = "全选(&A)";
            this.btnModuleAll.Click += new System.EventHandler(this.btnModuleAll_Click);
            // 
            // lblDataCount
            // 
            this.lblDataCount.Location = new System.Drawing.Point(203, 583);
            this.lblDataCount.Name = "lblDataCount";
            this.lblDataCount.Size = new System.Drawing.Size(72, 14);
            this.lblDataCount.TabIndex = 7;
            this.lblDataCount.Text = "一共有0条数据";
            // 
            // SelectRow
            // 
            this.SelectRow.DataPropertyName = "SelectRow";
            this.SelectRow.HeaderText = "选";
            this.SelectRow.Name = "SelectRow";
            this.SelectRow.Width = 40;
            // 
            // MID
            // 
            this.MID.DataPropertyName = "MId";
            this.MID.HeaderText = "MID";
            this.MID.Name = "MID";
            this.MID.ReadOnly = true;
            this.MID.Width = 60;
            // 
            // MyModuleId
            // 
            this.MyModuleId.DataPropertyName = "ModuleId";
            this.MyModuleId.HeaderText = "名称";
            this.MyModuleId.Name = "MyModuleId";
            this.MyModuleId.ReadOnly = true;
            this.MyModuleId.Width = 150;
            // 
            // Title
            // 
            this.Title.DataPropertyName = "Title";
            this.Title.HeaderText = "标题";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.Width = 150;
            // 
            // FormName
            // 
            this.FormName.DataPropertyName = "FormName";
            this.FormName.HeaderText = "窗口";
            this.FormName.Name = "FormName";
            this.FormName.ReadOnly = true;
            this.FormName.Width = 120;
            // 
            // ModuleActionFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1051, 612);
            this.Controls.Add(this.lblDataCount);
            this.Controls.Add(this.btnModuleClear);
            this.Controls.Add(this.btnModuleAll);
            this.Controls.Add(this.lblSelects);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.clstAction);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleActionFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ModuleActionFrm";
            this.Load += new System.EventHandler(this.ModuleActionFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.CheckedListBox clstAction;
        private DevExpress.XtraEditors.SimpleButton btnSelectAll;
        private DevExpress.XtraEditors.SimpleButton btnClearAll;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.LabelControl lblSelects;
        private DevExpress.XtraEditors.SimpleButton btnModuleClear;
        private DevExpress.XtraEditors.SimpleButton btnModuleAll;
        private DevExpress.XtraEditors.LabelControl lblDataCount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectRow;
        private System.Windows.Forms.DataGridViewTextBoxColumn MID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MyModuleId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormName;

    }
}
