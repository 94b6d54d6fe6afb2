namespace RaldeRel
{
    partial class CustomerDetailsFrm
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
            this.lblWeb = new DevExpress.XtraEditors.LabelControl();
            this.txtWeb = new DevExpress.XtraEditors.TextEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.txtCategory = new DevExpress.XtraEditors.TextEdit();
            this.lblArea = new DevExpress.XtraEditors.LabelControl();
            this.txtArea = new DevExpress.XtraEditors.TextEdit();
            this.lblQQ = new DevExpress.XtraEditors.LabelControl();
            this.txtQQ = new DevExpress.XtraEditors.TextEdit();
            this.lblWeixin = new DevExpress.XtraEditors.LabelControl();
            this.txtWeixin = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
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
            this.gpMain.Controls.Add(this.lblWeb);
            this.gpMain.Controls.Add(this.txtWeb);
            this.gpMain.Controls.Add(this.lblCategory);
            this.gpMain.Controls.Add(this.txtCategory);
            this.gpMain.Controls.Add(this.lblArea);
            this.gpMain.Controls.Add(this.txtArea);
            this.gpMain.Controls.Add(this.lblQQ);
            this.gpMain.Controls.Add(this.txtQQ);
            this.gpMain.Controls.Add(this.lblWeixin);
            this.gpMain.Controls.Add(this.txtWeixin);
            this.gpMain.Controls.Add(this.lblEmail);
            this.gpMain.Controls.Add(this.txtEmail);
            this.gpMain.Controls.Add(this.lblAddress);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.lblRemark);
            this.gpMain.Controls.Add(this.txtRemark);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Location = new System.Drawing.Point(0, 0);
            this.gpMain.Name = "gpMain";
            this.gpMain.ShowCaption = false;
            this.gpMain.Size = new System.Drawing.Size(630, 240);
            this.gpMain.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(15, 18);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(60, 14);
            this.lblCode.Text = "客户编号：";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(80, 15);
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(220, 20);
            this.txtCode.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(315, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(60, 14);
            this.lblName.Text = "客户名称：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(380, 15);
            this.txtName.Name = "txtName";
            this.txtName.Properties.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(220, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblContactUser
            // 
            this.lblContactUser.Location = new System.Drawing.Point(15, 48);
            this.lblContactUser.Name = "lblContactUser";
            this.lblContactUser.Size = new System.Drawing.Size(60, 14);
            this.lblContactUser.Text = "联系人：";
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(80, 45);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Properties.ReadOnly = true;
            this.txtContactUser.Size = new System.Drawing.Size(220, 20);
            this.txtContactUser.TabIndex = 2;
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(315, 48);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(60, 14);
            this.lblMobile.Text = "手机：";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(380, 45);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.ReadOnly = true;
            this.txtMobile.Size = new System.Drawing.Size(220, 20);
            this.txtMobile.TabIndex = 3;
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(15, 78);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(60, 14);
            this.lblTel.Text = "电话：";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(80, 75);
            this.txtTel.Name = "txtTel";
            this.txtTel.Properties.ReadOnly = true;
            this.txtTel.Size = new System.Drawing.Size(220, 20);
            this.txtTel.TabIndex = 4;
            // 
            // lblWeb
            // 
            this.lblWeb.Location = new System.Drawing.Point(315, 78);
            this.lblWeb.Name = "lblWeb";
            this.lblWeb.Size = new System.Drawing.Size(60, 14);
            this.lblWeb.Text = "网店：";
            // 
            // txtWeb
            // 
            this.txtWeb.Location = new System.Drawing.Point(380, 75);
            this.txtWeb.Name = "txtWeb";
            this.txtWeb.Properties.ReadOnly = true;
            this.txtWeb.Size = new System.Drawing.Size(220, 20);
            this.txtWeb.TabIndex = 5;
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(15, 108);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(60, 14);
            this.lblCategory.Text = "客户分类：";
            // 
            // txtCategory
            // 
            this.txtCategory.Location = new System.Drawing.Point(80, 105);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Properties.ReadOnly = true;
            this.txtCategory.Size = new System.Drawing.Size(220, 20);
            this.txtCategory.TabIndex = 6;
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(315, 108);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(60, 14);
            this.lblArea.Text = "区域：";
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(380, 105);
            this.txtArea.Name = "txtArea";
            this.txtArea.Properties.ReadOnly = true;
            this.txtArea.Size = new System.Drawing.Size(220, 20);
            this.txtArea.TabIndex = 7;
            // 
            // lblQQ
            // 
            this.lblQQ.Location = new System.Drawing.Point(15, 138);
            this.lblQQ.Name = "lblQQ";
            this.lblQQ.Size = new System.Drawing.Size(60, 14);
            this.lblQQ.Text = "QQ：";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(80, 135);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Properties.ReadOnly = true;
            this.txtQQ.Size = new System.Drawing.Size(220, 20);
            this.txtQQ.TabIndex = 8;
            // 
            // lblWeixin
            // 
            this.lblWeixin.Location = new System.Drawing.Point(315, 138);
            this.lblWeixin.Name = "lblWeixin";
            this.lblWeixin.Size = new System.Drawing.Size(60, 14);
            this.lblWeixin.Text = "微信：";
            // 
            // txtWeixin
            // 
            this.txtWeixin.Location = new System.Drawing.Point(380, 135);
            this.txtWeixin.Name = "txtWeixin";
            this.txtWeixin.Properties.ReadOnly = true;
            this.txtWeixin.Size = new System.Drawing.Size(220, 20);
            this.txtWeixin.TabIndex = 9;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(15, 168);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(60, 14);
            this.lblEmail.Text = "邮箱：";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(80, 165);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(220, 20);
            this.txtEmail.TabIndex = 10;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(15, 198);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(60, 14);
            this.lblAddress.Text = "地址：";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(80, 195);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(530, 20);
            this.txtAddress.TabIndex = 11;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(15, 228);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(60, 14);
            this.lblRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(80, 225);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.ReadOnly = true;
            this.txtRemark.Size = new System.Drawing.Size(530, 20);
            this.txtRemark.TabIndex = 12;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 240);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(630, 40);
            this.pnlButtom.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(535, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CustomerDetailsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 280);
            this.Controls.Add(this.gpMain);
            this.Controls.Add(this.pnlButtom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerDetailsFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客户详情";
            this.Load += new System.EventHandler(this.CustomerDetailsFrm_Load);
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
        private DevExpress.XtraEditors.LabelControl lblWeb;
        private DevExpress.XtraEditors.TextEdit txtWeb;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.TextEdit txtCategory;
        private DevExpress.XtraEditors.LabelControl lblArea;
        private DevExpress.XtraEditors.TextEdit txtArea;
        private DevExpress.XtraEditors.LabelControl lblQQ;
        private DevExpress.XtraEditors.TextEdit txtQQ;
        private DevExpress.XtraEditors.LabelControl lblWeixin;
        private DevExpress.XtraEditors.TextEdit txtWeixin;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
