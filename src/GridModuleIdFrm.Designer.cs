namespace RaldeRel
{
    partial class GridModuleIdFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblModule = new DevExpress.XtraEditors.LabelControl();
            this.cboModule = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboModule.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblModule
            // 
            this.lblModule.Location = new System.Drawing.Point(20, 23);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(60, 14);
            this.lblModule.Text = "目标模块：";
            // 
            // cboModule
            // 
            this.cboModule.Location = new System.Drawing.Point(85, 20);
            this.cboModule.Name = "cboModule";
            this.cboModule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboModule.Size = new System.Drawing.Size(200, 20);
            this.cboModule.TabIndex = 0;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(295, 17);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(70, 26);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "复制";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // GridModuleIdFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 62);
            this.Controls.Add(this.lblModule);
            this.Controls.Add(this.cboModule);
            this.Controls.Add(this.btnUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridModuleIdFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "复制到其它模块";
            this.Load += new System.EventHandler(this.GridModuleIdFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboModule.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblModule;
        private DevExpress.XtraEditors.ComboBoxEdit cboModule;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
    }
}
