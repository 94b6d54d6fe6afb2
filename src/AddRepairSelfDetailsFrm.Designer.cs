namespace RaldeRel
{
    partial class AddRepairSelfDetailsFrm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProductGuid = new DevExpress.XtraEditors.LabelControl();
            this.txtProductGuid = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.cboResult = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNextState = new DevExpress.XtraEditors.LabelControl();
            this.cboNextState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblProductGuid
            // 
            this.lblProductGuid.Location = new System.Drawing.Point(20, 23);
            this.lblProductGuid.Name = "lblProductGuid";
            this.lblProductGuid.Size = new System.Drawing.Size(60, 14);
            this.lblProductGuid.Text = "商品号：";
            // 
            // txtProductGuid
            // 
            this.txtProductGuid.Location = new System.Drawing.Point(90, 20);
            this.txtProductGuid.Name = "txtProductGuid";
            this.txtProductGuid.Properties.ReadOnly = true;
            this.txtProductGuid.TabStop = false;
            this.txtProductGuid.Size = new System.Drawing.Size(260, 20);
            this.txtProductGuid.TabIndex = 0;
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(20, 53);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(60, 14);
            this.lblProductName.Text = "商品名称：";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(90, 50);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Properties.ReadOnly = true;
            this.txtProductName.TabStop = false;
            this.txtProductName.Size = new System.Drawing.Size(260, 20);
            this.txtProductName.TabIndex = 1;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Location = new System.Drawing.Point(20, 83);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(60, 14);
            this.lblCustomerName.Text = "客户：";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(90, 80);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.ReadOnly = true;
            this.txtCustomerName.TabStop = false;
            this.txtCustomerName.Size = new System.Drawing.Size(260, 20);
            this.txtCustomerName.TabIndex = 2;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(20, 113);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(60, 14);
            this.lblResult.Text = "自修结果：";
            // 
            // cboResult
            // 
            this.cboResult.Location = new System.Drawing.Point(90, 110);
            this.cboResult.Name = "cboResult";
            this.cboResult.SelectedIndexChanged += new System.EventHandler(this.cboResult_SelectedIndexChanged);
            this.cboResult.Size = new System.Drawing.Size(260, 20);
            this.cboResult.TabIndex = 3;
            // 
            // lblNextState
            // 
            this.lblNextState.Location = new System.Drawing.Point(20, 143);
            this.lblNextState.Name = "lblNextState";
            this.lblNextState.Size = new System.Drawing.Size(60, 14);
            this.lblNextState.Text = "下一流程：";
            // 
            // cboNextState
            // 
            this.cboNextState.Location = new System.Drawing.Point(90, 140);
            this.cboNextState.Name = "cboNextState";
            this.cboNextState.Size = new System.Drawing.Size(260, 20);
            this.cboNextState.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(180, 175);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(270, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AddRepairSelfDetailsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 215);
            this.Controls.Add(this.lblProductGuid);
            this.Controls.Add(this.txtProductGuid);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.lblCustomerName);
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.cboResult);
            this.Controls.Add(this.lblNextState);
            this.Controls.Add(this.cboNextState);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRepairSelfDetailsFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "内部自修";
            this.Load += new System.EventHandler(this.AddRepairSelfDetailsFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblProductGuid;
        private DevExpress.XtraEditors.TextEdit txtProductGuid;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.ComboBoxEdit cboResult;
        private DevExpress.XtraEditors.LabelControl lblNextState;
        private DevExpress.XtraEditors.ComboBoxEdit cboNextState;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
