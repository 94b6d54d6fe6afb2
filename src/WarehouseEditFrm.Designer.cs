namespace RaldeRel
{
    partial class WarehouseEditFrm
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblShop = new DevExpress.XtraEditors.LabelControl();
            this.cboShop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblContactUser = new DevExpress.XtraEditors.LabelControl();
            this.txtContactUser = new DevExpress.XtraEditors.TextEdit();
            this.lblMobile = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.lblTel = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblLPAlarmMinQuantity = new DevExpress.XtraEditors.LabelControl();
            this.spnLPAlarmMinQuantity = new DevExpress.XtraEditors.SpinEdit();
            this.lblHPAlarmMaxQuantity = new DevExpress.XtraEditors.LabelControl();
            this.spnHPAlarmMaxQuantity = new DevExpress.XtraEditors.SpinEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsDefault = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.lblCode);
            this.gpMain.Controls.Add(this.txtCode);
            this.gpMain.Controls.Add(this.lblName);
            this.gpMain.Controls.Add(this.txtName);
            this.gpMain.Controls.Add(this.lblShop);
            this.gpMain.Controls.Add(this.cboShop);
            this.gpMain.Controls.Add(this.lblContactUser);
            this.gpMain.Controls.Add(this.txtContactUser);
            this.gpMain.Controls.Add(this.lblMobile);
            this.gpMain.Controls.Add(this.txtMobile);
            this.gpMain.Controls.Add(this.lblTel);
            this.gpMain.Controls.Add(this.txtTel);
            this.gpMain.Controls.Add(this.lblAddress);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.lblLPAlarmMinQuantity);
            this.gpMain.Controls.Add(this.spnLPAlarmMinQuantity);
            this.gpMain.Controls.Add(this.lblHPAlarmMaxQuantity);
            this.gpMain.Controls.Add(this.spnHPAlarmMaxQuantity);
            this.gpMain.Controls.Add(this.lblRemark);
            this.gpMain.Controls.Add(this.txtRemark);
            this.gpMain.Controls.Add(this.chkEnabled);
            this.gpMain.Controls.Add(this.chkIsDefault);
            this.gpMain.Size = new System.Drawing.Size(501, 250);
            this.gpMain.Text = "仓库信息";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(300, 262);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(400, 262);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 38);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "编号";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(90, 35);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(150, 20);
            this.txtCode.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(260, 38);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(330, 35);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblShop
            // 
            this.lblShop.Location = new System.Drawing.Point(20, 68);
            this.lblShop.Name = "lblShop";
            this.lblShop.Text = "门店";
            // 
            // cboShop
            // 
            this.cboShop.Location = new System.Drawing.Point(90, 65);
            this.cboShop.Name = "cboShop";
            this.cboShop.Size = new System.Drawing.Size(150, 20);
            this.cboShop.TabIndex = 2;
            // 
            // lblContactUser
            // 
            this.lblContactUser.Location = new System.Drawing.Point(260, 68);
            this.lblContactUser.Name = "lblContactUser";
            this.lblContactUser.Text = "联系人";
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(330, 65);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Size = new System.Drawing.Size(150, 20);
            this.txtContactUser.TabIndex = 3;
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(20, 98);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "手机";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(90, 95);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(150, 20);
            this.txtMobile.TabIndex = 4;
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(260, 98);
            this.lblTel.Name = "lblTel";
            this.lblTel.Text = "电话";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(330, 95);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(150, 20);
            this.txtTel.TabIndex = 5;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(20, 128);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "地址";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(90, 125);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(390, 20);
            this.txtAddress.TabIndex = 6;
            // 
            // lblLPAlarmMinQuantity
            // 
            this.lblLPAlarmMinQuantity.Location = new System.Drawing.Point(20, 158);
            this.lblLPAlarmMinQuantity.Name = "lblLPAlarmMinQuantity";
            this.lblLPAlarmMinQuantity.Text = "库存下限";
            // 
            // spnLPAlarmMinQuantity
            // 
            this.spnLPAlarmMinQuantity.Location = new System.Drawing.Point(90, 155);
            this.spnLPAlarmMinQuantity.Name = "spnLPAlarmMinQuantity";
            this.spnLPAlarmMinQuantity.Size = new System.Drawing.Size(150, 20);
            this.spnLPAlarmMinQuantity.TabIndex = 7;
            // 
            // lblHPAlarmMaxQuantity
            // 
            this.lblHPAlarmMaxQuantity.Location = new System.Drawing.Point(260, 158);
            this.lblHPAlarmMaxQuantity.Name = "lblHPAlarmMaxQuantity";
            this.lblHPAlarmMaxQuantity.Text = "库存上限";
            // 
            // spnHPAlarmMaxQuantity
            // 
            this.spnHPAlarmMaxQuantity.Location = new System.Drawing.Point(330, 155);
            this.spnHPAlarmMaxQuantity.Name = "spnHPAlarmMaxQuantity";
            this.spnHPAlarmMaxQuantity.Size = new System.Drawing.Size(150, 20);
            this.spnHPAlarmMaxQuantity.TabIndex = 8;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(20, 188);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(90, 185);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(390, 20);
            this.txtRemark.TabIndex = 9;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(90, 215);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(120, 20);
            this.chkEnabled.TabIndex = 10;
            this.chkEnabled.Text = "启用";
            // 
            // chkIsDefault
            // 
            this.chkIsDefault.Location = new System.Drawing.Point(330, 215);
            this.chkIsDefault.Name = "chkIsDefault";
            this.chkIsDefault.Size = new System.Drawing.Size(120, 20);
            this.chkIsDefault.TabIndex = 11;
            this.chkIsDefault.Text = "默认仓库";
            // 
            // WarehouseEditFrm
            // 
            this.ClientSize = new System.Drawing.Size(501, 320);
            this.Name = "WarehouseEditFrm";
            this.Text = "仓库编辑";
            this.Load += new System.EventHandler(this.WarehouseEditFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblShop;
        private DevExpress.XtraEditors.ComboBoxEdit cboShop;
        private DevExpress.XtraEditors.LabelControl lblContactUser;
        private DevExpress.XtraEditors.TextEdit txtContactUser;
        private DevExpress.XtraEditors.LabelControl lblMobile;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl lblTel;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblLPAlarmMinQuantity;
        private DevExpress.XtraEditors.SpinEdit spnLPAlarmMinQuantity;
        private DevExpress.XtraEditors.LabelControl lblHPAlarmMaxQuantity;
        private DevExpress.XtraEditors.SpinEdit spnHPAlarmMaxQuantity;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraEditors.CheckEdit chkIsDefault;
    }
}
