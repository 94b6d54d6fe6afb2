namespace RaldeRel
{
    partial class SendExchangedCustomerOrderFrm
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
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popIn = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bmMainOut = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.popOut = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tbtnNewProductOut = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnDeleteProductOut = new DevExpress.XtraBars.BarLargeButtonItem();
            this.gpTitle = new DevExpress.XtraEditors.GroupControl();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblInWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.cboInWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOutWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.cboOutWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.cboCustomer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCustomerUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerUser = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerTel = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerTel = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            this.cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblWebId = new DevExpress.XtraEditors.LabelControl();
            this.cboCustomerWebType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShippingCompany = new DevExpress.XtraEditors.LabelControl();
            this.cboShippingCompany = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtShippingOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.txtCustomerWebId = new DevExpress.XtraEditors.TextEdit();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCodeTip = new DevExpress.XtraEditors.LabelControl();
            this.btnNewProductIn = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewProductOut = new DevExpress.XtraEditors.SimpleButton();
            this.spcDetails = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcIn = new DevExpress.XtraGrid.GridControl();
            this.dgvIn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcOut = new DevExpress.XtraGrid.GridControl();
            this.dgvOut = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gpTitle.SuspendLayout();
            this.pnlButtom.SuspendLayout();
            this.spcDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tsInfo});
            this.bmMain.MainMenu = this.barMain;
            // 
            // barMain
            // 
            this.barMain.BarName = "主菜单";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "主菜单";
            // 
            // tsInfo
            // 
            this.tsInfo.Caption = "就绪";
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
            // popIn
            // 
            this.popIn.Manager = this.bmMain;
            this.popIn.Name = "popIn";
            // 
            // bmMainOut
            // 
            this.bmMainOut.DockControls.Add(this.barDockControl1);
            this.bmMainOut.DockControls.Add(this.barDockControl2);
            this.bmMainOut.DockControls.Add(this.barDockControl3);
            this.bmMainOut.DockControls.Add(this.barDockControl4);
            this.bmMainOut.Form = this;
            this.bmMainOut.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbtnNewProductOut,
            this.tbtnDeleteProductOut});
            // 
            // barDockControl1
            // 
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // barDockControl2
            // 
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // barDockControl3
            // 
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // barDockControl4
            // 
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // popOut
            // 
            this.popOut.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnNewProductOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnDeleteProductOut)});
            this.popOut.Manager = this.bmMainOut;
            this.popOut.Name = "popOut";
            // 
            // tbtnNewProductOut
            // 
            this.tbtnNewProductOut.Caption = "增行";
            this.tbtnNewProductOut.Name = "tbtnNewProductOut";
            this.tbtnNewProductOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnNewProductOut_ItemClick);
            // 
            // tbtnDeleteProductOut
            // 
            this.tbtnDeleteProductOut.Caption = "删行";
            this.tbtnDeleteProductOut.Name = "tbtnDeleteProductOut";
            this.tbtnDeleteProductOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnDeleteProductOut_ItemClick);
            // 
            // gpTitle
            // 
            this.gpTitle.Controls.Add(this.lblOrderTitle);
            this.gpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpTitle.Name = "gpTitle";
            this.gpTitle.ShowCaption = false;
            this.gpTitle.Size = new System.Drawing.Size(984, 44);
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblOrderTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrderTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Text = "客户换货单";
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.lblOrderCode);
            this.pnlButtom.Controls.Add(this.txtOrderCode);
            this.pnlButtom.Controls.Add(this.lblOrderDt);
            this.pnlButtom.Controls.Add(this.txtOrderDt);
            this.pnlButtom.Controls.Add(this.lblInWarehouse);
            this.pnlButtom.Controls.Add(this.cboInWarehouse);
            this.pnlButtom.Controls.Add(this.lblOutWarehouse);
            this.pnlButtom.Controls.Add(this.cboOutWarehouse);
            this.pnlButtom.Controls.Add(this.lblCustomer);
            this.pnlButtom.Controls.Add(this.cboCustomer);
            this.pnlButtom.Controls.Add(this.lblCustomerUser);
            this.pnlButtom.Controls.Add(this.txtCustomerUser);
            this.pnlButtom.Controls.Add(this.lblCustomerTel);
            this.pnlButtom.Controls.Add(this.txtCustomerTel);
            this.pnlButtom.Controls.Add(this.lblOrderUser);
            this.pnlButtom.Controls.Add(this.cboOrderUser);
            this.pnlButtom.Controls.Add(this.lblWebId);
            this.pnlButtom.Controls.Add(this.cboCustomerWebType);
            this.pnlButtom.Controls.Add(this.lblShippingCompany);
            this.pnlButtom.Controls.Add(this.cboShippingCompany);
            this.pnlButtom.Controls.Add(this.labelControl1);
            this.pnlButtom.Controls.Add(this.txtShippingOrderCode);
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Controls.Add(this.lblAddress);
            this.pnlButtom.Controls.Add(this.txtCustomerAddress);
            this.pnlButtom.Controls.Add(this.lblRemark);
            this.pnlButtom.Controls.Add(this.txtRemark);
            this.pnlButtom.Controls.Add(this.txtCustomerWebId);
            this.pnlButtom.Controls.Add(this.txtBarCode);
            this.pnlButtom.Controls.Add(this.lblBarCodeTip);
            this.pnlButtom.Controls.Add(this.btnNewProductIn);
            this.pnlButtom.Controls.Add(this.btnNewProductOut);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(984, 150);
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Location = new System.Drawing.Point(10, 11);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Text = "单号";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(75, 8);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Location = new System.Drawing.Point(240, 11);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Text = "日期";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.Location = new System.Drawing.Point(305, 8);
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Size = new System.Drawing.Size(150, 20);
            // 
            // lblInWarehouse
            // 
            this.lblInWarehouse.Location = new System.Drawing.Point(470, 11);
            this.lblInWarehouse.Name = "lblInWarehouse";
            this.lblInWarehouse.Text = "换入仓库";
            // 
            // cboInWarehouse
            // 
            this.cboInWarehouse.Location = new System.Drawing.Point(535, 8);
            this.cboInWarehouse.Name = "cboInWarehouse";
            this.cboInWarehouse.Size = new System.Drawing.Size(150, 20);
            this.cboInWarehouse.TextChanged += new System.EventHandler(this.cboWarehouse_TextChanged);
            // 
            // lblOutWarehouse
            // 
            this.lblOutWarehouse.Location = new System.Drawing.Point(700, 11);
            this.lblOutWarehouse.Name = "lblOutWarehouse";
            this.lblOutWarehouse.Text = "换出仓库";
            // 
            // cboOutWarehouse
            // 
            this.cboOutWarehouse.Location = new System.Drawing.Point(765, 8);
            this.cboOutWarehouse.Name = "cboOutWarehouse";
            this.cboOutWarehouse.Size = new System.Drawing.Size(150, 20);
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(10, 39);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Text = "客户";
            // 
            // cboCustomer
            // 
            this.cboCustomer.Location = new System.Drawing.Point(75, 36);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Size = new System.Drawing.Size(150, 20);
            this.cboCustomer.TextChanged += new System.EventHandler(this.cboCustomer_TextChanged);
            // 
            // lblCustomerUser
            // 
            this.lblCustomerUser.Location = new System.Drawing.Point(240, 39);
            this.lblCustomerUser.Name = "lblCustomerUser";
            this.lblCustomerUser.Text = "联系人";
            // 
            // txtCustomerUser
            // 
            this.txtCustomerUser.Location = new System.Drawing.Point(305, 36);
            this.txtCustomerUser.Name = "txtCustomerUser";
            this.txtCustomerUser.Size = new System.Drawing.Size(150, 20);
            // 
            // lblCustomerTel
            // 
            this.lblCustomerTel.Location = new System.Drawing.Point(470, 39);
            this.lblCustomerTel.Name = "lblCustomerTel";
            this.lblCustomerTel.Text = "电话";
            // 
            // txtCustomerTel
            // 
            this.txtCustomerTel.Location = new System.Drawing.Point(535, 36);
            this.txtCustomerTel.Name = "txtCustomerTel";
            this.txtCustomerTel.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.Location = new System.Drawing.Point(700, 39);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Text = "经手人";
            // 
            // cboOrderUser
            // 
            this.cboOrderUser.Location = new System.Drawing.Point(765, 36);
            this.cboOrderUser.Name = "cboOrderUser";
            this.cboOrderUser.Size = new System.Drawing.Size(150, 20);
            // 
            // lblWebId
            // 
            this.lblWebId.Location = new System.Drawing.Point(10, 67);
            this.lblWebId.Name = "lblWebId";
            this.lblWebId.Text = "网店/ID";
            // 
            // cboCustomerWebType
            // 
            this.cboCustomerWebType.Location = new System.Drawing.Point(75, 64);
            this.cboCustomerWebType.Name = "cboCustomerWebType";
            this.cboCustomerWebType.Size = new System.Drawing.Size(70, 20);
            // 
            // lblShippingCompany
            // 
            this.lblShippingCompany.Location = new System.Drawing.Point(240, 67);
            this.lblShippingCompany.Name = "lblShippingCompany";
            this.lblShippingCompany.Text = "快递公司";
            // 
            // cboShippingCompany
            // 
            this.cboShippingCompany.Location = new System.Drawing.Point(305, 64);
            this.cboShippingCompany.Name = "cboShippingCompany";
            this.cboShippingCompany.Size = new System.Drawing.Size(150, 20);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(470, 67);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "快递单号";
            // 
            // txtShippingOrderCode
            // 
            this.txtShippingOrderCode.Location = new System.Drawing.Point(535, 64);
            this.txtShippingOrderCode.Name = "txtShippingOrderCode";
            this.txtShippingOrderCode.Size = new System.Drawing.Size(150, 20);
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Location = new System.Drawing.Point(700, 67);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Text = "制单人";
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(765, 64);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Size = new System.Drawing.Size(150, 20);
            // 
            // txtCustomerWebId
            // 
            this.txtCustomerWebId.Location = new System.Drawing.Point(150, 64);
            this.txtCustomerWebId.Name = "txtCustomerWebId";
            this.txtCustomerWebId.Size = new System.Drawing.Size(75, 20);
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(10, 95);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "地址";
            // 
            // txtCustomerAddress
            // 
            this.txtCustomerAddress.Location = new System.Drawing.Point(75, 92);
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.txtCustomerAddress.Size = new System.Drawing.Size(380, 20);
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(470, 95);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(535, 92);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(310, 48);
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(75, 120);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(150, 20);
            // 
            // lblBarCodeTip
            // 
            this.lblBarCodeTip.Location = new System.Drawing.Point(240, 123);
            this.lblBarCodeTip.Name = "lblBarCodeTip";
            this.lblBarCodeTip.Text = "扫描换入产品条码后回车（F2）";
            // 
            // btnNewProductIn
            // 
            this.btnNewProductIn.Location = new System.Drawing.Point(10, 118);
            this.btnNewProductIn.Name = "btnNewProductIn";
            this.btnNewProductIn.Size = new System.Drawing.Size(60, 24);
            this.btnNewProductIn.Text = "换入";
            this.btnNewProductIn.Click += new System.EventHandler(this.btnNewProductIn_Click);
            // 
            // btnNewProductOut
            // 
            this.btnNewProductOut.Location = new System.Drawing.Point(855, 118);
            this.btnNewProductOut.Name = "btnNewProductOut";
            this.btnNewProductOut.Size = new System.Drawing.Size(60, 24);
            this.btnNewProductOut.Text = "换出";
            this.btnNewProductOut.Click += new System.EventHandler(this.btnNewProductOut_Click);
            // 
            // spcDetails
            // 
            this.spcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcDetails.Horizontal = false;
            this.spcDetails.Name = "spcDetails";
            this.spcDetails.Panel1.Controls.Add(this.gcIn);
            this.spcDetails.Panel1.Text = "换入产品";
            this.spcDetails.Panel2.Controls.Add(this.gcOut);
            this.spcDetails.Panel2.Text = "换出产品";
            this.spcDetails.SplitterPosition = 200;
            // 
            // gcIn
            // 
            this.gcIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcIn.MainView = this.dgvIn;
            this.gcIn.Name = "gcIn";
            this.gcIn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvIn});
            this.gcIn.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            // 
            // dgvIn
            // 
            this.dgvIn.GridControl = this.gcIn;
            this.dgvIn.Name = "dgvIn";
            this.dgvIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvIn_MouseDown);
            this.dgvIn.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.dgv_ColumnWidthChanged);
            this.dgvIn.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.dgvIn_CustomDrawRowIndicator);
            // 
            // gcOut
            // 
            this.gcOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOut.MainView = this.dgvOut;
            this.gcOut.Name = "gcOut";
            this.gcOut.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvOut});
            this.gcOut.DoubleClick += new System.EventHandler(this.dgvOut_DoubleClick);
            // 
            // dgvOut
            // 
            this.dgvOut.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn5,
            this.gridColumn3,
            this.gridColumn4});
            this.dgvOut.GridControl = this.gcOut;
            this.dgvOut.Name = "dgvOut";
            this.dgvOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gcOut_MouseDown);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "商品号";
            this.gridColumn1.FieldName = "ProductGuid";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 110;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "商品名称";
            this.gridColumn2.FieldName = "ProductName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 160;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "条码";
            this.gridColumn5.FieldName = "BarCode";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 110;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "序列号";
            this.gridColumn3.FieldName = "SerialNumber";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 130;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "备注";
            this.gridColumn4.FieldName = "DetailsRemark";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 200;
            // 
            // SendExchangedCustomerOrderFrm
            // 
            this.ClientSize = new System.Drawing.Size(984, 640);
            this.Controls.Add(this.spcDetails);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.gpTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.KeyPreview = true;
            this.Name = "SendExchangedCustomerOrderFrm";
            this.Text = "客户换货单";
            this.Load += new System.EventHandler(this.SendExchangedCustomerOrderFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SendExchangedCustomerOrderFrm_KeyDown);
            this.gpTitle.ResumeLayout(false);
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            this.spcDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
