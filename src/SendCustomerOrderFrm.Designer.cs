namespace RaldeRel
{
    partial class SendCustomerOrderFrm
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
            this.gpTitle = new DevExpress.XtraEditors.GroupControl();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.cboOutWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            this.cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.cboCustomer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCustomerUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerUser = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerTel = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerTel = new DevExpress.XtraEditors.TextEdit();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            this.lblWebId = new DevExpress.XtraEditors.LabelControl();
            this.cboCustomerWebType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCustomerWebId = new DevExpress.XtraEditors.TextEdit();
            this.lblShippingCompany = new DevExpress.XtraEditors.LabelControl();
            this.cboShippingCompany = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtShippingOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCodeTip = new DevExpress.XtraEditors.LabelControl();
            this.btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gpTitle.SuspendLayout();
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
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tsInfo});
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.StatusBar = this.bar3;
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
            // popProduct
            // 
            this.popProduct.Manager = this.bmMain;
            this.popProduct.Name = "popProduct";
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
            this.lblOrderTitle.Text = "客户取回单";
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.lblOrderCode);
            this.pnlButtom.Controls.Add(this.txtOrderCode);
            this.pnlButtom.Controls.Add(this.lblOrderDt);
            this.pnlButtom.Controls.Add(this.txtOrderDt);
            this.pnlButtom.Controls.Add(this.lblWarehouse);
            this.pnlButtom.Controls.Add(this.cboOutWarehouse);
            this.pnlButtom.Controls.Add(this.lblOrderUser);
            this.pnlButtom.Controls.Add(this.cboOrderUser);
            this.pnlButtom.Controls.Add(this.lblCustomer);
            this.pnlButtom.Controls.Add(this.cboCustomer);
            this.pnlButtom.Controls.Add(this.lblCustomerUser);
            this.pnlButtom.Controls.Add(this.txtCustomerUser);
            this.pnlButtom.Controls.Add(this.lblCustomerTel);
            this.pnlButtom.Controls.Add(this.txtCustomerTel);
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Controls.Add(this.lblWebId);
            this.pnlButtom.Controls.Add(this.cboCustomerWebType);
            this.pnlButtom.Controls.Add(this.txtCustomerWebId);
            this.pnlButtom.Controls.Add(this.lblShippingCompany);
            this.pnlButtom.Controls.Add(this.cboShippingCompany);
            this.pnlButtom.Controls.Add(this.labelControl1);
            this.pnlButtom.Controls.Add(this.txtShippingOrderCode);
            this.pnlButtom.Controls.Add(this.lblAddress);
            this.pnlButtom.Controls.Add(this.txtCustomerAddress);
            this.pnlButtom.Controls.Add(this.lblRemark);
            this.pnlButtom.Controls.Add(this.txtRemark);
            this.pnlButtom.Controls.Add(this.txtBarCode);
            this.pnlButtom.Controls.Add(this.lblBarCodeTip);
            this.pnlButtom.Controls.Add(this.btnNewProduct);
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
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(470, 11);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Text = "出库仓库";
            // 
            // cboOutWarehouse
            // 
            this.cboOutWarehouse.Location = new System.Drawing.Point(535, 8);
            this.cboOutWarehouse.Name = "cboOutWarehouse";
            this.cboOutWarehouse.Size = new System.Drawing.Size(150, 20);
            this.cboOutWarehouse.TextChanged += new System.EventHandler(this.cboWarehouse_TextChanged);
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.Location = new System.Drawing.Point(700, 11);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Text = "经手人";
            // 
            // cboOrderUser
            // 
            this.cboOrderUser.Location = new System.Drawing.Point(765, 8);
            this.cboOrderUser.Name = "cboOrderUser";
            this.cboOrderUser.Size = new System.Drawing.Size(150, 20);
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
            // lblCreatedUser
            // 
            this.lblCreatedUser.Location = new System.Drawing.Point(700, 39);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Text = "制单人";
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(765, 36);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Size = new System.Drawing.Size(150, 20);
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
            // txtCustomerWebId
            // 
            this.txtCustomerWebId.Location = new System.Drawing.Point(150, 64);
            this.txtCustomerWebId.Name = "txtCustomerWebId";
            this.txtCustomerWebId.Size = new System.Drawing.Size(75, 20);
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
            this.txtRemark.Size = new System.Drawing.Size(380, 48);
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
            this.lblBarCodeTip.Text = "扫描条码后回车（F2）";
            // 
            // btnNewProduct
            // 
            this.btnNewProduct.Location = new System.Drawing.Point(10, 118);
            this.btnNewProduct.Name = "btnNewProduct";
            this.btnNewProduct.Size = new System.Drawing.Size(60, 24);
            this.btnNewProduct.Text = "选择";
            this.btnNewProduct.Click += new System.EventHandler(this.btnNewProduct_Click);
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.MainView = this.dgv;
            this.gcMain.Name = "gcMain";
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            this.gcMain.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.dgv_ColumnWidthChanged);
            this.dgv.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.dgv_CustomRowCellEditForEditing);
            // 
            // SendCustomerOrderFrm
            // 
            this.ClientSize = new System.Drawing.Size(984, 600);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.gpTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "SendCustomerOrderFrm";
            this.Text = "客户取回单";
            this.Load += new System.EventHandler(this.SendCustomerOrderFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SendCustomerOrderFrm_KeyDown);
            this.gpTitle.ResumeLayout(false);
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
