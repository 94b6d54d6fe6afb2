namespace RaldeRel
{
    partial class ShippingEditFrm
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
        private DevExpress.XtraEditors.LabelControl lblQQ;
        private DevExpress.XtraEditors.TextEdit txtQQ;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblWebSite;
        private DevExpress.XtraEditors.TextEdit txtWebSite;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;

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
            this.lblQQ = new DevExpress.XtraEditors.LabelControl();
            this.txtQQ = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblWebSite = new DevExpress.XtraEditors.LabelControl();
            this.txtWebSite = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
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
            this.gpMain.Controls.Add(this.lblQQ);
            this.gpMain.Controls.Add(this.txtQQ);
            this.gpMain.Controls.Add(this.lblAddress);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.lblWebSite);
            this.gpMain.Controls.Add(this.txtWebSite);
            this.gpMain.Controls.Add(this.lblRemark);
            this.gpMain.Controls.Add(this.txtRemark);
            this.gpMain.Controls.Add(this.chkEnabled);
            this.gpMain.Text = "物流公司信息";
            // 
            // lblCompanyCode
            // 
            this.lblCompanyCode.Location = new System.Drawing.Point(30, 38);
            this.lblCompanyCode.Name = "lblCompanyCode";
            this.lblCompanyCode.Text = "查询代码：";
            // 
            // txtCompanyCode
            // 
            this.txtCompanyCode.Location = new System.Drawing.Point(110, 35);
            this.txtCompanyCode.Name = "txtCompanyCode";
            this.txtCompanyCode.Size = new System.Drawing.Size(340, 20);
            this.txtCompanyCode.TabIndex = 0;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(30, 64);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Text = "公司名称：";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(110, 61);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(340, 20);
            this.txtCompanyName.TabIndex = 1;
            // 
            // lblContactUser
            // 
            this.lblContactUser.Location = new System.Drawing.Point(30, 90);
            this.lblContactUser.Name = "lblContactUser";
            this.lblContactUser.Text = "联系人：";
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(110, 87);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Size = new System.Drawing.Size(340, 20);
            this.txtContactUser.TabIndex = 2;
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(30, 116);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "手机：";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(110, 113);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(340, 20);
            this.txtMobile.TabIndex = 3;
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(30, 142);
            this.lblTel.Name = "lblTel";
            this.lblTel.Text = "电话：";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(110, 139);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(340, 20);
            this.txtTel.TabIndex = 4;
            // 
            // lblQQ
            // 
            this.lblQQ.Location = new System.Drawing.Point(30, 168);
            this.lblQQ.Name = "lblQQ";
            this.lblQQ.Text = "QQ：";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(110, 165);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Size = new System.Drawing.Size(340, 20);
            this.txtQQ.TabIndex = 5;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(30, 194);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "地址：";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(110, 191);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(340, 20);
            this.txtAddress.TabIndex = 6;
            // 
            // lblWebSite
            // 
            this.lblWebSite.Location = new System.Drawing.Point(30, 220);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Text = "网址：";
            // 
            // txtWebSite
            // 
            this.txtWebSite.Location = new System.Drawing.Point(110, 217);
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Size = new System.Drawing.Size(340, 20);
            this.txtWebSite.TabIndex = 7;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(30, 246);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(110, 243);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(340, 20);
            this.txtRemark.TabIndex = 8;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(108, 269);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "有效";
            this.chkEnabled.Size = new System.Drawing.Size(100, 19);
            this.chkEnabled.TabIndex = 9;
            // 
            // ShippingEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 370);
            this.Name = "ShippingEditFrm";
            this.Text = "物流公司";
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
