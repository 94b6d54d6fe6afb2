namespace RaldeRel
{
    partial class SendSupplierOrderFrm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popProduct = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.cboWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            this.cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSupplier = new DevExpress.XtraEditors.LabelControl();
            this.cboSupplier = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSupplierUser = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplierUser = new DevExpress.XtraEditors.TextEdit();
            this.lblSupplierTel = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplierTel = new DevExpress.XtraEditors.TextEdit();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplierAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblShippingCompany = new DevExpress.XtraEditors.LabelControl();
            this.cboShippingCompany = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtShippingOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.gpTitle = new DevExpress.XtraEditors.GroupControl();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.lblBarCodeTip = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).BeginInit();
            this.gpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain,
            this.bar3});
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.StatusBar = this.bar3;
            // 
            // barMain
            // 
            this.barMain.BarName = "工具栏";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "工具栏";
            // 
            // bar3
            // 
            this.bar3.BarName = "状态栏";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tsInfo)});
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "状态栏";
            // 
            // tsInfo
            // 
            this.tsInfo.Caption = "F2 扫描条码";
            this.tsInfo.Name = "tsInfo";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // popProduct
            // 
            this.popProduct.Manager = this.bmMain;
            this.popProduct.Name = "popProduct";
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Location = new System.Drawing.Point(12, 45);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(60, 14);
            this.lblOrderCode.Text = "单号";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(75, 42);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(150, 20);
            this.txtOrderCode.TabIndex = 0;
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Location = new System.Drawing.Point(240, 45);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(60, 14);
            this.lblOrderDt.Text = "送修日期";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.Location = new System.Drawing.Point(303, 42);
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Size = new System.Drawing.Size(150, 20);
            this.txtOrderDt.TabIndex = 1;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(468, 45);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(60, 14);
            this.lblWarehouse.Text = "仓库";
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.Location = new System.Drawing.Point(531, 42);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Size = new System.Drawing.Size(150, 20);
            this.cboWarehouse.TabIndex = 2;
            this.cboWarehouse.TextChanged += new System.EventHandler(this.cboWarehouse_TextChanged);
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.Location = new System.Drawing.Point(696, 45);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Size = new System.Drawing.Size(60, 14);
            this.lblOrderUser.Text = "经手人";
            // 
            // cboOrderUser
            // 
            this.cboOrderUser.Location = new System.Drawing.Point(759, 42);
            this.cboOrderUser.Name = "cboOrderUser";
            this.cboOrderUser.Size = new System.Drawing.Size(150, 20);
            this.cboOrderUser.TabIndex = 3;
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(12, 73);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(60, 14);
            this.lblSupplier.Text = "厂商";
            // 
            // cboSupplier
            // 
            this.cboSupplier.Location = new System.Drawing.Point(75, 70);
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.Size = new System.Drawing.Size(150, 20);
            this.cboSupplier.TabIndex = 4;
            this.cboSupplier.TextChanged += new System.EventHandler(this.cboSupplier_TextChanged);
            // 
            // lblSupplierUser
            // 
            this.lblSupplierUser.Location = new System.Drawing.Point(240, 73);
            this.lblSupplierUser.Name = "lblSupplierUser";
            this.lblSupplierUser.Size = new System.Drawing.Size(60, 14);
            this.lblSupplierUser.Text = "联系人";
            // 
            // txtSupplierUser
            // 
            this.txtSupplierUser.Location = new System.Drawing.Point(303, 70);
            this.txtSupplierUser.Name = "txtSupplierUser";
            this.txtSupplierUser.Size = new System.Drawing.Size(150, 20);
            this.txtSupplierUser.TabIndex = 5;
            // 
            // lblSupplierTel
            // 
            this.lblSupplierTel.Location = new System.Drawing.Point(468, 73);
            this.lblSupplierTel.Name = "lblSupplierTel";
            this.lblSupplierTel.Size = new System.Drawing.Size(60, 14);
            this.lblSupplierTel.Text = "联系电话";
            // 
            // txtSupplierTel
            // 
            this.txtSupplierTel.Location = new System.Drawing.Point(531, 70);
            this.txtSupplierTel.Name = "txtSupplierTel";
            this.txtSupplierTel.Size = new System.Drawing.Size(150, 20);
            this.txtSupplierTel.TabIndex = 6;
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Location = new System.Drawing.Point(696, 73);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(60, 14);
            this.lblCreatedUser.Text = "制单人";
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(759, 70);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Size = new System.Drawing.Size(150, 20);
            this.txtCreatedUser.TabIndex = 7;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(12, 101);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(60, 14);
            this.lblAddress.Text = "厂商地址";
            // 
            // txtSupplierAddress
            // 
            this.txtSupplierAddress.Location = new System.Drawing.Point(75, 98);
            this.txtSupplierAddress.Name = "txtSupplierAddress";
            this.txtSupplierAddress.Size = new System.Drawing.Size(378, 20);
            this.txtSupplierAddress.TabIndex = 8;
            // 
            // lblShippingCompany
            // 
            this.lblShippingCompany.Location = new System.Drawing.Point(468, 101);
            this.lblShippingCompany.Name = "lblShippingCompany";
            this.lblShippingCompany.Size = new System.Drawing.Size(60, 14);
            this.lblShippingCompany.Text = "快递公司";
            // 
            // cboShippingCompany
            // 
            this.cboShippingCompany.Location = new System.Drawing.Point(531, 98);
            this.cboShippingCompany.Name = "cboShippingCompany";
            this.cboShippingCompany.Size = new System.Drawing.Size(150, 20);
            this.cboShippingCompany.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(696, 101);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.Text = "快递单号";
            // 
            // txtShippingOrderCode
            // 
            this.txtShippingOrderCode.Location = new System.Drawing.Point(759, 98);
            this.txtShippingOrderCode.Name = "txtShippingOrderCode";
            this.txtShippingOrderCode.Size = new System.Drawing.Size(150, 20);
            this.txtShippingOrderCode.TabIndex = 10;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(12, 129);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(60, 14);
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(75, 126);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(834, 40);
            this.txtRemark.TabIndex = 11;
            // 
            // gpTitle
            // 
            this.gpTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gpTitle.Controls.Add(this.lblOrderTitle);
            this.gpTitle.Location = new System.Drawing.Point(924, 38);
            this.gpTitle.Name = "gpTitle";
            this.gpTitle.Size = new System.Drawing.Size(150, 128);
            this.gpTitle.Text = "单据";
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.Location = new System.Drawing.Point(20, 55);
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Text = "送修厂商单";
            // 
            // gcMain
            // 
            this.gcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcMain.Location = new System.Drawing.Point(0, 176);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(1084, 328);
            this.gcMain.TabIndex = 12;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            this.gcMain.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.dgv_ColumnWidthChanged);
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnNewProduct);
            this.pnlButtom.Controls.Add(this.lblBarCodeTip);
            this.pnlButtom.Controls.Add(this.txtBarCode);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(1084, 36);
            this.pnlButtom.TabIndex = 13;
            // 
            // btnNewProduct
            // 
            this.btnNewProduct.Location = new System.Drawing.Point(8, 6);
            this.btnNewProduct.Name = "btnNewProduct";
            this.btnNewProduct.Size = new System.Drawing.Size(90, 24);
            this.btnNewProduct.Text = "添加产品";
            this.btnNewProduct.Click += new System.EventHandler(this.btnNewProduct_Click);
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(110, 8);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(200, 20);
            this.txtBarCode.TabIndex = 0;
            this.txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarCode_KeyDown);
            // 
            // lblBarCodeTip
            // 
            this.lblBarCodeTip.Location = new System.Drawing.Point(320, 11);
            this.lblBarCodeTip.Name = "lblBarCodeTip";
            this.lblBarCodeTip.Size = new System.Drawing.Size(400, 14);
            this.lblBarCodeTip.Text = "扫描或输入条码后按回车";
            // 
            // SendSupplierOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 560);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.gpTitle);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtShippingOrderCode);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cboShippingCompany);
            this.Controls.Add(this.lblShippingCompany);
            this.Controls.Add(this.txtSupplierAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtCreatedUser);
            this.Controls.Add(this.lblCreatedUser);
            this.Controls.Add(this.txtSupplierTel);
            this.Controls.Add(this.lblSupplierTel);
            this.Controls.Add(this.txtSupplierUser);
            this.Controls.Add(this.lblSupplierUser);
            this.Controls.Add(this.cboSupplier);
            this.Controls.Add(this.lblSupplier);
            this.Controls.Add(this.cboOrderUser);
            this.Controls.Add(this.lblOrderUser);
            this.Controls.Add(this.cboWarehouse);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.txtOrderDt);
            this.Controls.Add(this.lblOrderDt);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.lblOrderCode);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "SendSupplierOrderFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "送修单";
            this.Load += new System.EventHandler(this.SendSupplierOrderFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SendSupplierOrderFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).EndInit();
            this.gpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
