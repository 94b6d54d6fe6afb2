using DevExpress.XtraEditors.Repository;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using System;
namespace RaldeRel
{
    partial class SupplierEditFrm
    {
        /// <summary>
        /// 设计器所需的变量。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierEditFrm));
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.cboSupplierCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSupplierArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSupplierType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkAutoCode = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.txtPostNo = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplierType = new DevExpress.XtraEditors.LabelControl();
            this.txtWebSite = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.txtQQ = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplierArea = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.lblSupplierCategory = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplierName = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplierCode = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplierName = new DevExpress.XtraEditors.TextEdit();
            this.txtContactUser = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.txtRemark);
            this.gpMain.Controls.Add(this.cboSupplierCategory);
            this.gpMain.Controls.Add(this.cboSupplierArea);
            this.gpMain.Controls.Add(this.cboSupplierType);
            this.gpMain.Controls.Add(this.chkAutoCode);
            this.gpMain.Controls.Add(this.chkEnabled);
            this.gpMain.Controls.Add(this.label16);
            this.gpMain.Controls.Add(this.label15);
            this.gpMain.Controls.Add(this.txtPostNo);
            this.gpMain.Controls.Add(this.label7);
            this.gpMain.Controls.Add(this.lblSupplierType);
            this.gpMain.Controls.Add(this.txtWebSite);
            this.gpMain.Controls.Add(this.label10);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.label9);
            this.gpMain.Controls.Add(this.txtEmail);
            this.gpMain.Controls.Add(this.label8);
            this.gpMain.Controls.Add(this.txtQQ);
            this.gpMain.Controls.Add(this.label11);
            this.gpMain.Controls.Add(this.txtFax);
            this.gpMain.Controls.Add(this.label6);
            this.gpMain.Controls.Add(this.txtTel);
            this.gpMain.Controls.Add(this.label5);
            this.gpMain.Controls.Add(this.lblSupplierArea);
            this.gpMain.Controls.Add(this.txtContactUser);
            this.gpMain.Controls.Add(this.txtSupplierName);
            this.gpMain.Controls.Add(this.txtMobile);
            this.gpMain.Controls.Add(this.lblSupplierCategory);
            this.gpMain.Controls.Add(this.label4);
            this.gpMain.Controls.Add(this.label3);
            this.gpMain.Controls.Add(this.lblSupplierName);
            this.gpMain.Controls.Add(this.txtSupplierCode);
            this.gpMain.Controls.Add(this.label1);
            this.gpMain.Size = new System.Drawing.Size(584, 290);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(480, 300);
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(375, 300);
            this.btnUpdate.TabIndex = 16;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(376, 170);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(180, 40);
            this.txtRemark.TabIndex = 14;
            this.txtRemark.Properties.MaxLength = 500;
            this.txtRemark.UseOptimizedRendering = true;
            // 
            // cboSupplierCategory
            // 
            this.cboSupplierCategory.Location = new System.Drawing.Point(80, 80);
            this.cboSupplierCategory.Name = "cboSupplierCategory";
            this.cboSupplierCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSupplierCategory.Size = new System.Drawing.Size(180, 20);
            this.cboSupplierCategory.TabIndex = 2;
            // 
            // cboSupplierArea
            // 
            this.cboSupplierArea.Location = new System.Drawing.Point(376, 50);
            this.cboSupplierArea.Name = "cboSupplierArea";
            this.cboSupplierArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSupplierArea.Size = new System.Drawing.Size(180, 20);
            this.cboSupplierArea.TabIndex = 10;
            // 
            // cboSupplierType
            // 
            this.cboSupplierType.Location = new System.Drawing.Point(376, 20);
            this.cboSupplierType.Name = "cboSupplierType";
            this.cboSupplierType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSupplierType.Size = new System.Drawing.Size(180, 20);
            this.cboSupplierType.TabIndex = 9;
            // 
            // chkAutoCode
            // 
            this.chkAutoCode.Location = new System.Drawing.Point(224, 20);
            this.chkAutoCode.Name = "chkAutoCode";
            this.chkAutoCode.Properties.Caption = "自动生成";
            this.chkAutoCode.Size = new System.Drawing.Size(56, 19);
            this.chkAutoCode.TabIndex = 37;
            this.chkAutoCode.CheckedChanged += new System.EventHandler(this.chkAutoCode_CheckedChanged);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(376, 220);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(17, 19);
            this.chkEnabled.TabIndex = 15;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(320, 170);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 14);
            this.label16.TabIndex = 31;
            this.label16.Text = "备注";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(320, 220);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 14);
            this.label15.TabIndex = 30;
            this.label15.Text = "状态";
            // 
            // txtPostNo
            // 
            this.txtPostNo.Location = new System.Drawing.Point(376, 110);
            this.txtPostNo.Name = "txtPostNo";
            this.txtPostNo.Properties.MaxLength = 10;
            this.txtPostNo.Size = new System.Drawing.Size(180, 20);
            this.txtPostNo.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(320, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 14);
            this.label7.TabIndex = 29;
            this.label7.Text = "邮编";
            // 
            // lblSupplierType
            // 
            this.lblSupplierType.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSupplierType.Location = new System.Drawing.Point(320, 20);
            this.lblSupplierType.Name = "lblSupplierType";
            this.lblSupplierType.Size = new System.Drawing.Size(24, 14);
            this.lblSupplierType.TabIndex = 32;
            this.lblSupplierType.Text = "类型";
            // 
            // txtWebSite
            // 
            this.txtWebSite.Location = new System.Drawing.Point(376, 140);
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Properties.MaxLength = 50;
            this.txtWebSite.Size = new System.Drawing.Size(180, 20);
            this.txtWebSite.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(320, 140);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 14);
            this.label10.TabIndex = 27;
            this.label10.Text = "网址";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(376, 80);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 50;
            this.txtAddress.Size = new System.Drawing.Size(180, 20);
            this.txtAddress.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(320, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 14);
            this.label9.TabIndex = 16;
            this.label9.Text = "地址";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(80, 260);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 50;
            this.txtEmail.Size = new System.Drawing.Size(180, 20);
            this.txtEmail.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(24, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 14);
            this.label8.TabIndex = 25;
            this.label8.Text = "电子邮箱";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(80, 200);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Properties.MaxLength = 20;
            this.txtQQ.Size = new System.Drawing.Size(180, 20);
            this.txtQQ.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(24, 200);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 14);
            this.label11.TabIndex = 24;
            this.label11.Text = "QQ";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(80, 230);
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.MaxLength = 20;
            this.txtFax.Size = new System.Drawing.Size(180, 20);
            this.txtFax.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 230);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 14);
            this.label6.TabIndex = 23;
            this.label6.Text = "传真";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(80, 170);
            this.txtTel.Name = "txtTel";
            this.txtTel.Properties.MaxLength = 20;
            this.txtTel.Size = new System.Drawing.Size(180, 20);
            this.txtTel.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 14);
            this.label5.TabIndex = 22;
            this.label5.Text = "电话";
            // 
            // lblSupplierArea
            // 
            this.lblSupplierArea.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSupplierArea.Location = new System.Drawing.Point(320, 50);
            this.lblSupplierArea.Name = "lblSupplierArea";
            this.lblSupplierArea.Size = new System.Drawing.Size(48, 14);
            this.lblSupplierArea.TabIndex = 21;
            this.lblSupplierArea.Text = "供应区域";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(80, 140);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.MaxLength = 20;
            this.txtMobile.Size = new System.Drawing.Size(180, 20);
            this.txtMobile.TabIndex = 4;
            // 
            // lblSupplierCategory
            // 
            this.lblSupplierCategory.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSupplierCategory.Location = new System.Drawing.Point(24, 80);
            this.lblSupplierCategory.Name = "lblSupplierCategory";
            this.lblSupplierCategory.Size = new System.Drawing.Size(48, 14);
            this.lblSupplierCategory.TabIndex = 20;
            this.lblSupplierCategory.Text = "供应类别";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 14);
            this.label4.TabIndex = 19;
            this.label4.Text = "手机";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 14);
            this.label3.TabIndex = 18;
            this.label3.Text = "联系人";
            // 
            // lblSupplierName
            // 
            this.lblSupplierName.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSupplierName.Location = new System.Drawing.Point(24, 50);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Size = new System.Drawing.Size(48, 14);
            this.lblSupplierName.TabIndex = 17;
            this.lblSupplierName.Text = "供应商名";
            // 
            // txtSupplierCode
            // 
            this.txtSupplierCode.Location = new System.Drawing.Point(80, 20);
            this.txtSupplierCode.Name = "txtSupplierCode";
            this.txtSupplierCode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtSupplierCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtSupplierCode.Properties.MaxLength = 20;
            this.txtSupplierCode.Size = new System.Drawing.Size(135, 20);
            this.txtSupplierCode.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 14);
            this.label1.TabIndex = 28;
            this.label1.Text = "编号";
            // 
            // txtSupplierName
            // 
            this.txtSupplierName.Location = new System.Drawing.Point(80, 50);
            this.txtSupplierName.Name = "txtSupplierName";
            this.txtSupplierName.Properties.MaxLength = 20;
            this.txtSupplierName.Size = new System.Drawing.Size(180, 20);
            this.txtSupplierName.TabIndex = 1;
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(80, 110);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Properties.MaxLength = 20;
            this.txtContactUser.Size = new System.Drawing.Size(180, 20);
            this.txtContactUser.TabIndex = 3;
            // 
            // SupplierEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 366);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SupplierEditFrm";
            this.Text = "SupplierEditFrm";
            this.Load += new System.EventHandler(this.SupplierEditFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.ComboBoxEdit cboSupplierCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cboSupplierArea;
        private DevExpress.XtraEditors.ComboBoxEdit cboSupplierType;
        private DevExpress.XtraEditors.CheckEdit chkAutoCode;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraEditors.LabelControl label16;
        private DevExpress.XtraEditors.LabelControl label15;
        private DevExpress.XtraEditors.TextEdit txtPostNo;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl lblSupplierType;
        private DevExpress.XtraEditors.TextEdit txtWebSite;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.TextEdit txtQQ;
        private DevExpress.XtraEditors.LabelControl label11;
        private DevExpress.XtraEditors.TextEdit txtFax;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl lblSupplierArea;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl lblSupplierCategory;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl lblSupplierName;
        private DevExpress.XtraEditors.TextEdit txtSupplierCode;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit txtContactUser;
        private DevExpress.XtraEditors.TextEdit txtSupplierName;

    }
}
