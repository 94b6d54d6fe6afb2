namespace RaldeRel
{
    partial class GridSettingHelperFrm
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
            this.btnSetting = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboModule.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblModule
            // 
            this.lblModule.Location = new System.Drawing.Point(20, 23);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(40, 14);
            this.lblModule.Text = "模块：";
            // 
            // cboModule
            // 
            this.cboModule.Location = new System.Drawing.Point(65, 20);
            this.cboModule.Name = "cboModule";
            this.cboModule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboModule.Size = new System.Drawing.Size(220, 20);
            this.cboModule.TabIndex = 0;
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(295, 17);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(80, 26);
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "列设置";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // GridSettingHelperFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 62);
            this.Controls.Add(this.lblModule);
            this.Controls.Add(this.cboModule);
            this.Controls.Add(this.btnSetting);
            this.Name = "GridSettingHelperFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自定义 Grid 网格";
            this.Load += new System.EventHandler(this.GridSettingHelperFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboModule.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblModule;
        private DevExpress.XtraEditors.ComboBoxEdit cboModule;
        private DevExpress.XtraEditors.SimpleButton btnSetting;
    }
}
