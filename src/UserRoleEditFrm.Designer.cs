namespace RaldeRel
{
    partial class UserRoleEditFrm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserRoleEditFrm));
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gpSelect = new DevExpress.XtraEditors.GroupControl();
            this.tvwSelect = new System.Windows.Forms.TreeView();
            this.gpAll = new DevExpress.XtraEditors.GroupControl();
            this.tvwAll = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpSelect)).BeginInit();
            this.gpSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpAll)).BeginInit();
            this.gpAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Appearance.Options.UseTextOptions = true;
            this.gpMain.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gpMain.Controls.Add(this.splitContainer2);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpMain.Location = new System.Drawing.Point(0, 56);
            this.gpMain.Size = new System.Drawing.Size(584, 455);
            this.gpMain.Text = "权限分配";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(480, 20);
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(360, 20);
            this.btnUpdate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(30, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = "账户名：";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(75, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(180, 20);
            this.txtUserName.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(2, 2);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gpSelect);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gpAll);
            this.splitContainer2.Size = new System.Drawing.Size(580, 451);
            this.splitContainer2.SplitterDistance = 286;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 1;
            // 
            // gpSelect
            // 
            this.gpSelect.Controls.Add(this.tvwSelect);
            this.gpSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpSelect.Location = new System.Drawing.Point(0, 0);
            this.gpSelect.Name = "gpSelect";
            this.gpSelect.Size = new System.Drawing.Size(286, 451);
            this.gpSelect.TabIndex = 0;
            this.gpSelect.Text = "已选权限";
            // 
            // tvwSelect
            // 
            this.tvwSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwSelect.Location = new System.Drawing.Point(2, 22);
            this.tvwSelect.Name = "tvwSelect";
            this.tvwSelect.Size = new System.Drawing.Size(282, 427);
            this.tvwSelect.TabIndex = 0;
            this.tvwSelect.TabStop = false;
            // 
            // gpAll
            // 
            this.gpAll.Controls.Add(this.tvwAll);
            this.gpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAll.Location = new System.Drawing.Point(0, 0);
            this.gpAll.Name = "gpAll";
            this.gpAll.Size = new System.Drawing.Size(289, 451);
            this.gpAll.TabIndex = 0;
            this.gpAll.Text = "权限库";
            // 
            // tvwAll
            // 
            this.tvwAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwAll.Location = new System.Drawing.Point(2, 22);
            this.tvwAll.Name = "tvwAll";
            this.tvwAll.Size = new System.Drawing.Size(285, 427);
            this.tvwAll.TabIndex = 0;
            this.tvwAll.TabStop = false;
            this.tvwAll.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwAll_AfterCheck);
            //
            // UserRoleEditFrm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 538);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUserName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserRoleEditFrm";
            this.Text = "角色管理 - 权限分配";
            this.Load += new System.EventHandler(this.UserRoleEditFrm_Load);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.gpMain, 0);
            this.Controls.SetChildIndex(this.txtUserName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpSelect)).EndInit();
            this.gpSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpAll)).EndInit();
            this.gpAll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevExpress.XtraEditors.GroupControl gpSelect;
        private System.Windows.Forms.TreeView tvwSelect;
        private DevExpress.XtraEditors.GroupControl gpAll;
        private System.Windows.Forms.TreeView tvwAll;
    }
}
