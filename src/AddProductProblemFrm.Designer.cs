namespace RaldeRel
{
    partial class AddProductProblemFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProductProblemFrm));
            this.txtDt = new DevExpress.XtraEditors.DateEdit();
            this.lblFeeDt = new DevExpress.XtraEditors.LabelControl();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtResolventContent = new DevExpress.XtraEditors.MemoEdit();
            this.txtReasonContent = new DevExpress.XtraEditors.MemoEdit();
            this.cboProductProblems = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblResolventContent = new DevExpress.XtraEditors.LabelControl();
            this.lblReasonContent = new DevExpress.XtraEditors.LabelControl();
            this.lblTestContent = new DevExpress.XtraEditors.LabelControl();
            this.lblFeeMoney = new DevExpress.XtraEditors.LabelControl();
            this.txtFeeMoney = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtResolventContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReasonContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProductProblems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeMoney.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDt
            // 
            this.txtDt.EditValue = null;
            this.txtDt.Location = new System.Drawing.Point(75, 20);
            this.txtDt.Name = "txtDt";
            this.txtDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDt.Size = new System.Drawing.Size(135, 20);
            this.txtDt.TabIndex = 120;
            // 
            // lblFeeDt
            // 
            this.lblFeeDt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblFeeDt.Location = new System.Drawing.Point(15, 20);
            this.lblFeeDt.Name = "lblFeeDt";
            this.lblFeeDt.Size = new System.Drawing.Size(24, 14);
            this.lblFeeDt.TabIndex = 127;
            this.lblFeeDt.Text = "日期";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(105, 273);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(80, 23);
            this.btnNew.TabIndex = 134;
            this.btnNew.Text = "登记";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(210, 273);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 134;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtFeeMoney);
            this.groupControl1.Controls.Add(this.lblFeeMoney);
            this.groupControl1.Controls.Add(this.txtResolventContent);
            this.groupControl1.Controls.Add(this.txtReasonContent);
            this.groupControl1.Controls.Add(this.cboProductProblems);
            this.groupControl1.Controls.Add(this.lblResolventContent);
            this.groupControl1.Controls.Add(this.lblReasonContent);
            this.groupControl1.Controls.Add(this.lblTestContent);
            this.groupControl1.Controls.Add(this.lblFeeDt);
            this.groupControl1.Controls.Add(this.txtDt);
            this.groupControl1.Location = new System.Drawing.Point(15, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(375, 257);
            this.groupControl1.TabIndex = 135;
            this.groupControl1.Text = "groupControl1";
            // 
            // txtResolventContent
            // 
            this.txtResolventContent.Location = new System.Drawing.Point(75, 150);
            this.txtResolventContent.Name = "txtResolventContent";
            this.txtResolventContent.Size = new System.Drawing.Size(285, 60);
            this.txtResolventContent.TabIndex = 130;
            this.txtResolventContent.UseOptimizedRendering = true;
            // 
            // txtReasonContent
            // 
            this.txtReasonContent.Location = new System.Drawing.Point(75, 80);
            this.txtReasonContent.Name = "txtReasonContent";
            this.txtReasonContent.Size = new System.Drawing.Size(285, 60);
            this.txtReasonContent.TabIndex = 130;
            this.txtReasonContent.UseOptimizedRendering = true;
            // 
            // cboProductProblems
            // 
            this.cboProductProblems.Location = new System.Drawing.Point(75, 50);
            this.cboProductProblems.Name = "cboProductProblems";
            this.cboProductProblems.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboProductProblems.Size = new System.Drawing.Size(285, 20);
            this.cboProductProblems.TabIndex = 129;
            // 
            // lblResolventContent
            // 
            this.lblResolventContent.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblResolventContent.Location = new System.Drawing.Point(15, 150);
            this.lblResolventContent.Name = "lblResolventContent";
            this.lblResolventContent.Size = new System.Drawing.Size(48, 14);
            this.lblResolventContent.TabIndex = 128;
            this.lblResolventContent.Text = "处理方式";
            // 
            // lblReasonContent
            // 
            this.lblReasonContent.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblReasonContent.Location = new System.Drawing.Point(15, 80);
            this.lblReasonContent.Name = "lblReasonContent";
            this.lblReasonContent.Size = new System.Drawing.Size(48, 14);
            this.lblReasonContent.TabIndex = 128;
            this.lblReasonContent.Text = "问题原因";
            // 
            // lblTestContent
            // 
            this.lblTestContent.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTestContent.Location = new System.Drawing.Point(15, 50);
            this.lblTestContent.Name = "lblTestContent";
            this.lblTestContent.Size = new System.Drawing.Size(48, 14);
            this.lblTestContent.TabIndex = 128;
            this.lblTestContent.Text = "问题描述";
            // 
            // lblFeeMoney
            // 
            this.lblFeeMoney.Location = new System.Drawing.Point(15, 223);
            this.lblFeeMoney.Name = "lblFeeMoney";
            this.lblFeeMoney.Size = new System.Drawing.Size(24, 14);
            this.lblFeeMoney.TabIndex = 131;
            this.lblFeeMoney.Text = "费用";
            // 
            // txtFeeMoney
            // 
            this.txtFeeMoney.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFeeMoney.Location = new System.Drawing.Point(75, 220);
            this.txtFeeMoney.Name = "txtFeeMoney";
            this.txtFeeMoney.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFeeMoney.Properties.MaxLength = 8;
            this.txtFeeMoney.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.txtFeeMoney.Properties.MinValue = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.txtFeeMoney.Size = new System.Drawing.Size(135, 20);
            this.txtFeeMoney.TabIndex = 132;
            // 
            // AddProductProblemFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 306);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddProductProblemFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加测试问题";
            this.Load += new System.EventHandler(this.AddProductProblemFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtResolventContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReasonContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProductProblems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeMoney.Properties)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion
        private DevExpress.XtraEditors.DateEdit txtDt;
        private DevExpress.XtraEditors.LabelControl lblFeeDt;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit txtResolventContent;
        private DevExpress.XtraEditors.MemoEdit txtReasonContent;
        private DevExpress.XtraEditors.ComboBoxEdit cboProductProblems;
        private DevExpress.XtraEditors.LabelControl lblResolventContent;
        private DevExpress.XtraEditors.LabelControl lblReasonContent;
        private DevExpress.XtraEditors.LabelControl lblTestContent;
        private DevExpress.XtraEditors.SpinEdit txtFeeMoney;
        private DevExpress.XtraEditors.LabelControl lblFeeMoney;
    }
}
