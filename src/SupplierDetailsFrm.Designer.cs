namespace RaldeRel
{
    partial class SupplierDetailsFrm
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
            this.gpMain = new DevExpress.XtraEditors.GroupControl();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblContactUser = new DevExpress.XtraEditors.LabelControl();
            this.txtContactUser = new DevExpress.XtraEditors.TextEdit();
            this.lblMobile = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.lblTel = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.lblFax = new DevExpress.XtraEditors.LabelControl();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.txtCategory = new DevExpress.XtraEditors.TextEdit();
            this.lblArea = new DevExpress.XtraEditors.LabelControl();
            this.txtArea = new DevExpress.XtraEditors.TextEdit();
            this.lblQQ = new DevExpress.XtraEditors.LabelControl();
            this.txtQQ = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblWebSite = new DevExpress.XtraEditors.LabelControl();
            this.txtWebSite = new DevExpress.XtraEditors.TextEdit();
            this.lblPostNo = new DevExpress.XtraEditors.LabelControl();
            this.txtPostNo = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.lblCode);
            this.gpMain.Controls.Add(this.txtCode);
            this.gpMain.Controls.Add(this.lblName);
            this.gpMain.Controls.Add(this.txtName);
            this.gpMain.Controls.Add(this.lblContactUser);
            this.gpMain.Controls.Add(this.txtContactUser);
            this.gpMain.Controls.Add(this.lblMobile);
            this.gpMain.Controls.Add(this.txtMobile);
            this.gpMain.Controls.Add(this.lblTel);
            this.gpMain.Controls.Add(this.txtTel);
            this.gpMain.Controls.Add(this.lblFax);
            this.gpMain.Controls.Add(this.txtFax);
            this.gpMain.Controls.Add(this.lblCategory);
            this.gpMain.Controls.Add(this.txtCategory);
            this.gpMain.Controls.Add(this.lblArea);
            this.gpMain.Controls.Add(this.txtArea);
            this.gpMain.Controls.Add(this.lblQQ);
            this.gpMain.Controls.Add(this.txtQQ);
            this.gpMain.Controls.Add(this.lblEmail);
            this.gpMain.Controls.Add(this.txtEmail);
            this.gpMain.Controls.Add(this.lblWebSite);
            this.gpMain.Controls.Add(this.txtWebSite);
            this.gpMain.Controls.Add(this.lblPostNo);
            this.gpMain.Controls.Add(this.txtPostNo);
            this.gpMain.Controls.Add(this.lblAddress);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.lblRemark);
            this.gpMain.Controls.Add(this.txtRemark);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Name = "gpMain";
            this.gpMain.Text = "厂商资料";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(15, 38);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(80, 14);
            this.lblCode.Text = "编号";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(100, 35);
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(195, 20);
            this.txtCode.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(315, 38);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 14);
            this.lblName.Text = "厂商名称";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(400, 35);
            this.txtName.Name = "txtName";
            this.txtName.Properties.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(195, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblContactUser
            // 
            this.lblContactUser.Location = new System.Drawing.Point(15, 68);
            this.lblContactUser.Name = "lblContactUser";
            this.lblContactUser.Size = new System.Drawing.Size(80, 14);
            this.lblContactUser.Text = "联系人";
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(100, 65);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Properties.ReadOnly = true;
            this.txtContactUser.Size = new System.Drawing.Size(195, 20);
            this.txtContactUser.TabIndex = 2;
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(315, 68);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(80, 14);
            this.lblMobile.Text = "手机";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(400, 65);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.ReadOnly = true;
            this.txtMobile.Size = new System.Drawing.Size(195, 20);
            this.txtMobile.TabIndex = 3;
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(15, 98);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(80, 14);
            this.lblTel.Text = "电话";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(100, 95);
            this.txtTel.Name = "txtTel";
            this.txtTel.Properties.ReadOnly = true;
            this.txtTel.Size = new System.Drawing.Size(195, 20);
            this.txtTel.TabIndex = 4;
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(315, 98);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(80, 14);
            this.lblFax.Text = "传真";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(400, 95);
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.ReadOnly = true;
            this.txtFax.Size = new System.Drawing.Size(195, 20);
            this.txtFax.TabIndex = 5;
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(15, 128);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(80, 14);
            this.lblCategory.Text = "供应类别";
            // 
            // txtCategory
            // 
            this.txtCategory.Location = new System.Drawing.Point(100, 125);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Properties.ReadOnly = true;
            this.txtCategory.Size = new System.Drawing.Size(195, 20);
            this.txtCategory.TabIndex = 6;
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(315, 128);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(80, 14);
            this.lblArea.Text = "供应区域";
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(400, 125);
            this.txtArea.Name = "txtArea";
            this.txtArea.Properties.ReadOnly = true;
            this.txtArea.Size = new System.Drawing.Size(195, 20);
            this.txtArea.TabIndex = 7;
            // 
            // lblQQ
            // 
            this.lblQQ.Location = new System.Drawing.Point(15, 158);
            this.lblQQ.Name = "lblQQ";
            this.lblQQ.Size = new System.Drawing.Size(80, 14);
            this.lblQQ.Text = "QQ";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(100, 155);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Properties.ReadOnly = true;
            this.txtQQ.Size = new System.Drawing.Size(195, 20);
            this.txtQQ.TabIndex = 8;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(315, 158);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(80, 14);
            this.lblEmail.Text = "电子邮箱";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(400, 155);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(195, 20);
            this.txtEmail.TabIndex = 9;
            // 
            // lblWebSite
            // 
            this.lblWebSite.Location = new System.Drawing.Point(15, 188);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Size = new System.Drawing.Size(80, 14);
            this.lblWebSite.Text = "网址";
            // 
            // txtWebSite
            // 
            this.txtWebSite.Location = new System.Drawing.Point(100, 185);
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Properties.ReadOnly = true;
            this.txtWebSite.Size = new System.Drawing.Size(195, 20);
            this.txtWebSite.TabIndex = 10;
            // 
            // lblPostNo
            // 
            this.lblPostNo.Location = new System.Drawing.Point(315, 188);
            this.lblPostNo.Name = "lblPostNo";
            this.lblPostNo.Size = new System.Drawing.Size(80, 14);
            this.lblPostNo.Text = "邮编";
            // 
            // txtPostNo
            // 
            this.txtPostNo.Location = new System.Drawing.Point(400, 185);
            this.txtPostNo.Name = "txtPostNo";
            this.txtPostNo.Properties.ReadOnly = true;
            this.txtPostNo.Size = new System.Drawing.Size(195, 20);
            this.txtPostNo.TabIndex = 11;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(15, 218);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(80, 14);
            this.lblAddress.Text = "地址";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(100, 215);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(495, 20);
            this.txtAddress.TabIndex = 12;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(15, 248);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(80, 14);
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(100, 245);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.ReadOnly = true;
            this.txtRemark.Size = new System.Drawing.Size(495, 20);
            this.txtRemark.TabIndex = 13;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(620, 40);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(515, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 24);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SupplierDetailsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 310);
            this.Controls.Add(this.gpMain);
            this.Controls.Add(this.pnlButtom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SupplierDetailsFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "厂商详情";
            this.Load += new System.EventHandler(this.SupplierDetailsFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gpMain;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblContactUser;
        private DevExpress.XtraEditors.TextEdit txtContactUser;
        private DevExpress.XtraEditors.LabelControl lblMobile;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl lblTel;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl lblFax;
        private DevExpress.XtraEditors.TextEdit txtFax;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.TextEdit txtCategory;
        private DevExpress.XtraEditors.LabelControl lblArea;
        private DevExpress.XtraEditors.TextEdit txtArea;
        private DevExpress.XtraEditors.LabelControl lblQQ;
        private DevExpress.XtraEditors.TextEdit txtQQ;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblWebSite;
        private DevExpress.XtraEditors.TextEdit txtWebSite;
        private DevExpress.XtraEditors.LabelControl lblPostNo;
        private DevExpress.XtraEditors.TextEdit txtPostNo;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
