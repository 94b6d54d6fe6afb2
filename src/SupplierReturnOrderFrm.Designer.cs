namespace RaldeRel
{
    partial class SupplierReturnOrderFrm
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
            this.lblSupplier = new DevExpress.XtraEditors.LabelControl();
            this.cboSupplier = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSupplierUser = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplierUser = new DevExpress.XtraEditors.TextEdit();
            this.lblSupplierTel = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplierTel = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplierAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.cboInWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblShippingCompany = new DevExpress.XtraEditors.LabelControl();
            this.cboShippingCompany = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtShippingOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            this.cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lblBarCodeTip = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            DevExpress.XtraGrid.Columns.GridColumn colProductGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colReturnType = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colNextStateId = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colPlanCompleteDt = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colGoodType = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colServiceLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colDetailsRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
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
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tsInfo});
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.StatusBar = this.bar3;
            // 
            // barMain
            // 
            this.barMain.BarName = "工具栏";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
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
            this.tsInfo.Id = 0;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.bmMain;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.bmMain;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.bmMain;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.bmMain;
            // 
            // popProduct
            // 
            this.popProduct.Manager = this.bmMain;
            this.popProduct.Name = "popProduct";
            // 
            // gpTitle
            // 
            this.gpTitle.Controls.Add(this.lblOrderTitle);
            this.gpTitle.Controls.Add(this.lblSupplier);
            this.gpTitle.Controls.Add(this.cboSupplier);
            this.gpTitle.Controls.Add(this.lblSupplierUser);
            this.gpTitle.Controls.Add(this.txtSupplierUser);
            this.gpTitle.Controls.Add(this.lblSupplierTel);
            this.gpTitle.Controls.Add(this.txtSupplierTel);
            this.gpTitle.Controls.Add(this.lblOrderCode);
            this.gpTitle.Controls.Add(this.txtOrderCode);
            this.gpTitle.Controls.Add(this.lblAddress);
            this.gpTitle.Controls.Add(this.txtSupplierAddress);
            this.gpTitle.Controls.Add(this.lblWarehouse);
            this.gpTitle.Controls.Add(this.cboInWarehouse);
            this.gpTitle.Controls.Add(this.lblOrderDt);
            this.gpTitle.Controls.Add(this.txtOrderDt);
            this.gpTitle.Controls.Add(this.lblShippingCompany);
            this.gpTitle.Controls.Add(this.cboShippingCompany);
            this.gpTitle.Controls.Add(this.labelControl1);
            this.gpTitle.Controls.Add(this.txtShippingOrderCode);
            this.gpTitle.Controls.Add(this.lblOrderUser);
            this.gpTitle.Controls.Add(this.cboOrderUser);
            this.gpTitle.Controls.Add(this.lblRemark);
            this.gpTitle.Controls.Add(this.txtRemark);
            this.gpTitle.Controls.Add(this.lblBarCodeTip);
            this.gpTitle.Controls.Add(this.txtBarCode);
            this.gpTitle.Controls.Add(this.btnNewProduct);
            this.gpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpTitle.Location = new System.Drawing.Point(0, 0);
            this.gpTitle.Name = "gpTitle";
            this.gpTitle.ShowCaption = false;
            this.gpTitle.Size = new System.Drawing.Size(960, 200);
            this.gpTitle.TabIndex = 0;
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblOrderTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrderTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Size = new System.Drawing.Size(960, 32);
            this.lblOrderTitle.Text = "厂商返回单";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(10, 43);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(60, 18);
            this.lblSupplier.Text = "厂商";
            // 
            // cboSupplier
            // 
            this.cboSupplier.Location = new System.Drawing.Point(75, 40);
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.Size = new System.Drawing.Size(200, 24);
            this.cboSupplier.TabIndex = 1;
            // 
            // lblSupplierUser
            // 
            this.lblSupplierUser.Location = new System.Drawing.Point(290, 43);
            this.lblSupplierUser.Name = "lblSupplierUser";
            this.lblSupplierUser.Size = new System.Drawing.Size(60, 18);
            this.lblSupplierUser.Text = "联系人";
            // 
            // txtSupplierUser
            // 
            this.txtSupplierUser.Location = new System.Drawing.Point(355, 40);
            this.txtSupplierUser.Name = "txtSupplierUser";
            this.txtSupplierUser.Size = new System.Drawing.Size(190, 24);
            this.txtSupplierUser.TabIndex = 2;
            // 
            // lblSupplierTel
            // 
            this.lblSupplierTel.Location = new System.Drawing.Point(560, 43);
            this.lblSupplierTel.Name = "lblSupplierTel";
            this.lblSupplierTel.Size = new System.Drawing.Size(60, 18);
            this.lblSupplierTel.Text = "电话";
            // 
            // txtSupplierTel
            // 
            this.txtSupplierTel.Location = new System.Drawing.Point(625, 40);
            this.txtSupplierTel.Name = "txtSupplierTel";
            this.txtSupplierTel.Size = new System.Drawing.Size(180, 24);
            this.txtSupplierTel.TabIndex = 3;
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Location = new System.Drawing.Point(820, 43);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(60, 18);
            this.lblOrderCode.Text = "单号";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(885, 40);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(160, 24);
            this.txtOrderCode.TabIndex = 4;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(10, 75);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(60, 18);
            this.lblAddress.Text = "地址";
            // 
            // txtSupplierAddress
            // 
            this.txtSupplierAddress.Location = new System.Drawing.Point(75, 72);
            this.txtSupplierAddress.Name = "txtSupplierAddress";
            this.txtSupplierAddress.Size = new System.Drawing.Size(465, 24);
            this.txtSupplierAddress.TabIndex = 5;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(560, 75);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(60, 18);
            this.lblWarehouse.Text = "入库仓库";
            // 
            // cboInWarehouse
            // 
            this.cboInWarehouse.Location = new System.Drawing.Point(625, 72);
            this.cboInWarehouse.Name = "cboInWarehouse";
            this.cboInWarehouse.Size = new System.Drawing.Size(180, 24);
            this.cboInWarehouse.TabIndex = 6;
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Location = new System.Drawing.Point(820, 75);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(60, 18);
            this.lblOrderDt.Text = "日期";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.Location = new System.Drawing.Point(885, 72);
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Size = new System.Drawing.Size(160, 24);
            this.txtOrderDt.TabIndex = 7;
            // 
            // lblShippingCompany
            // 
            this.lblShippingCompany.Location = new System.Drawing.Point(10, 107);
            this.lblShippingCompany.Name = "lblShippingCompany";
            this.lblShippingCompany.Size = new System.Drawing.Size(60, 18);
            this.lblShippingCompany.Text = "快递公司";
            // 
            // cboShippingCompany
            // 
            this.cboShippingCompany.Location = new System.Drawing.Point(75, 104);
            this.cboShippingCompany.Name = "cboShippingCompany";
            this.cboShippingCompany.Size = new System.Drawing.Size(200, 24);
            this.cboShippingCompany.TabIndex = 8;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(290, 107);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 18);
            this.labelControl1.Text = "快递单号";
            // 
            // txtShippingOrderCode
            // 
            this.txtShippingOrderCode.Location = new System.Drawing.Point(355, 104);
            this.txtShippingOrderCode.Name = "txtShippingOrderCode";
            this.txtShippingOrderCode.Size = new System.Drawing.Size(190, 24);
            this.txtShippingOrderCode.TabIndex = 9;
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.Location = new System.Drawing.Point(560, 107);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Size = new System.Drawing.Size(60, 18);
            this.lblOrderUser.Text = "跟单员";
            // 
            // cboOrderUser
            // 
            this.cboOrderUser.Location = new System.Drawing.Point(625, 104);
            this.cboOrderUser.Name = "cboOrderUser";
            this.cboOrderUser.Size = new System.Drawing.Size(180, 24);
            this.cboOrderUser.TabIndex = 10;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(10, 139);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(60, 18);
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(75, 136);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(690, 24);
            this.txtRemark.TabIndex = 11;
            // 
            // lblBarCodeTip
            // 
            this.lblBarCodeTip.Location = new System.Drawing.Point(10, 171);
            this.lblBarCodeTip.Name = "lblBarCodeTip";
            this.lblBarCodeTip.Size = new System.Drawing.Size(60, 18);
            this.lblBarCodeTip.Text = "条码";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(75, 168);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(200, 24);
            this.txtBarCode.TabIndex = 12;
            // 
            // btnNewProduct
            // 
            this.btnNewProduct.Location = new System.Drawing.Point(290, 168);
            this.btnNewProduct.Name = "btnNewProduct";
            this.btnNewProduct.Size = new System.Drawing.Size(90, 24);
            this.btnNewProduct.TabIndex = 13;
            this.btnNewProduct.Text = "选择产品";
            this.btnNewProduct.Click += new System.EventHandler(this.btnNewProduct_Click);
            this.txtOrderCode.Properties.ReadOnly = true;
            this.cboSupplier.TextChanged += new System.EventHandler(this.cboSupplier_TextChanged);
            this.cboInWarehouse.TextChanged += new System.EventHandler(this.cboWarehouse_TextChanged);
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.MainView = this.dgv;
            this.gcMain.Name = "gcMain";
            this.gcMain.TabIndex = 1;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            this.gcMain.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            this.gcMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // dgv
            // 
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colProductGuid,
            colProductName,
            colBarCode,
            colReturnType,
            colNextStateId,
            colPlanCompleteDt,
            colGoodType,
            colServiceLevel,
            colQuantity,
            colDetailsRemark});
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.dgv_ColumnWidthChanged);
            this.dgv.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.dgv_CustomRowCellEditForEditing);
            // 
            // colProductGuid
            // 
            colProductGuid.Caption = "产品编码";
            colProductGuid.FieldName = "ProductGuid";
            colProductGuid.Name = "colProductGuid";
            colProductGuid.Visible = true;
            colProductGuid.VisibleIndex = 0;
            colProductGuid.Width = 120;
            colProductGuid.OptionsColumn.AllowEdit = false;
            // 
            // colProductName
            // 
            colProductName.Caption = "产品名称";
            colProductName.FieldName = "ProductName";
            colProductName.Name = "colProductName";
            colProductName.Visible = true;
            colProductName.VisibleIndex = 1;
            colProductName.Width = 150;
            colProductName.OptionsColumn.AllowEdit = false;
            // 
            // colBarCode
            // 
            colBarCode.Caption = "条码";
            colBarCode.FieldName = "BarCode";
            colBarCode.Name = "colBarCode";
            colBarCode.Visible = true;
            colBarCode.VisibleIndex = 2;
            colBarCode.Width = 110;
            colBarCode.OptionsColumn.AllowEdit = false;
            // 
            // colReturnType
            // 
            colReturnType.Caption = "返回类型";
            colReturnType.FieldName = "ReturnType";
            colReturnType.Name = "colReturnType";
            colReturnType.Visible = true;
            colReturnType.VisibleIndex = 3;
            colReturnType.Width = 90;
            // 
            // colNextStateId
            // 
            colNextStateId.Caption = "下一流程";
            colNextStateId.FieldName = "NextStateId";
            colNextStateId.Name = "colNextStateId";
            colNextStateId.Visible = true;
            colNextStateId.VisibleIndex = 4;
            colNextStateId.Width = 120;
            // 
            // colPlanCompleteDt
            // 
            colPlanCompleteDt.Caption = "计划完成";
            colPlanCompleteDt.FieldName = "PlanCompleteDt";
            colPlanCompleteDt.Name = "colPlanCompleteDt";
            colPlanCompleteDt.Visible = true;
            colPlanCompleteDt.VisibleIndex = 5;
            colPlanCompleteDt.Width = 130;
            // 
            // colGoodType
            // 
            colGoodType.Caption = "成色";
            colGoodType.FieldName = "GoodType";
            colGoodType.Name = "colGoodType";
            colGoodType.Visible = true;
            colGoodType.VisibleIndex = 6;
            colGoodType.Width = 70;
            // 
            // colServiceLevel
            // 
            colServiceLevel.Caption = "服务等级";
            colServiceLevel.FieldName = "ServiceLevel";
            colServiceLevel.Name = "colServiceLevel";
            colServiceLevel.Visible = true;
            colServiceLevel.VisibleIndex = 7;
            colServiceLevel.Width = 80;
            // 
            // colQuantity
            // 
            colQuantity.Caption = "数量";
            colQuantity.FieldName = "Quantity";
            colQuantity.Name = "colQuantity";
            colQuantity.Visible = true;
            colQuantity.VisibleIndex = 8;
            colQuantity.Width = 50;
            colQuantity.OptionsColumn.AllowEdit = false;
            // 
            // colDetailsRemark
            // 
            colDetailsRemark.Caption = "备注";
            colDetailsRemark.FieldName = "DetailsRemark";
            colDetailsRemark.Name = "colDetailsRemark";
            colDetailsRemark.Visible = true;
            colDetailsRemark.VisibleIndex = 9;
            colDetailsRemark.Width = 160;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(960, 34);
            this.pnlButtom.TabIndex = 2;
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Location = new System.Drawing.Point(10, 8);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(60, 18);
            this.lblCreatedUser.Text = "创建人";
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(75, 5);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Size = new System.Drawing.Size(160, 24);
            this.txtCreatedUser.TabIndex = 0;
            // 
            // SupplierReturnOrderFrm
            // 
            this.ClientSize = new System.Drawing.Size(960, 600);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.gpTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "SupplierReturnOrderFrm";
            this.Text = "厂商返回单";
            this.Load += new System.EventHandler(this.SupplierReturnOrderFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SupplierReturnOrderFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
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
