namespace RaldeRel
{
    partial class AddSaleOrderProductFrm
    {
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.TextEdit txtProductCode;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblQuantity;
        private DevExpress.XtraEditors.TextEdit txtQuantity;
        private DevExpress.XtraEditors.LabelControl lblPrice;
        private DevExpress.XtraEditors.TextEdit txtPrice;
        private DevExpress.XtraEditors.LabelControl lblBatchNo;
        private DevExpress.XtraEditors.TextEdit txtBatchNo;
        private DevExpress.XtraEditors.LabelControl lblBarCodeFix;
        private DevExpress.XtraEditors.TextEdit txtBarCodeFix;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblSaleDt;
        private DevExpress.XtraEditors.DateEdit txtSaleDt;
        private DevExpress.XtraEditors.LabelControl lblProduceDt;
        private DevExpress.XtraEditors.DateEdit txtProduceDt;
        private DevExpress.XtraEditors.LabelControl lblExpirationDate;
        private DevExpress.XtraEditors.DateEdit txtExpirationDate;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.GroupControl gpMain;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblQuantity = new DevExpress.XtraEditors.LabelControl();
            this.txtQuantity = new DevExpress.XtraEditors.TextEdit();
            this.lblPrice = new DevExpress.XtraEditors.LabelControl();
            this.txtPrice = new DevExpress.XtraEditors.TextEdit();
            this.lblBatchNo = new DevExpress.XtraEditors.LabelControl();
            this.txtBatchNo = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCodeFix = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCodeFix = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblSaleDt = new DevExpress.XtraEditors.LabelControl();
            this.txtSaleDt = new DevExpress.XtraEditors.DateEdit();
            this.lblProduceDt = new DevExpress.XtraEditors.LabelControl();
            this.txtProduceDt = new DevExpress.XtraEditors.DateEdit();
            this.lblExpirationDate = new DevExpress.XtraEditors.LabelControl();
            this.txtExpirationDate = new DevExpress.XtraEditors.DateEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.gpMain = new DevExpress.XtraEditors.GroupControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCodeFix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduceDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpirationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(220, 345);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(320, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gpMain
            // 
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpMain.Size = new System.Drawing.Size(440, 335);
            this.gpMain.Text = "产品信息";
            this.gpMain.Controls.Add(this.lblProductCode);
            this.gpMain.Controls.Add(this.txtProductCode);
            this.gpMain.Controls.Add(this.lblProductName);
            this.gpMain.Controls.Add(this.txtProductName);
            this.gpMain.Controls.Add(this.lblQuantity);
            this.gpMain.Controls.Add(this.txtQuantity);
            this.gpMain.Controls.Add(this.lblPrice);
            this.gpMain.Controls.Add(this.txtPrice);
            this.gpMain.Controls.Add(this.lblBatchNo);
            this.gpMain.Controls.Add(this.txtBatchNo);
            this.gpMain.Controls.Add(this.lblBarCodeFix);
            this.gpMain.Controls.Add(this.txtBarCodeFix);
            this.gpMain.Controls.Add(this.lblBarCode);
            this.gpMain.Controls.Add(this.txtBarCode);
            this.gpMain.Controls.Add(this.lblSaleDt);
            this.gpMain.Controls.Add(this.txtSaleDt);
            this.gpMain.Controls.Add(this.lblProduceDt);
            this.gpMain.Controls.Add(this.txtProduceDt);
            this.gpMain.Controls.Add(this.lblExpirationDate);
            this.gpMain.Controls.Add(this.txtExpirationDate);
            this.gpMain.Controls.Add(this.lblRemark);
            this.gpMain.Controls.Add(this.txtRemark);
            // 
            // lblProductCode
            // 
            this.lblProductCode.Location = new System.Drawing.Point(30, 33);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Text = "产品编号：";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Location = new System.Drawing.Point(110, 30);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(280, 20);
            this.txtProductCode.TabIndex = 0;
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(30, 60);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Text = "产品名称：";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(110, 57);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(280, 20);
            this.txtProductName.TabIndex = 1;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(30, 87);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Text = "数量：";
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(110, 84);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(280, 20);
            this.txtQuantity.TabIndex = 2;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(30, 114);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "单价：";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(110, 111);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(280, 20);
            this.txtPrice.TabIndex = 3;
            // 
            // lblBatchNo
            // 
            this.lblBatchNo.Location = new System.Drawing.Point(30, 141);
            this.lblBatchNo.Name = "lblBatchNo";
            this.lblBatchNo.Text = "批号：";
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Location = new System.Drawing.Point(110, 138);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(280, 20);
            this.txtBatchNo.TabIndex = 4;
            // 
            // lblBarCodeFix
            // 
            this.lblBarCodeFix.Location = new System.Drawing.Point(30, 168);
            this.lblBarCodeFix.Name = "lblBarCodeFix";
            this.lblBarCodeFix.Text = "条码前缀：";
            // 
            // txtBarCodeFix
            // 
            this.txtBarCodeFix.Location = new System.Drawing.Point(110, 165);
            this.txtBarCodeFix.Name = "txtBarCodeFix";
            this.txtBarCodeFix.Size = new System.Drawing.Size(280, 20);
            this.txtBarCodeFix.TabIndex = 5;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Location = new System.Drawing.Point(30, 195);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Text = "起始条码：";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(110, 192);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(280, 20);
            this.txtBarCode.TabIndex = 6;
            // 
            // lblSaleDt
            // 
            this.lblSaleDt.Location = new System.Drawing.Point(30, 222);
            this.lblSaleDt.Name = "lblSaleDt";
            this.lblSaleDt.Text = "销售日期：";
            // 
            // txtSaleDt
            // 
            this.txtSaleDt.Location = new System.Drawing.Point(110, 219);
            this.txtSaleDt.Name = "txtSaleDt";
            this.txtSaleDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.txtSaleDt.Size = new System.Drawing.Size(280, 20);
            this.txtSaleDt.TabIndex = 7;
            // 
            // lblProduceDt
            // 
            this.lblProduceDt.Location = new System.Drawing.Point(30, 249);
            this.lblProduceDt.Name = "lblProduceDt";
            this.lblProduceDt.Text = "生产日期：";
            // 
            // txtProduceDt
            // 
            this.txtProduceDt.Location = new System.Drawing.Point(110, 246);
            this.txtProduceDt.Name = "txtProduceDt";
            this.txtProduceDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.txtProduceDt.Size = new System.Drawing.Size(280, 20);
            this.txtProduceDt.TabIndex = 8;
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.Location = new System.Drawing.Point(30, 276);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Text = "有效期至：";
            // 
            // txtExpirationDate
            // 
            this.txtExpirationDate.Location = new System.Drawing.Point(110, 273);
            this.txtExpirationDate.Name = "txtExpirationDate";
            this.txtExpirationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.txtExpirationDate.Size = new System.Drawing.Size(280, 20);
            this.txtExpirationDate.TabIndex = 9;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(30, 303);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(110, 300);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(280, 20);
            this.txtRemark.TabIndex = 10;
            // 
            // AddSaleOrderProductFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 385);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AddSaleOrderProductFrm_Load);
            this.Name = "AddSaleOrderProductFrm";
            this.Text = "增加销售产品";
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCodeFix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduceDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpirationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
