namespace RaldeRel
{
    partial class ShippingQueryFrm
    {
        private DevExpress.XtraEditors.LabelControl lblCompanyCode;
        private DevExpress.XtraEditors.TextEdit txtCompanyCode;
        private DevExpress.XtraEditors.LabelControl lblCompanyName;
        private DevExpress.XtraEditors.TextEdit txtCompanyName;
        private DevExpress.XtraEditors.LabelControl lblContactUser;
        private DevExpress.XtraEditors.TextEdit txtContactUser;
        private DevExpress.XtraEditors.LabelControl lblMobile;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl lblTel;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblEnabled;
        private DevExpress.XtraEditors.ComboBoxEdit cboEnabled;

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCompanyCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCompanyCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCompanyName = new DevExpress.XtraEditors.LabelControl();
            this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.lblContactUser = new DevExpress.XtraEditors.LabelControl();
            this.txtContactUser = new DevExpress.XtraEditors.TextEdit();
            this.lblMobile = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.lblTel = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblEnabled = new DevExpress.XtraEditors.LabelControl();
            this.cboEnabled = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.lblCompanyCode);
            this.gpMain.Controls.Add(this.txtCompanyCode);
            this.gpMain.Controls.Add(this.lblCompanyName);
            this.gpMain.Controls.Add(this.txtCompanyName);
            this.gpMain.Controls.Add(this.lblContactUser);
            this.gpMain.Controls.Add(this.txtContactUser);
            this.gpMain.Controls.Add(this.lblMobile);
            this.gpMain.Controls.Add(this.txtMobile);
            this.gpMain.Controls.Add(this.lblTel);
            this.gpMain.Controls.Add(this.txtTel);
            this.gpMain.Controls.Add(this.lblAddress);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.lblEnabled);
            this.gpMain.Controls.Add(this.cboEnabled);
            // 
            // lblCompanyCode
            // 
            this.lblCompanyCode.Location = new System.Drawing.Point(30, 23);
            this.lblCompanyCode.Name = "lblCompanyCode";
            this.lblCompanyCode.Text = "查询代码：";
            // 
            // txtCompanyCode
            // 
            this.txtCompanyCode.Location = new System.Drawing.Point(100, 20);
            this.txtCompanyCode.Name = "txtCompanyCode";
            this.txtCompanyCode.Size = new System.Drawing.Size(200, 20);
            this.txtCompanyCode.TabIndex = 0;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(30, 53);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Text = "公司名称：";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(100, 50);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(200, 20);
            this.txtCompanyName.TabIndex = 1;
            // 
            // lblContactUser
            // 
            this.lblContactUser.Location = new System.Drawing.Point(30, 83);
            this.lblContactUser.Name = "lblContactUser";
            this.lblContactUser.Text = "联系人：";
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(100, 80);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Size = new System.Drawing.Size(200, 20);
            this.txtContactUser.TabIndex = 2;
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(30, 113);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "手机：";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(100, 110);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(200, 20);
            this.txtMobile.TabIndex = 3;
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(30, 143);
            this.lblTel.Name = "lblTel";
            this.lblTel.Text = "电话：";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(100, 140);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(200, 20);
            this.txtTel.TabIndex = 4;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(30, 173);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "地址：";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(100, 170);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(200, 20);
            this.txtAddress.TabIndex = 5;
            // 
            // lblEnabled
            // 
            this.lblEnabled.Location = new System.Drawing.Point(30, 203);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Text = "状态：";
            // 
            // cboEnabled
            // 
            this.cboEnabled.Location = new System.Drawing.Point(100, 200);
            this.cboEnabled.Name = "cboEnabled";
            this.cboEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboEnabled.Size = new System.Drawing.Size(200, 20);
            this.cboEnabled.TabIndex = 6;
            // 
            // ShippingQueryFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ShippingQueryFrm";
            this.Text = "物流公司查询";
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
