namespace RaldeRel
{
    partial class AddQuoteItemFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblRepairContent = new DevExpress.XtraEditors.LabelControl();
            this.txtRepairContent = new DevExpress.XtraEditors.MemoEdit();
            this.lblSubTotalMoney = new DevExpress.XtraEditors.LabelControl();
            this.txtSubTotalMoney = new DevExpress.XtraEditors.SpinEdit();
            this.lblDetailsRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtDetailsRemark = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblRepairContent
            // 
            this.lblRepairContent.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblRepairContent.Location = new System.Drawing.Point(17, 20);
            this.lblRepairContent.Name = "lblRepairContent";
            this.lblRepairContent.Size = new System.Drawing.Size(72, 18);
            this.lblRepairContent.Text = "维修内容:";
            // 
            // txtRepairContent
            // 
            this.txtRepairContent.Location = new System.Drawing.Point(96, 17);
            this.txtRepairContent.Name = "txtRepairContent";
            this.txtRepairContent.Size = new System.Drawing.Size(380, 90);
            this.txtRepairContent.TabIndex = 0;
            // 
            // lblSubTotalMoney
            // 
            this.lblSubTotalMoney.Location = new System.Drawing.Point(17, 123);
            this.lblSubTotalMoney.Name = "lblSubTotalMoney";
            this.lblSubTotalMoney.Size = new System.Drawing.Size(72, 18);
            this.lblSubTotalMoney.Text = "金额:";
            // 
            // txtSubTotalMoney
            // 
            this.txtSubTotalMoney.Location = new System.Drawing.Point(96, 120);
            this.txtSubTotalMoney.Name = "txtSubTotalMoney";
            this.txtSubTotalMoney.Properties.MaxValue = new decimal(999999);
            this.txtSubTotalMoney.Size = new System.Drawing.Size(154, 24);
            this.txtSubTotalMoney.TabIndex = 1;
            // 
            // lblDetailsRemark
            // 
            this.lblDetailsRemark.Location = new System.Drawing.Point(17, 160);
            this.lblDetailsRemark.Name = "lblDetailsRemark";
            this.lblDetailsRemark.Size = new System.Drawing.Size(72, 18);
            this.lblDetailsRemark.Text = "备注:";
            // 
            // txtDetailsRemark
            // 
            this.txtDetailsRemark.Location = new System.Drawing.Point(96, 157);
            this.txtDetailsRemark.Name = "txtDetailsRemark";
            this.txtDetailsRemark.Size = new System.Drawing.Size(380, 24);
            this.txtDetailsRemark.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(290, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(388, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AddQuoteItemFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 246);
            this.Controls.Add(this.lblRepairContent);
            this.Controls.Add(this.txtRepairContent);
            this.Controls.Add(this.lblSubTotalMoney);
            this.Controls.Add(this.txtSubTotalMoney);
            this.Controls.Add(this.lblDetailsRemark);
            this.Controls.Add(this.txtDetailsRemark);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddQuoteItemFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加报价维修项目";
            this.Load += new System.EventHandler(this.AddQuoteItemFrm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblRepairContent;
        private DevExpress.XtraEditors.MemoEdit txtRepairContent;
        private DevExpress.XtraEditors.LabelControl lblSubTotalMoney;
        private DevExpress.XtraEditors.SpinEdit txtSubTotalMoney;
        private DevExpress.XtraEditors.LabelControl lblDetailsRemark;
        private DevExpress.XtraEditors.TextEdit txtDetailsRemark;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
