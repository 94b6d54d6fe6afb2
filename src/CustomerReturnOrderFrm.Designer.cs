namespace RaldeRel
{
    partial class CustomerReturnOrderFrm
    {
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
            this.components = new System.ComponentModel.Container();
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gpTitle = new DevExpress.XtraEditors.GroupControl();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.cboCustomer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCustomerUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerUser = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerTel = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerTel = new DevExpress.XtraEditors.TextEdit();
            this.lblWebId = new DevExpress.XtraEditors.LabelControl();
            this.cboCustomerWebType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCustomerWebId = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.cboWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            this.cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShippingCompany = new DevExpress.XtraEditors.LabelControl();
            this.cboShippingCompany = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtShippingOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCodeTip = new DevExpress.XtraEditors.LabelControl();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            this.popProduct = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tmrQuery = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).BeginInit();
            this.gpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).BeginInit();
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
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tsInfo});
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.StatusBar = this.bar3;
            // 
            // barMain
            // 
            this.barMain.BarName = "Tools";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Tools";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tsInfo)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status";
            // 
            // tsInfo
            // 
            this.tsInfo.Caption = "系统提示";
            this.tsInfo.Id = 0;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(900, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 576);
            this.barDockControlBottom.Size = new System.Drawing.Size(900, 24);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 552);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(900, 24);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 552);
            // 
            // gpTitle
            // 
            this.gpTitle.Controls.Add(this.lblOrderTitle);
            this.gpTitle.Controls.Add(this.lblCustomer);
            this.gpTitle.Controls.Add(this.cboCustomer);
            this.gpTitle.Controls.Add(this.lblCustomerUser);
            this.gpTitle.Controls.Add(this.txtCustomerUser);
            this.gpTitle.Controls.Add(this.lblOrderCode);
            this.gpTitle.Controls.Add(this.txtOrderCode);
            this.gpTitle.Controls.Add(this.lblCustomerTel);
            this.gpTitle.Controls.Add(this.txtCustomerTel);
            this.gpTitle.Controls.Add(this.lblWebId);
            this.gpTitle.Controls.Add(this.cboCustomerWebType);
            this.gpTitle.Controls.Add(this.txtCustomerWebId);
            this.gpTitle.Controls.Add(this.lblOrderDt);
            this.gpTitle.Controls.Add(this.txtOrderDt);
            this.gpTitle.Controls.Add(this.lblAddress);
            this.gpTitle.Controls.Add(this.txtCustomerAddress);
            this.gpTitle.Controls.Add(this.lblWarehouse);
            this.gpTitle.Controls.Add(this.cboWarehouse);
            this.gpTitle.Controls.Add(this.lblOrderUser);
            this.gpTitle.Controls.Add(this.cboOrderUser);
            this.gpTitle.Controls.Add(this.lblShippingCompany);
            this.gpTitle.Controls.Add(this.cboShippingCompany);
            this.gpTitle.Controls.Add(this.labelControl1);
            this.gpTitle.Controls.Add(this.txtShippingOrderCode);
            this.gpTitle.Controls.Add(this.lblRemark);
            this.gpTitle.Controls.Add(this.txtRemark);
            this.gpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpTitle.Location = new System.Drawing.Point(0, 24);
            this.gpTitle.Name = "gpTitle";
            this.gpTitle.ShowCaption = false;
            this.gpTitle.Size = new System.Drawing.Size(900, 166);
            this.gpTitle.TabIndex = 0;
            this.gpTitle.Text = "订单信息";
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.Location = new System.Drawing.Point(390, 8);
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Size = new System.Drawing.Size(120, 27);
            this.lblOrderTitle.Text = "客户返修单";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCustomer.Location = new System.Drawing.Point(20, 50);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(60, 14);
            this.lblCustomer.Text = "客户：";
            // 
            // cboCustomer
            // 
            this.cboCustomer.Location = new System.Drawing.Point(85, 47);
            this.cboCustomer.MenuManager = this.bmMain;
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Size = new System.Drawing.Size(200, 20);
            this.cboCustomer.TabIndex = 1;
            this.cboCustomer.TextChanged += new System.EventHandler(this.cboCustomer_TextChanged);
            this.cboCustomer.Leave += new System.EventHandler(this.cboCustomer_Leave);
            this.cboCustomer.MouseLeave += new System.EventHandler(this.cboCustomer_MouseLeave);
            // 
            // lblCustomerUser
            // 
            this.lblCustomerUser.Location = new System.Drawing.Point(310, 50);
            this.lblCustomerUser.Name = "lblCustomerUser";
            this.lblCustomerUser.Size = new System.Drawing.Size(60, 14);
            this.lblCustomerUser.Text = "联系人：";
            // 
            // txtCustomerUser
            // 
            this.txtCustomerUser.Location = new System.Drawing.Point(375, 47);
            this.txtCustomerUser.Name = "txtCustomerUser";
            this.txtCustomerUser.Size = new System.Drawing.Size(200, 20);
            this.txtCustomerUser.TabIndex = 2;
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblOrderCode.Location = new System.Drawing.Point(600, 50);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(60, 14);
            this.lblOrderCode.Text = "单号：";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(665, 47);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(200, 20);
            this.txtOrderCode.TabIndex = 3;
            this.txtOrderCode.TabStop = false;
            // 
            // lblCustomerTel
            // 
            this.lblCustomerTel.Location = new System.Drawing.Point(20, 78);
            this.lblCustomerTel.Name = "lblCustomerTel";
            this.lblCustomerTel.Size = new System.Drawing.Size(60, 14);
            this.lblCustomerTel.Text = "电话：";
            // 
            // txtCustomerTel
            // 
            this.txtCustomerTel.Location = new System.Drawing.Point(85, 75);
            this.txtCustomerTel.Name = "txtCustomerTel";
            this.txtCustomerTel.Size = new System.Drawing.Size(200, 20);
            this.txtCustomerTel.TabIndex = 4;
            // 
            // lblWebId
            // 
            this.lblWebId.Location = new System.Drawing.Point(310, 78);
            this.lblWebId.Name = "lblWebId";
            this.lblWebId.Size = new System.Drawing.Size(60, 14);
            this.lblWebId.Text = "网店：";
            // 
            // cboCustomerWebType
            // 
            this.cboCustomerWebType.Location = new System.Drawing.Point(375, 75);
            this.cboCustomerWebType.MenuManager = this.bmMain;
            this.cboCustomerWebType.Name = "cboCustomerWebType";
            this.cboCustomerWebType.Size = new System.Drawing.Size(90, 20);
            this.cboCustomerWebType.TabIndex = 5;
            // 
            // txtCustomerWebId
            // 
            this.txtCustomerWebId.Location = new System.Drawing.Point(470, 75);
            this.txtCustomerWebId.Name = "txtCustomerWebId";
            this.txtCustomerWebId.Size = new System.Drawing.Size(105, 20);
            this.txtCustomerWebId.TabIndex = 6;
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblOrderDt.Location = new System.Drawing.Point(600, 78);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(60, 14);
            this.lblOrderDt.Text = "日期：";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.EditValue = null;
            this.txtOrderDt.Location = new System.Drawing.Point(665, 75);
            this.txtOrderDt.MenuManager = this.bmMain;
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Size = new System.Drawing.Size(200, 20);
            this.txtOrderDt.TabIndex = 7;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(20, 106);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(60, 14);
            this.lblAddress.Text = "地址：";
            // 
            // txtCustomerAddress
            // 
            this.txtCustomerAddress.Location = new System.Drawing.Point(85, 103);
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.txtCustomerAddress.Size = new System.Drawing.Size(200, 20);
            this.txtCustomerAddress.TabIndex = 8;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWarehouse.Location = new System.Drawing.Point(310, 106);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(60, 14);
            this.lblWarehouse.Text = "仓库：";
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.Location = new System.Drawing.Point(375, 103);
            this.cboWarehouse.MenuManager = this.bmMain;
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Size = new System.Drawing.Size(200, 20);
            this.cboWarehouse.TabIndex = 9;
            this.cboWarehouse.TextChanged += new System.EventHandler(this.cboWarehouse_TextChanged);
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.Location = new System.Drawing.Point(600, 106);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Size = new System.Drawing.Size(60, 14);
            this.lblOrderUser.Text = "接单人：";
            // 
            // cboOrderUser
            // 
            this.cboOrderUser.Location = new System.Drawing.Point(665, 103);
            this.cboOrderUser.MenuManager = this.bmMain;
            this.cboOrderUser.Name = "cboOrderUser";
            this.cboOrderUser.Size = new System.Drawing.Size(200, 20);
            this.cboOrderUser.TabIndex = 10;
            // 
            // lblShippingCompany
            // 
            this.lblShippingCompany.Location = new System.Drawing.Point(20, 134);
            this.lblShippingCompany.Name = "lblShippingCompany";
            this.lblShippingCompany.Size = new System.Drawing.Size(60, 14);
            this.lblShippingCompany.Text = "快递公司：";
            // 
            // cboShippingCompany
            // 
            this.cboShippingCompany.Location = new System.Drawing.Point(85, 131);
            this.cboShippingCompany.MenuManager = this.bmMain;
            this.cboShippingCompany.Name = "cboShippingCompany";
            this.cboShippingCompany.Size = new System.Drawing.Size(200, 20);
            this.cboShippingCompany.TabIndex = 11;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(310, 134);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.Text = "快递单号：";
            // 
            // txtShippingOrderCode
            // 
            this.txtShippingOrderCode.Location = new System.Drawing.Point(375, 131);
            this.txtShippingOrderCode.Name = "txtShippingOrderCode";
            this.txtShippingOrderCode.Size = new System.Drawing.Size(200, 20);
            this.txtShippingOrderCode.TabIndex = 12;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(600, 134);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(60, 14);
            this.lblRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(665, 131);
            this.txtRemark.MenuManager = this.bmMain;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 500;
            this.txtRemark.Size = new System.Drawing.Size(200, 20);
            this.txtRemark.TabIndex = 13;
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 190);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(900, 346);
            this.gcMain.TabIndex = 14;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            this.gcMain.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.dgv_CustomDrawRowIndicator);
            this.dgv.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.dgv_ColumnWidthChanged);
            this.dgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnNewProduct);
            this.pnlButtom.Controls.Add(this.txtBarCode);
            this.pnlButtom.Controls.Add(this.lblBarCodeTip);
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 536);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(900, 40);
            this.pnlButtom.TabIndex = 15;
            // 
            // btnNewProduct
            // 
            this.btnNewProduct.Location = new System.Drawing.Point(15, 9);
            this.btnNewProduct.Name = "btnNewProduct";
            this.btnNewProduct.Size = new System.Drawing.Size(80, 23);
            this.btnNewProduct.TabIndex = 0;
            this.btnNewProduct.Text = "添加商品";
            this.btnNewProduct.Click += new System.EventHandler(this.btnNewProduct_Click);
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(110, 10);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(180, 20);
            this.txtBarCode.TabIndex = 1;
            // 
            // lblBarCodeTip
            // 
            this.lblBarCodeTip.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblBarCodeTip.Location = new System.Drawing.Point(300, 13);
            this.lblBarCodeTip.Name = "lblBarCodeTip";
            this.lblBarCodeTip.Size = new System.Drawing.Size(330, 14);
            this.lblBarCodeTip.Text = "按F2扫描条码（销售单商品条码）";
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Location = new System.Drawing.Point(665, 13);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(50, 14);
            this.lblCreatedUser.Text = "创建人：";
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(720, 10);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Size = new System.Drawing.Size(145, 20);
            this.txtCreatedUser.TabIndex = 2;
            this.txtCreatedUser.TabStop = false;
            // 
            // popProduct
            // 
            this.popProduct.Manager = this.bmMain;
            this.popProduct.Name = "popProduct";
            // 
            // tmrQuery
            // 
            this.tmrQuery.Enabled = true;
            this.tmrQuery.Interval = 200;
            this.tmrQuery.Tick += new System.EventHandler(this.tmrQuery_Tick);
            // 
            // CustomerReturnOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.gpTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "CustomerReturnOrderFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户返修单";
            this.Load += new System.EventHandler(this.CustomerReturnOrderFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerReturnOrderFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).EndInit();
            this.gpTitle.ResumeLayout(false);
            this.gpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
