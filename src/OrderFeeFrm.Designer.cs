namespace RaldeRel
{
    partial class OrderFeeFrm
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

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderFeeFrm));
            this.cboFeeName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFeeRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtFeeDt = new DevExpress.XtraEditors.DateEdit();
            this.lblFeeName = new DevExpress.XtraEditors.LabelControl();
            this.txtFeeRemark = new DevExpress.XtraEditors.TextEdit();
            this.cboSubject = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFeeMoney = new DevExpress.XtraEditors.LabelControl();
            this.lblSubject = new DevExpress.XtraEditors.LabelControl();
            this.lblFeeDt = new DevExpress.XtraEditors.LabelControl();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtFeeMoney = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeMoney.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cboFeeName
            // 
            this.cboFeeName.Location = new System.Drawing.Point(75, 70);
            this.cboFeeName.Name = "cboFeeName";
            this.cboFeeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ResImage.Modify, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.cboFeeName.Size = new System.Drawing.Size(180, 22);
            this.cboFeeName.TabIndex = 122;
            // 
            // lblFeeRemark
            // 
            this.lblFeeRemark.Location = new System.Drawing.Point(15, 130);
            this.lblFeeRemark.Name = "lblFeeRemark";
            this.lblFeeRemark.Size = new System.Drawing.Size(24, 14);
            this.lblFeeRemark.TabIndex = 132;
            this.lblFeeRemark.Text = "备注";
            // 
            // txtFeeDt
            // 
            this.txtFeeDt.EditValue = null;
            this.txtFeeDt.Location = new System.Drawing.Point(75, 10);
            this.txtFeeDt.Name = "txtFeeDt";
            this.txtFeeDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFeeDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFeeDt.Size = new System.Drawing.Size(100, 20);
            this.txtFeeDt.TabIndex = 120;
            // 
            // lblFeeName
            // 
            this.lblFeeName.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblFeeName.Location = new System.Drawing.Point(15, 70);
            this.lblFeeName.Name = "lblFeeName";
            this.lblFeeName.Size = new System.Drawing.Size(24, 14);
            this.lblFeeName.TabIndex = 131;
            this.lblFeeName.Text = "名称";
            // 
            // txtFeeRemark
            // 
            this.txtFeeRemark.Location = new System.Drawing.Point(75, 130);
            this.txtFeeRemark.Name = "txtFeeRemark";
            this.txtFeeRemark.Properties.MaxLength = 200;
            this.txtFeeRemark.Size = new System.Drawing.Size(180, 20);
            this.txtFeeRemark.TabIndex = 126;
            // 
            // cboSubject
            // 
            this.cboSubject.Location = new System.Drawing.Point(75, 40);
            this.cboSubject.Name = "cboSubject";
            this.cboSubject.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSubject.Properties.Appearance.Options.UseFont = true;
            this.cboSubject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSubject.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboSubject.Size = new System.Drawing.Size(100, 18);
            this.cboSubject.TabIndex = 121;
            this.cboSubject.SelectedIndexChanged += new System.EventHandler(this.cboSubject_SelectedIndexChanged);
            // 
            // lblFeeMoney
            // 
            this.lblFeeMoney.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblFeeMoney.Location = new System.Drawing.Point(15, 100);
            this.lblFeeMoney.Name = "lblFeeMoney";
            this.lblFeeMoney.Size = new System.Drawing.Size(24, 14);
            this.lblFeeMoney.TabIndex = 133;
            this.lblFeeMoney.Text = "金额";
            // 
            // lblSubject
            // 
            this.lblSubject.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSubject.Location = new System.Drawing.Point(15, 40);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(48, 14);
            this.lblSubject.TabIndex = 128;
            this.lblSubject.Text = "收付类型";
            // 
            // lblFeeDt
            // 
            this.lblFeeDt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblFeeDt.Location = new System.Drawing.Point(15, 10);
            this.lblFeeDt.Name = "lblFeeDt";
            this.lblFeeDt.Size = new System.Drawing.Size(24, 14);
            this.lblFeeDt.TabIndex = 127;
            this.lblFeeDt.Text = "日期";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(60, 180);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(80, 23);
            this.btnNew.TabIndex = 134;
            this.btnNew.Text = "确定";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(165, 180);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 134;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtFeeMoney);
            this.groupControl1.Controls.Add(this.txtFeeRemark);
            this.groupControl1.Controls.Add(this.lblFeeDt);
            this.groupControl1.Controls.Add(this.cboFeeName);
            this.groupControl1.Controls.Add(this.lblSubject);
            this.groupControl1.Controls.Add(this.lblFeeRemark);
            this.groupControl1.Controls.Add(this.lblFeeMoney);
            this.groupControl1.Controls.Add(this.txtFeeDt);
            this.groupControl1.Controls.Add(this.cboSubject);
            this.groupControl1.Controls.Add(this.lblFeeName);
            this.groupControl1.Location = new System.Drawing.Point(15, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(270, 160);
            this.groupControl1.TabIndex = 135;
            this.groupControl1.Text = "groupControl1";
            // 
            // txtFeeMoney
            // 
            this.txtFeeMoney.Location = new System.Drawing.Point(75, 100);
            this.txtFeeMoney.Name = "txtFeeMoney";
            this.txtFeeMoney.Properties.MaxLength = 6;
            this.txtFeeMoney.Size = new System.Drawing.Size(100, 20);
            this.txtFeeMoney.TabIndex = 134;
            // 
            // OrderFeeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 209);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderFeeFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OrderFeeFrm";
            this.Load += new System.EventHandler(this.OrderFeeFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboFeeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeMoney.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.ComboBoxEdit cboFeeName;
        private DevExpress.XtraEditors.LabelControl lblFeeRemark;
        private DevExpress.XtraEditors.DateEdit txtFeeDt;
        private DevExpress.XtraEditors.LabelControl lblFeeName;
        private DevExpress.XtraEditors.TextEdit txtFeeRemark;
        private DevExpress.XtraEditors.ComboBoxEdit cboSubject;
        private DevExpress.XtraEditors.LabelControl lblFeeMoney;
        private DevExpress.XtraEditors.LabelControl lblSubject;
        private DevExpress.XtraEditors.LabelControl lblFeeDt;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit txtFeeMoney;
    }
}
