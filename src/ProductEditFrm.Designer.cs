namespace RaldeRel
{
    partial class ProductEditFrm
    {
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.TextEdit txtProductCode;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cboCategory;
        private DevExpress.XtraEditors.LabelControl lblSpec;
        private DevExpress.XtraEditors.TextEdit txtSpec;
        private DevExpress.XtraEditors.LabelControl lblProductUnitName;
        private DevExpress.XtraEditors.TextEdit txtProductUnitName;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblBuyPrice;
        private DevExpress.XtraEditors.TextEdit txtBuyPrice;
        private DevExpress.XtraEditors.LabelControl lblTradePrice;
        private DevExpress.XtraEditors.TextEdit txtTradePrice;
        private DevExpress.XtraEditors.LabelControl lblRetailPrice;
        private DevExpress.XtraEditors.TextEdit txtRetailPrice;
        private DevExpress.XtraEditors.LabelControl lblWarrantyDays;
        private DevExpress.XtraEditors.TextEdit txtWarrantyDays;
        private DevExpress.XtraEditors.LabelControl lblBrandName;
        private DevExpress.XtraEditors.TextEdit txtBrandName;
        private DevExpress.XtraEditors.LabelControl lblModelName;
        private DevExpress.XtraEditors.TextEdit txtModelName;
        private DevExpress.XtraEditors.LabelControl lblPlace;
        private DevExpress.XtraEditors.TextEdit txtPlace;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;


        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.cboCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSpec = new DevExpress.XtraEditors.LabelControl();
            this.txtSpec = new DevExpress.XtraEditors.TextEdit();
            this.lblProductUnitName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductUnitName = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBuyPrice = new DevExpress.XtraEditors.LabelControl();
            this.txtBuyPrice = new DevExpress.XtraEditors.TextEdit();
            this.lblTradePrice = new DevExpress.XtraEditors.LabelControl();
            this.txtTradePrice = new DevExpress.XtraEditors.TextEdit();
            this.lblRetailPrice = new DevExpress.XtraEditors.LabelControl();
            this.txtRetailPrice = new DevExpress.XtraEditors.TextEdit();
            this.lblWarrantyDays = new DevExpress.XtraEditors.LabelControl();
            this.txtWarrantyDays = new DevExpress.XtraEditors.TextEdit();
            this.lblBrandName = new DevExpress.XtraEditors.LabelControl();
            this.txtBrandName = new DevExpress.XtraEditors.TextEdit();
            this.lblModelName = new DevExpress.XtraEditors.LabelControl();
            this.txtModelName = new DevExpress.XtraEditors.TextEdit();
            this.lblPlace = new DevExpress.XtraEditors.LabelControl();
            this.txtPlace = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();

            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductUnitName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTradePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetailPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarrantyDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrandName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModelName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            this.SuspendLayout();

            // 
            // gpMain
            // 
            this.gpMain.Text = "产品信息";
            this.gpMain.Controls.Add(this.lblProductCode);
            this.gpMain.Controls.Add(this.txtProductCode);
            this.gpMain.Controls.Add(this.lblProductName);
            this.gpMain.Controls.Add(this.txtProductName);
            this.gpMain.Controls.Add(this.lblCategory);
            this.gpMain.Controls.Add(this.cboCategory);
            this.gpMain.Controls.Add(this.lblSpec);
            this.gpMain.Controls.Add(this.txtSpec);
            this.gpMain.Controls.Add(this.lblProductUnitName);
            this.gpMain.Controls.Add(this.txtProductUnitName);
            this.gpMain.Controls.Add(this.lblBarCode);
            this.gpMain.Controls.Add(this.txtBarCode);
            this.gpMain.Controls.Add(this.lblBuyPrice);
            this.gpMain.Controls.Add(this.txtBuyPrice);
            this.gpMain.Controls.Add(this.lblTradePrice);
            this.gpMain.Controls.Add(this.txtTradePrice);
            this.gpMain.Controls.Add(this.lblRetailPrice);
            this.gpMain.Controls.Add(this.txtRetailPrice);
            this.gpMain.Controls.Add(this.lblWarrantyDays);
            this.gpMain.Controls.Add(this.txtWarrantyDays);
            this.gpMain.Controls.Add(this.lblBrandName);
            this.gpMain.Controls.Add(this.txtBrandName);
            this.gpMain.Controls.Add(this.lblModelName);
            this.gpMain.Controls.Add(this.txtModelName);
            this.gpMain.Controls.Add(this.lblPlace);
            this.gpMain.Controls.Add(this.txtPlace);
            this.gpMain.Controls.Add(this.lblRemark);
            this.gpMain.Controls.Add(this.txtRemark);
            this.gpMain.Controls.Add(this.chkEnabled);
            // 
            // lblProductCode
            // 
            this.lblProductCode.Location = new System.Drawing.Point(30, 38);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Text = "产品编号：";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Location = new System.Drawing.Point(110, 35);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(220, 20);
            this.txtProductCode.TabIndex = 0;
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(410, 38);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Text = "产品名称：";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(490, 35);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(220, 20);
            this.txtProductName.TabIndex = 1;
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(30, 64);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "产品分类：";
            // 
            // cboCategory
            // 
            this.cboCategory.Location = new System.Drawing.Point(110, 61);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboCategory.Size = new System.Drawing.Size(220, 20);
            this.cboCategory.TabIndex = 2;
            // 
            // lblSpec
            // 
            this.lblSpec.Location = new System.Drawing.Point(410, 64);
            this.lblSpec.Name = "lblSpec";
            this.lblSpec.Text = "规格：";
            // 
            // txtSpec
            // 
            this.txtSpec.Location = new System.Drawing.Point(490, 61);
            this.txtSpec.Name = "txtSpec";
            this.txtSpec.Size = new System.Drawing.Size(220, 20);
            this.txtSpec.TabIndex = 3;
            // 
            // lblProductUnitName
            // 
            this.lblProductUnitName.Location = new System.Drawing.Point(30, 90);
            this.lblProductUnitName.Name = "lblProductUnitName";
            this.lblProductUnitName.Text = "单位：";
            // 
            // txtProductUnitName
            // 
            this.txtProductUnitName.Location = new System.Drawing.Point(110, 87);
            this.txtProductUnitName.Name = "txtProductUnitName";
            this.txtProductUnitName.Size = new System.Drawing.Size(220, 20);
            this.txtProductUnitName.TabIndex = 4;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Location = new System.Drawing.Point(410, 90);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Text = "条码：";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(490, 87);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(220, 20);
            this.txtBarCode.TabIndex = 5;
            // 
            // lblBuyPrice
            // 
            this.lblBuyPrice.Location = new System.Drawing.Point(30, 116);
            this.lblBuyPrice.Name = "lblBuyPrice";
            this.lblBuyPrice.Text = "进价：";
            // 
            // txtBuyPrice
            // 
            this.txtBuyPrice.Location = new System.Drawing.Point(110, 113);
            this.txtBuyPrice.Name = "txtBuyPrice";
            this.txtBuyPrice.Size = new System.Drawing.Size(220, 20);
            this.txtBuyPrice.TabIndex = 6;
            // 
            // lblTradePrice
            // 
            this.lblTradePrice.Location = new System.Drawing.Point(410, 116);
            this.lblTradePrice.Name = "lblTradePrice";
            this.lblTradePrice.Text = "批发价：";
            // 
            // txtTradePrice
            // 
            this.txtTradePrice.Location = new System.Drawing.Point(490, 113);
            this.txtTradePrice.Name = "txtTradePrice";
            this.txtTradePrice.Size = new System.Drawing.Size(220, 20);
            this.txtTradePrice.TabIndex = 7;
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.Location = new System.Drawing.Point(30, 142);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Text = "零售价：";
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.Location = new System.Drawing.Point(110, 139);
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Size = new System.Drawing.Size(220, 20);
            this.txtRetailPrice.TabIndex = 8;
            // 
            // lblWarrantyDays
            // 
            this.lblWarrantyDays.Location = new System.Drawing.Point(410, 142);
            this.lblWarrantyDays.Name = "lblWarrantyDays";
            this.lblWarrantyDays.Text = "保修天数：";
            // 
            // txtWarrantyDays
            // 
            this.txtWarrantyDays.Location = new System.Drawing.Point(490, 139);
            this.txtWarrantyDays.Name = "txtWarrantyDays";
            this.txtWarrantyDays.Size = new System.Drawing.Size(220, 20);
            this.txtWarrantyDays.TabIndex = 9;
            // 
            // lblBrandName
            // 
            this.lblBrandName.Location = new System.Drawing.Point(30, 168);
            this.lblBrandName.Name = "lblBrandName";
            this.lblBrandName.Text = "品牌：";
            // 
            // txtBrandName
            // 
            this.txtBrandName.Location = new System.Drawing.Point(110, 165);
            this.txtBrandName.Name = "txtBrandName";
            this.txtBrandName.Size = new System.Drawing.Size(220, 20);
            this.txtBrandName.TabIndex = 10;
            // 
            // lblModelName
            // 
            this.lblModelName.Location = new System.Drawing.Point(410, 168);
            this.lblModelName.Name = "lblModelName";
            this.lblModelName.Text = "型号：";
            // 
            // txtModelName
            // 
            this.txtModelName.Location = new System.Drawing.Point(490, 165);
            this.txtModelName.Name = "txtModelName";
            this.txtModelName.Size = new System.Drawing.Size(220, 20);
            this.txtModelName.TabIndex = 11;
            // 
            // lblPlace
            // 
            this.lblPlace.Location = new System.Drawing.Point(30, 194);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "产地：";
            // 
            // txtPlace
            // 
            this.txtPlace.Location = new System.Drawing.Point(110, 191);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Size = new System.Drawing.Size(220, 20);
            this.txtPlace.TabIndex = 12;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(410, 194);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(490, 191);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(220, 20);
            this.txtRemark.TabIndex = 13;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(108, 217);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "有效";
            this.chkEnabled.Size = new System.Drawing.Size(150, 19);
            this.chkEnabled.TabIndex = 14;
            // 
            // ProductEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 370);
            this.Name = "ProductEditFrm";
            this.Text = "产品资料";
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductUnitName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTradePrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetailPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarrantyDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrandName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModelName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
