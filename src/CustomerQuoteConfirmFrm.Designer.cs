namespace RaldeRel
{
    partial class CustomerQuoteConfirmFrm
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
            this.lblProducts = new DevExpress.XtraEditors.LabelControl();
            this.lstProducts = new DevExpress.XtraEditors.ListBoxControl();
            this.lblProductCount = new DevExpress.XtraEditors.LabelControl();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.cboResult = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNextState = new DevExpress.XtraEditors.LabelControl();
            this.cboNextState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPlanCompleteDt = new DevExpress.XtraEditors.LabelControl();
            this.txtPlanCompleteDt = new DevExpress.XtraEditors.DateEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblProducts
            // 
            this.lblProducts.Location = new System.Drawing.Point(17, 18);
            this.lblProducts.Name = "lblProducts";
            this.lblProducts.Size = new System.Drawing.Size(72, 18);
            this.lblProducts.Text = "确认产品:";
            // 
            // lstProducts
            // 
            this.lstProducts.Location = new System.Drawing.Point(96, 15);
            this.lstProducts.Name = "lstProducts";
            this.lstProducts.Size = new System.Drawing.Size(250, 80);
            this.lstProducts.TabIndex = 0;
            // 
            // lblProductCount
            // 
            this.lblProductCount.Location = new System.Drawing.Point(356, 18);
            this.lblProductCount.Name = "lblProductCount";
            this.lblProductCount.Size = new System.Drawing.Size(80, 18);
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Location = new System.Drawing.Point(17, 108);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(72, 18);
            this.lblOrderDt.Text = "确认日期:";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.Location = new System.Drawing.Point(96, 105);
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Size = new System.Drawing.Size(154, 24);
            this.txtOrderDt.TabIndex = 1;
            // 
            // lblResult
            // 
            this.lblResult.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblResult.Location = new System.Drawing.Point(17, 143);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(72, 18);
            this.lblResult.Text = "确认结果:";
            // 
            // cboResult
            // 
            this.cboResult.Location = new System.Drawing.Point(96, 140);
            this.cboResult.Name = "cboResult";
            this.cboResult.Size = new System.Drawing.Size(250, 24);
            this.cboResult.TabIndex = 2;
            this.cboResult.SelectedIndexChanged += new System.EventHandler(this.cboResult_SelectedIndexChanged);
            // 
            // lblNextState
            // 
            this.lblNextState.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblNextState.Location = new System.Drawing.Point(17, 178);
            this.lblNextState.Name = "lblNextState";
            this.lblNextState.Size = new System.Drawing.Size(72, 18);
            this.lblNextState.Text = "下一环节:";
            // 
            // cboNextState
            // 
            this.cboNextState.Location = new System.Drawing.Point(96, 175);
            this.cboNextState.Name = "cboNextState";
            this.cboNextState.Size = new System.Drawing.Size(250, 24);
            this.cboNextState.TabIndex = 3;
            // 
            // lblPlanCompleteDt
            // 
            this.lblPlanCompleteDt.Location = new System.Drawing.Point(17, 213);
            this.lblPlanCompleteDt.Name = "lblPlanCompleteDt";
            this.lblPlanCompleteDt.Size = new System.Drawing.Size(72, 18);
            this.lblPlanCompleteDt.Text = "期望完成:";
            // 
            // txtPlanCompleteDt
            // 
            this.txtPlanCompleteDt.Location = new System.Drawing.Point(96, 210);
            this.txtPlanCompleteDt.Name = "txtPlanCompleteDt";
            this.txtPlanCompleteDt.Size = new System.Drawing.Size(154, 24);
            this.txtPlanCompleteDt.TabIndex = 4;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(17, 248);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(72, 18);
            this.lblRemark.Text = "备注:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(96, 245);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(340, 60);
            this.txtRemark.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(250, 320);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 30);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(348, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 30);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CustomerQuoteConfirmFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 366);
            this.Controls.Add(this.lblProducts);
            this.Controls.Add(this.lstProducts);
            this.Controls.Add(this.lblProductCount);
            this.Controls.Add(this.lblOrderDt);
            this.Controls.Add(this.txtOrderDt);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.cboResult);
            this.Controls.Add(this.lblNextState);
            this.Controls.Add(this.cboNextState);
            this.Controls.Add(this.lblPlanCompleteDt);
            this.Controls.Add(this.txtPlanCompleteDt);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerQuoteConfirmFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户报价确认";
            this.Load += new System.EventHandler(this.CustomerQuoteConfirmFrm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblProducts;
        private DevExpress.XtraEditors.ListBoxControl lstProducts;
        private DevExpress.XtraEditors.LabelControl lblProductCount;
        private DevExpress.XtraEditors.LabelControl lblOrderDt;
        private DevExpress.XtraEditors.DateEdit txtOrderDt;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.ComboBoxEdit cboResult;
        private DevExpress.XtraEditors.LabelControl lblNextState;
        private DevExpress.XtraEditors.ComboBoxEdit cboNextState;
        private DevExpress.XtraEditors.LabelControl lblPlanCompleteDt;
        private DevExpress.XtraEditors.DateEdit txtPlanCompleteDt;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
