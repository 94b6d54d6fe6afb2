namespace RaldeRel
{
    partial class RepairQuoteOrderFrm
    {
        /// <summary>
        /// 设计器所必需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepairQuoteOrderFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barButtom = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pnlTitle = new DevExpress.XtraEditors.PanelControl();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerTel = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerUser = new DevExpress.XtraEditors.LabelControl();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomerTel = new DevExpress.XtraEditors.TextEdit();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomerUser = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomerAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.cboCustomer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tabQuote = new DevExpress.XtraTab.XtraTabControl();
            this.tpRepairInfo = new DevExpress.XtraTab.XtraTabPage();
            this.gcRepairInfo = new DevExpress.XtraGrid.GridControl();
            this.dgvRepairInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResolventContent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemMemoEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FeeMoney = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpProducts = new DevExpress.XtraTab.XtraTabPage();
            this.gcProduct = new DevExpress.XtraGrid.GridControl();
            this.dgvProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemMemoEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemMemoEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemMemoEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.cboWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNextStream = new DevExpress.XtraEditors.LabelControl();
            this.lblPlanCompleteDt = new DevExpress.XtraEditors.LabelControl();
            this.txtPlanCompletedDt = new DevExpress.XtraEditors.ButtonEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.cboNextState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnAddDetails = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteDetails = new DevExpress.XtraEditors.SimpleButton();
            this.gpProduct = new DevExpress.XtraEditors.GroupControl();
            this.lblTestContent = new DevExpress.XtraEditors.LabelControl();
            this.cboProduct = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRemark1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.txtTestContent = new DevExpress.XtraEditors.MemoEdit();
            this.txtDetailsRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.lblProductGuid = new DevExpress.XtraEditors.LabelControl();
            this.lblResolventContent = new DevExpress.XtraEditors.LabelControl();
            this.lblProductProblems = new DevExpress.XtraEditors.LabelControl();
            this.txtProductGuid = new DevExpress.XtraEditors.TextEdit();
            this.txtResolventContent = new DevExpress.XtraEditors.MemoEdit();
            this.txtProductProblems = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.txtOrderDt.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).BeginInit();
            this.txtOrderCode.Properties.BeginInit();
            this.txtCustomerTel.Properties.BeginInit();
            this.txtCreatedUser.Properties.BeginInit();
            this.txtCustomerUser.Properties.BeginInit();
            this.txtCustomerAddress.Properties.BeginInit();
            this.txtRemark.Properties.BeginInit();
            this.cboCustomer.Properties.BeginInit();
            this.cboOrderUser.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabQuote)).BeginInit();
            this.tabQuote.SuspendLayout();
            this.tpRepairInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRepairInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRepairInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            this.repositoryItemMemoEdit1.BeginInit();
            this.repositoryItemMemoEdit2.BeginInit();
            this.repositoryItemMemoEdit3.BeginInit();
            this.tpProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            this.repositoryItemMemoEdit4.BeginInit();
            this.repositoryItemMemoEdit5.BeginInit();
            this.repositoryItemMemoEdit6.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            this.cboWarehouse.Properties.BeginInit();
            this.txtPlanCompletedDt.Properties.BeginInit();
            this.cboNextState.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpProduct)).BeginInit();
            this.gpProduct.SuspendLayout();
            this.cboProduct.Properties.BeginInit();
            this.txtBarCode.Properties.BeginInit();
            this.txtTestContent.Properties.BeginInit();
            this.txtDetailsRemark.Properties.BeginInit();
            this.txtProductGuid.Properties.BeginInit();
            this.txtResolventContent.Properties.BeginInit();
            this.txtProductProblems.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain,
            this.barButtom});
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.MaxItemId = 0;
            this.bmMain.StatusBar = this.barButtom;
            // 
            // barMain
            // 
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            // 
            // barButtom
            // 
            this.barButtom.BarName = "Custom 4";
            this.barButtom.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barButtom.DockCol = 0;
            this.barButtom.DockRow = 0;
            this.barButtom.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barButtom.OptionsBar.AllowQuickCustomization = false;
            this.barButtom.OptionsBar.DrawDragBorder = false;
            this.barButtom.OptionsBar.UseWholeRow = true;
            this.barButtom.Text = "Custom 4";
            this.barButtom.Visible = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.bmMain;
            this.barDockControlTop.Size = new System.Drawing.Size(982, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 539);
            this.barDockControlBottom.Manager = this.bmMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(982, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 18);
            this.barDockControlLeft.Manager = this.bmMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 521);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(982, 18);
            this.barDockControlRight.Manager = this.bmMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 521);
            // 
            // popRight
            // 
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblOrderCode);
            this.pnlTitle.Controls.Add(this.lblCustomerTel);
            this.pnlTitle.Controls.Add(this.lblCustomerUser);
            this.pnlTitle.Controls.Add(this.lblAddress);
            this.pnlTitle.Controls.Add(this.lblOrderTitle);
            this.pnlTitle.Controls.Add(this.lblOrderUser);
            this.pnlTitle.Controls.Add(this.lblOrderDt);
            this.pnlTitle.Controls.Add(this.lblRemark);
            this.pnlTitle.Controls.Add(this.lblCustomer);
            this.pnlTitle.Controls.Add(this.txtOrderDt);
            this.pnlTitle.Controls.Add(this.txtOrderCode);
            this.pnlTitle.Controls.Add(this.txtCustomerTel);
            this.pnlTitle.Controls.Add(this.txtCustomerUser);
            this.pnlTitle.Controls.Add(this.txtCustomerAddress);
            this.pnlTitle.Controls.Add(this.txtRemark);
            this.pnlTitle.Controls.Add(this.cboCustomer);
            this.pnlTitle.Controls.Add(this.cboOrderUser);
            this.pnlTitle.Controls.Add(this.lblWarehouse);
            this.pnlTitle.Controls.Add(this.cboWarehouse);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 20);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(982, 116);
            this.pnlTitle.TabIndex = 3;
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblOrderCode.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblOrderCode.Appearance.Options.UseFont = true;
            this.lblOrderCode.Appearance.Options.UseForeColor = true;
            this.lblOrderCode.Appearance.Options.UseTextOptions = true;
            this.lblOrderCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrderCode.Location = new System.Drawing.Point(715, 43);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(24, 14);
            this.lblOrderCode.TabIndex = 134;
            this.lblOrderCode.Text = "事单号";
            // 
            // lblCustomerTel
            // 
            this.lblCustomerTel.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblCustomerTel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblCustomerTel.Appearance.Options.UseFont = true;
            this.lblCustomerTel.Appearance.Options.UseForeColor = true;
            this.lblCustomerTel.Appearance.Options.UseTextOptions = true;
            this.lblCustomerTel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomerTel.Location = new System.Drawing.Point(155, 59);
            this.lblCustomerTel.Name = "lblCustomerTel";
            this.lblCustomerTel.Size = new System.Drawing.Size(36, 14);
            this.lblCustomerTel.TabIndex = 133;
            this.lblCustomerTel.Text = "联系人";
            // 
            // lblCustomerUser
            // 
            this.lblCustomerUser.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblCustomerUser.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblCustomerUser.Appearance.Options.UseFont = true;
            this.lblCustomerUser.Appearance.Options.UseForeColor = true;
            this.lblCustomerUser.Appearance.Options.UseTextOptions = true;
            this.lblCustomerUser.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomerUser.Location = new System.Drawing.Point(11, 59);
            this.lblCustomerUser.Name = "lblCustomerUser";
            this.lblCustomerUser.Size = new System.Drawing.Size(36, 14);
            this.lblCustomerUser.TabIndex = 132;
            this.lblCustomerUser.Text = "联系人";
            // 
            // lblAddress
            // 
            this.lblAddress.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblAddress.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblAddress.Appearance.Options.UseFont = true;
            this.lblAddress.Appearance.Options.UseForeColor = true;
            this.lblAddress.Appearance.Options.UseTextOptions = true;
            this.lblAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAddress.Location = new System.Drawing.Point(11, 83);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 14);
            this.lblAddress.TabIndex = 131;
            this.lblAddress.Text = "联系地址";
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("Courier New", 16F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblOrderTitle.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderTitle.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblOrderTitle.AppearanceDisabled.Options.UseBackColor = true;
            this.lblOrderTitle.AppearanceDisabled.Options.UseFont = true;
            this.lblOrderTitle.AppearanceDisabled.Options.UseForeColor = true;
            this.lblOrderTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrderTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrderTitle.Location = new System.Drawing.Point(0, 0);
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Size = new System.Drawing.Size(982, 20);
            this.lblOrderTitle.TabIndex = 126;
            this.lblOrderTitle.Text = "市场经理项目售后返修";
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblOrderUser.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblOrderUser.Appearance.Options.UseFont = true;
            this.lblOrderUser.Appearance.Options.UseForeColor = true;
            this.lblOrderUser.Appearance.Options.UseTextOptions = true;
            this.lblOrderUser.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrderUser.Location = new System.Drawing.Point(588, 64);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Size = new System.Drawing.Size(48, 14);
            this.lblOrderUser.TabIndex = 120;
            this.lblOrderUser.Text = "客户经理";
            this.lblOrderUser.Visible = false;
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblOrderDt.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblOrderDt.Appearance.Options.UseFont = true;
            this.lblOrderDt.Appearance.Options.UseForeColor = true;
            this.lblOrderDt.Appearance.Options.UseTextOptions = true;
            this.lblOrderDt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrderDt.Location = new System.Drawing.Point(410, 40);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(24, 14);
            this.lblOrderDt.TabIndex = 119;
            this.lblOrderDt.Text = "日期";
            // 
            // lblRemark
            // 
            this.lblRemark.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblRemark.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblRemark.Appearance.Options.UseFont = true;
            this.lblRemark.Appearance.Options.UseForeColor = true;
            this.lblRemark.Appearance.Options.UseTextOptions = true;
            this.lblRemark.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRemark.Location = new System.Drawing.Point(410, 89);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(24, 14);
            this.lblRemark.TabIndex = 118;
            this.lblRemark.Text = "备注";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblCustomer.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblCustomer.Appearance.Options.UseFont = true;
            this.lblCustomer.Appearance.Options.UseForeColor = true;
            this.lblCustomer.Appearance.Options.UseTextOptions = true;
            this.lblCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomer.Location = new System.Drawing.Point(19, 40);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(48, 14);
            this.lblCustomer.TabIndex = 116;
            this.lblCustomer.Text = "客户单位";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.EditValue = null;
            this.txtOrderDt.Location = new System.Drawing.Point(446, 37);
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.txtOrderDt.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtOrderDt.Properties.Appearance.Options.UseFont = true;
            this.txtOrderDt.Properties.Appearance.Options.UseForeColor = true;
            this.txtOrderDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Size = new System.Drawing.Size(151, 22);
            this.txtOrderDt.TabIndex = 105;
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(647, 37);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(142, 20);
            this.txtOrderCode.TabIndex = 98;
            // 
            // txtCustomerTel
            // 
            this.txtCustomerTel.Location = new System.Drawing.Point(169, 55);
            this.txtCustomerTel.Name = "txtCustomerTel";
            this.txtCustomerTel.Size = new System.Drawing.Size(169, 20);
            this.txtCustomerTel.TabIndex = 13;
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(714, 9);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCreatedUser.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtCreatedUser.Properties.ReadOnly = true;
            this.txtCreatedUser.Size = new System.Drawing.Size(75, 20);
            this.txtCreatedUser.TabIndex = 95;
            // 
            // txtCustomerUser
            // 
            this.txtCustomerUser.Location = new System.Drawing.Point(79, 61);
            this.txtCustomerUser.Name = "txtCustomerUser";
            this.txtCustomerUser.Size = new System.Drawing.Size(75, 20);
            this.txtCustomerUser.TabIndex = 12;
            // 
            // txtCustomerAddress
            // 
            this.txtCustomerAddress.Location = new System.Drawing.Point(79, 86);
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.txtCustomerAddress.Size = new System.Drawing.Size(289, 20);
            this.txtCustomerAddress.TabIndex = 14;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(446, 86);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(343, 20);
            this.txtRemark.TabIndex = 26;
            // 
            // cboCustomer
            // 
            this.cboCustomer.Location = new System.Drawing.Point(79, 37);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Properties.Appearance.Options.UseTextOptions = true;
            this.cboCustomer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomer.Size = new System.Drawing.Size(289, 20);
            this.cboCustomer.TabIndex = 125;
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblCreatedUser.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblCreatedUser.Appearance.Options.UseFont = true;
            this.lblCreatedUser.Appearance.Options.UseForeColor = true;
            this.lblCreatedUser.Appearance.Options.UseTextOptions = true;
            this.lblCreatedUser.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCreatedUser.Location = new System.Drawing.Point(669, 9);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(36, 14);
            this.lblCreatedUser.TabIndex = 115;
            this.lblCreatedUser.Text = "登记人";
            // 
            // cboOrderUser
            // 
            this.cboOrderUser.Location = new System.Drawing.Point(647, 61);
            this.cboOrderUser.Name = "cboOrderUser";
            this.cboOrderUser.Properties.Appearance.Options.UseTextOptions = true;
            this.cboOrderUser.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cboOrderUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboOrderUser.Size = new System.Drawing.Size(142, 20);
            this.cboOrderUser.TabIndex = 124;
            this.cboOrderUser.Visible = false;
            // 
            // tabQuote
            // 
            this.tabQuote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabQuote.Location = new System.Drawing.Point(0, 250);
            this.tabQuote.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabQuote.LookAndFeel.UseWindowsXPTheme = true;
            this.tabQuote.Name = "tabQuote";
            this.tabQuote.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabQuote.SelectedTabPage = this.tpRepairInfo;
            this.tabQuote.Size = new System.Drawing.Size(982, 289);
            this.tabQuote.TabIndex = 1;
            this.tabQuote.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpRepairInfo,
            this.tpProducts});
            this.tabQuote.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabQuote_SelectedPageChanged);
            // 
            // tpRepairInfo
            // 
            this.tpRepairInfo.Controls.Add(this.gcRepairInfo);
            this.tpRepairInfo.Name = "tpRepairInfo";
            this.tpRepairInfo.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpRepairInfo.Size = new System.Drawing.Size(980, 262);
            this.tpRepairInfo.Text = "售后维修单详";
            // 
            // gcRepairInfo
            // 
            this.gcRepairInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRepairInfo.Location = new System.Drawing.Point(3, 2);
            this.gcRepairInfo.MainView = this.dgvRepairInfo;
            this.gcRepairInfo.Name = "gcRepairInfo";
            this.gcRepairInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemMemoEdit1,
            this.repositoryItemMemoEdit2,
            this.repositoryItemMemoEdit3});
            this.gcRepairInfo.Size = new System.Drawing.Size(974, 258);
            this.gcRepairInfo.TabIndex = 6;
            this.gcRepairInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvRepairInfo});
            // 
            // dgvRepairInfo
            // 
            this.dgvRepairInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ResolventContent,
            this.FeeMoney,
            this.gridColumn10});
            this.dgvRepairInfo.GridControl = this.gcRepairInfo;
            this.dgvRepairInfo.Name = "dgvRepairInfo";
            this.dgvRepairInfo.OptionsView.ColumnAutoWidth = false;
            this.dgvRepairInfo.OptionsView.ShowFooter = true;
            this.dgvRepairInfo.OptionsView.ShowGroupPanel = false;
            this.dgvRepairInfo.OptionsView.ShowIndicator = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn2.Caption = "返修类型";
            this.gridColumn2.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn2.FieldName = "RepairTypeCode";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.ToolTip = "返修类型";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 90;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridColumn3.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn3.Caption = "故障现象";
            this.gridColumn3.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn3.FieldName = "ExceptionContent";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.ToolTip = "故障描述";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 231;
            // 
            // ResolventContent
            // 
            this.ResolventContent.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ResolventContent.AppearanceCell.Options.UseForeColor = true;
            this.ResolventContent.AppearanceHeader.Options.UseTextOptions = true;
            this.ResolventContent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ResolventContent.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ResolventContent.Caption = "解决方法";
            this.ResolventContent.ColumnEdit = this.repositoryItemMemoEdit3;
            this.ResolventContent.FieldName = "RepairContent";
            this.ResolventContent.Name = "ResolventContent";
            this.ResolventContent.Visible = true;
            this.ResolventContent.VisibleIndex = 0;
            this.ResolventContent.Width = 160;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "处理时限";
            this.gridColumn8.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridColumn8.DisplayFormat.FormatString = "D";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn8.FieldName = "TimeToComplete";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.ToolTip = "时限要求";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 5;
            this.gridColumn8.Width = 107;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit1.Mask.EditMask = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.NullText = "请选择";
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridColumn4.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "备注";
            this.gridColumn4.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn4.FieldName = "DetailsRemark";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 85;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // repositoryItemMemoEdit3
            // 
            this.repositoryItemMemoEdit3.Name = "repositoryItemMemoEdit3";
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "备件情况";
            this.gridColumn10.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn10.FieldName = "StockRemarks";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.ReadOnly = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Width = 107;
            // 
            // FeeMoney
            // 
            this.FeeMoney.AppearanceHeader.Options.UseTextOptions = true;
            this.FeeMoney.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FeeMoney.Caption = "费用";
            this.FeeMoney.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FeeMoney.FieldName = "SubTotalMoney";
            this.FeeMoney.Name = "FeeMoney";
            this.FeeMoney.OptionsColumn.FixedWidth = true;
            this.FeeMoney.Visible = true;
            this.FeeMoney.VisibleIndex = 1;
            this.FeeMoney.Width = 79;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridColumn9.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = "技术员培训情况";
            this.gridColumn9.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn9.FieldName = "StaffingContent";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 6;
            this.gridColumn9.Width = 188;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn6.Caption = "我司接收日期";
            this.gridColumn6.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "ReceivedUserDt";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.ToolTip = "我司接收的日期";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 7;
            this.gridColumn6.Width = 110;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn7.Caption = "我司接收人";
            this.gridColumn7.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn7.FieldName = "ReceivedUser";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 8;
            this.gridColumn7.Width = 115;
            // 
            // tpProducts
            // 
            this.tpProducts.Controls.Add(this.gcProduct);
            this.tpProducts.Name = "tpProducts";
            this.tpProducts.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpProducts.Size = new System.Drawing.Size(980, 262);
            this.tpProducts.Text = "产品零件明细";
            // 
            // gcProduct
            // 
            this.gcProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProduct.Location = new System.Drawing.Point(3, 2);
            this.gcProduct.MainView = this.dgvProduct;
            this.gcProduct.Name = "gcProduct";
            this.gcProduct.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit2,
            this.repositoryItemMemoEdit4,
            this.repositoryItemMemoEdit5,
            this.repositoryItemMemoEdit6});
            this.gcProduct.Size = new System.Drawing.Size(974, 258);
            this.gcProduct.TabIndex = 7;
            this.gcProduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvProduct});
            // 
            // dgvProduct
            // 
            this.dgvProduct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn6,
            this.gridColumn7});
            this.dgvProduct.GridControl = this.gcProduct;
            this.dgvProduct.Name = "dgvProduct";
            this.dgvProduct.OptionsCustomization.AllowColumnMoving = false;
            this.dgvProduct.OptionsCustomization.AllowFilter = false;
            this.dgvProduct.OptionsCustomization.AllowGroup = false;
            this.dgvProduct.OptionsCustomization.AllowQuickHideColumns = false;
            this.dgvProduct.OptionsCustomization.AllowSort = false;
            this.dgvProduct.OptionsView.ColumnAutoWidth = false;
            this.dgvProduct.OptionsView.ShowFooter = true;
            this.dgvProduct.OptionsView.ShowGroupPanel = false;
            this.dgvProduct.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "产品型号";
            this.gridColumn1.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn1.FieldName = "BarCode";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.ToolTip = "产品型号名称";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 4;
            this.gridColumn1.Width = 81;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "客户需求";
            this.gridColumn5.ColumnEdit = this.repositoryItemMemoEdit2;
            this.gridColumn5.FieldName = "TestContent";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 42;
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit2.EditFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit2.Mask.EditMask = "yyyy-MM-dd";
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.NullText = "请选择";
            // 
            // repositoryItemMemoEdit4
            // 
            this.repositoryItemMemoEdit4.Name = "repositoryItemMemoEdit4";
            // 
            // repositoryItemMemoEdit5
            // 
            this.repositoryItemMemoEdit5.Name = "repositoryItemMemoEdit5";
            // 
            // repositoryItemMemoEdit6
            // 
            this.repositoryItemMemoEdit6.Name = "repositoryItemMemoEdit6";
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Controls.Add(this.lblNextStream);
            this.pnlButtom.Controls.Add(this.lblPlanCompleteDt);
            this.pnlButtom.Controls.Add(this.txtPlanCompletedDt);
            this.pnlButtom.Controls.Add(this.cboNextState);
            this.pnlButtom.Controls.Add(this.btnAddDetails);
            this.pnlButtom.Controls.Add(this.btnDeleteDetails);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 503);
            this.pnlButtom.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlButtom.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlButtom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(982, 36);
            this.pnlButtom.TabIndex = 2;
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.Location = new System.Drawing.Point(446, 61);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Properties.Appearance.Options.UseTextOptions = true;
            this.cboWarehouse.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboWarehouse.Size = new System.Drawing.Size(120, 20);
            this.cboWarehouse.TabIndex = 127;
            // 
            // lblNextStream
            // 
            this.lblNextStream.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblNextStream.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblNextStream.Appearance.Options.UseFont = true;
            this.lblNextStream.Appearance.Options.UseForeColor = true;
            this.lblNextStream.Appearance.Options.UseTextOptions = true;
            this.lblNextStream.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNextStream.Location = new System.Drawing.Point(249, 12);
            this.lblNextStream.Name = "lblNextStream";
            this.lblNextStream.Size = new System.Drawing.Size(48, 14);
            this.lblNextStream.TabIndex = 114;
            this.lblNextStream.Text = "下一环节";
            // 
            // lblPlanCompleteDt
            // 
            this.lblPlanCompleteDt.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblPlanCompleteDt.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblPlanCompleteDt.Appearance.Options.UseFont = true;
            this.lblPlanCompleteDt.Appearance.Options.UseForeColor = true;
            this.lblPlanCompleteDt.Appearance.Options.UseTextOptions = true;
            this.lblPlanCompleteDt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlanCompleteDt.Location = new System.Drawing.Point(386, 29);
            this.lblPlanCompleteDt.Name = "lblPlanCompleteDt";
            this.lblPlanCompleteDt.Size = new System.Drawing.Size(48, 14);
            this.lblPlanCompleteDt.TabIndex = 118;
            this.lblPlanCompleteDt.Text = "期望完成";
            // 
            // txtPlanCompletedDt
            // 
            this.txtPlanCompletedDt.Location = new System.Drawing.Point(446, 6);
            this.txtPlanCompletedDt.Name = "txtPlanCompletedDt";
            this.txtPlanCompletedDt.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.txtPlanCompletedDt.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtPlanCompletedDt.Properties.Appearance.Options.UseFont = true;
            this.txtPlanCompletedDt.Properties.Appearance.Options.UseForeColor = true;
            this.txtPlanCompletedDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPlanCompletedDt.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPlanCompletedDt.Size = new System.Drawing.Size(137, 22);
            this.txtPlanCompletedDt.TabIndex = 123;
            this.txtPlanCompletedDt.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPlanCompletedDt_ButtonClick);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblWarehouse.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblWarehouse.Appearance.Options.UseFont = true;
            this.lblWarehouse.Appearance.Options.UseForeColor = true;
            this.lblWarehouse.Appearance.Options.UseTextOptions = true;
            this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouse.Location = new System.Drawing.Point(386, 64);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(48, 14);
            this.lblWarehouse.TabIndex = 119;
            this.lblWarehouse.Text = "仓库名称";
            // 
            // cboNextState
            // 
            this.cboNextState.Location = new System.Drawing.Point(309, 9);
            this.cboNextState.Name = "cboNextState";
            this.cboNextState.Properties.Appearance.Options.UseTextOptions = true;
            this.cboNextState.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboNextState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboNextState.Size = new System.Drawing.Size(137, 20);
            this.cboNextState.TabIndex = 113;
            // 
            // btnAddDetails
            // 
            this.btnAddDetails.Location = new System.Drawing.Point(12, 6);
            this.btnAddDetails.Name = "btnAddDetails";
            this.btnAddDetails.Size = new System.Drawing.Size(80, 23);
            this.btnAddDetails.TabIndex = 59;
            this.btnAddDetails.Text = "新建";
            this.btnAddDetails.Click += new System.EventHandler(this.btnAddDetails_Click);
            // 
            // btnDeleteDetails
            // 
            this.btnDeleteDetails.Location = new System.Drawing.Point(107, 6);
            this.btnDeleteDetails.Name = "btnDeleteDetails";
            this.btnDeleteDetails.Size = new System.Drawing.Size(80, 23);
            this.btnDeleteDetails.TabIndex = 103;
            this.btnDeleteDetails.Text = "删除";
            this.btnDeleteDetails.Click += new System.EventHandler(this.btnDeleteDetails_Click);
            // 
            // gpProduct
            // 
            this.gpProduct.Controls.Add(this.lblTestContent);
            this.gpProduct.Controls.Add(this.cboProduct);
            this.gpProduct.Controls.Add(this.lblRemark1);
            this.gpProduct.Controls.Add(this.lblProduct);
            this.gpProduct.Controls.Add(this.txtBarCode);
            this.gpProduct.Controls.Add(this.txtTestContent);
            this.gpProduct.Controls.Add(this.txtDetailsRemark);
            this.gpProduct.Controls.Add(this.lblBarCode);
            this.gpProduct.Controls.Add(this.lblProductGuid);
            this.gpProduct.Controls.Add(this.lblResolventContent);
            this.gpProduct.Controls.Add(this.lblProductProblems);
            this.gpProduct.Controls.Add(this.txtProductGuid);
            this.gpProduct.Controls.Add(this.txtResolventContent);
            this.gpProduct.Controls.Add(this.txtProductProblems);
            this.gpProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpProduct.Location = new System.Drawing.Point(0, 136);
            this.gpProduct.Name = "gpProduct";
            this.gpProduct.Size = new System.Drawing.Size(982, 115);
            this.gpProduct.TabIndex = 0;
            // 
            // lblTestContent
            // 
            this.lblTestContent.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblTestContent.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblTestContent.Appearance.Options.UseFont = true;
            this.lblTestContent.Appearance.Options.UseForeColor = true;
            this.lblTestContent.Appearance.Options.UseTextOptions = true;
            this.lblTestContent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTestContent.Location = new System.Drawing.Point(437, 58);
            this.lblTestContent.Name = "lblTestContent";
            this.lblTestContent.Size = new System.Drawing.Size(48, 14);
            this.lblTestContent.TabIndex = 134;
            this.lblTestContent.Text = "客户需求";
            // 
            // cboProduct
            // 
            this.cboProduct.Location = new System.Drawing.Point(73, 29);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Properties.Appearance.Options.UseTextOptions = true;
            this.cboProduct.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboProduct.Size = new System.Drawing.Size(360, 20);
            this.cboProduct.TabIndex = 125;
            this.cboProduct.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboProduct_ButtonClick);
            // 
            // lblRemark1
            // 
            this.lblRemark1.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblRemark1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblRemark1.Appearance.Options.UseFont = true;
            this.lblRemark1.Appearance.Options.UseForeColor = true;
            this.lblRemark1.Appearance.Options.UseTextOptions = true;
            this.lblRemark1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRemark1.Location = new System.Drawing.Point(12, 84);
            this.lblRemark1.Name = "lblRemark1";
            this.lblRemark1.Size = new System.Drawing.Size(48, 14);
            this.lblRemark1.TabIndex = 118;
            this.lblRemark1.Text = "备件情况";
            // 
            // lblProduct
            // 
            this.lblProduct.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblProduct.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblProduct.Appearance.Options.UseFont = true;
            this.lblProduct.Appearance.Options.UseForeColor = true;
            this.lblProduct.Appearance.Options.UseTextOptions = true;
            this.lblProduct.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProduct.Location = new System.Drawing.Point(12, 30);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(48, 14);
            this.lblProduct.TabIndex = 116;
            this.lblProduct.Text = "产品型号";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(242, 55);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(168, 20);
            this.txtBarCode.TabIndex = 98;
            this.txtBarCode.Visible = false;
            // 
            // txtTestContent
            // 
            this.txtTestContent.Location = new System.Drawing.Point(503, 54);
            this.txtTestContent.Name = "txtTestContent";
            this.txtTestContent.Properties.ReadOnly = true;
            this.txtTestContent.Size = new System.Drawing.Size(286, 21);
            this.txtTestContent.TabIndex = 99;
            // 
            // txtDetailsRemark
            // 
            this.txtDetailsRemark.Location = new System.Drawing.Point(73, 81);
            this.txtDetailsRemark.Name = "txtDetailsRemark";
            this.txtDetailsRemark.Size = new System.Drawing.Size(337, 20);
            this.txtDetailsRemark.TabIndex = 101;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblBarCode.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Appearance.Options.UseForeColor = true;
            this.lblBarCode.Appearance.Options.UseTextOptions = true;
            this.lblBarCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBarCode.Location = new System.Drawing.Point(199, 58);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(36, 14);
            this.lblBarCode.TabIndex = 120;
            this.lblBarCode.Text = "条形码";
            this.lblBarCode.Visible = false;
            // 
            // lblProductGuid
            // 
            this.lblProductGuid.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblProductGuid.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblProductGuid.Appearance.Options.UseFont = true;
            this.lblProductGuid.Appearance.Options.UseForeColor = true;
            this.lblProductGuid.Appearance.Options.UseTextOptions = true;
            this.lblProductGuid.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProductGuid.Location = new System.Drawing.Point(13, 58);
            this.lblProductGuid.Name = "lblProductGuid";
            this.lblProductGuid.Size = new System.Drawing.Size(36, 14);
            this.lblProductGuid.TabIndex = 120;
            this.lblProductGuid.Text = "产品ID";
            this.lblProductGuid.Visible = false;
            // 
            // lblResolventContent
            // 
            this.lblResolventContent.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblResolventContent.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblResolventContent.Appearance.Options.UseFont = true;
            this.lblResolventContent.Appearance.Options.UseForeColor = true;
            this.lblResolventContent.Appearance.Options.UseTextOptions = true;
            this.lblResolventContent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblResolventContent.Location = new System.Drawing.Point(437, 84);
            this.lblResolventContent.Name = "lblResolventContent";
            this.lblResolventContent.Size = new System.Drawing.Size(48, 14);
            this.lblResolventContent.TabIndex = 119;
            this.lblResolventContent.Text = "解决方法";
            // 
            // lblProductProblems
            // 
            this.lblProductProblems.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblProductProblems.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.lblProductProblems.Appearance.Options.UseFont = true;
            this.lblProductProblems.Appearance.Options.UseForeColor = true;
            this.lblProductProblems.Appearance.Options.UseTextOptions = true;
            this.lblProductProblems.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProductProblems.Location = new System.Drawing.Point(437, 30);
            this.lblProductProblems.Name = "lblProductProblems";
            this.lblProductProblems.Size = new System.Drawing.Size(48, 14);
            this.lblProductProblems.TabIndex = 118;
            this.lblProductProblems.Text = "故障现象";
            // 
            // txtProductGuid
            // 
            this.txtProductGuid.Location = new System.Drawing.Point(73, 55);
            this.txtProductGuid.Name = "txtProductGuid";
            this.txtProductGuid.Size = new System.Drawing.Size(120, 20);
            this.txtProductGuid.TabIndex = 98;
            this.txtProductGuid.Visible = false;
            // 
            // txtResolventContent
            // 
            this.txtResolventContent.Location = new System.Drawing.Point(503, 80);
            this.txtResolventContent.Name = "txtResolventContent";
            this.txtResolventContent.Size = new System.Drawing.Size(286, 20);
            this.txtResolventContent.TabIndex = 101;
            // 
            // txtProductProblems
            // 
            this.txtProductProblems.Location = new System.Drawing.Point(503, 27);
            this.txtProductProblems.Name = "txtProductProblems";
            this.txtProductProblems.Size = new System.Drawing.Size(286, 20);
            this.txtProductProblems.TabIndex = 100;
            // 
            // RepairQuoteOrderFrm
            // 
            this.Appearance.FontSizeDelta = 3;
            this.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseImage = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 562);
            this.Controls.Add(this.tabQuote);
            this.Controls.Add(this.gpProduct);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RepairQuoteOrderFrm";
            this.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "售后维修管理";
            this.Load += new System.EventHandler(this.RepairQuoteOrderFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.txtOrderDt.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).EndInit();
            this.txtOrderCode.Properties.EndInit();
            this.txtCustomerTel.Properties.EndInit();
            this.txtCreatedUser.Properties.EndInit();
            this.txtCustomerUser.Properties.EndInit();
            this.txtCustomerAddress.Properties.EndInit();
            this.txtRemark.Properties.EndInit();
            this.cboCustomer.Properties.EndInit();
            this.cboOrderUser.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabQuote)).EndInit();
            this.tabQuote.ResumeLayout(false);
            this.tpRepairInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRepairInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRepairInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            this.repositoryItemMemoEdit1.EndInit();
            this.repositoryItemMemoEdit2.EndInit();
            this.repositoryItemMemoEdit3.EndInit();
            this.tpProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            this.repositoryItemMemoEdit4.EndInit();
            this.repositoryItemMemoEdit5.EndInit();
            this.repositoryItemMemoEdit6.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.cboWarehouse.Properties.EndInit();
            this.txtPlanCompletedDt.Properties.EndInit();
            this.cboNextState.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpProduct)).EndInit();
            this.gpProduct.ResumeLayout(false);
            this.gpProduct.PerformLayout();
            this.cboProduct.Properties.EndInit();
            this.txtBarCode.Properties.EndInit();
            this.txtTestContent.Properties.EndInit();
            this.txtDetailsRemark.Properties.EndInit();
            this.txtProductGuid.Properties.EndInit();
            this.txtResolventContent.Properties.EndInit();
            this.txtProductProblems.Properties.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar barButtom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popRight;
        private DevExpress.XtraEditors.PanelControl pnlTitle;
        private DevExpress.XtraEditors.LabelControl lblOrderTitle;
        private DevExpress.XtraEditors.LabelControl lblOrderCode;
        private DevExpress.XtraEditors.LabelControl lblOrderUser;
        private DevExpress.XtraEditors.LabelControl lblOrderDt;
        private DevExpress.XtraEditors.LabelControl lblCreatedUser;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.DateEdit txtOrderDt;
        private DevExpress.XtraEditors.TextEdit txtOrderCode;
        private DevExpress.XtraEditors.TextEdit txtCustomerTel;
        private DevExpress.XtraEditors.TextEdit txtCreatedUser;
        private DevExpress.XtraEditors.TextEdit txtCustomerUser;
        private DevExpress.XtraEditors.TextEdit txtCustomerAddress;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.LabelControl lblPlanCompleteDt;
        private DevExpress.XtraEditors.ButtonEdit txtPlanCompletedDt;
        private DevExpress.XtraEditors.ComboBoxEdit cboNextState;
        private DevExpress.XtraEditors.LabelControl lblNextStream;
        private DevExpress.XtraEditors.GroupControl gpProduct;
        private DevExpress.XtraEditors.SimpleButton btnAddDetails;
        private DevExpress.XtraEditors.SimpleButton btnDeleteDetails;
        private DevExpress.XtraEditors.MemoEdit txtTestContent;
        private DevExpress.XtraEditors.TextEdit txtProductGuid;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblProductGuid;
        private DevExpress.XtraEditors.LabelControl lblProductProblems;
        private DevExpress.XtraEditors.LabelControl lblCustomerTel;
        private DevExpress.XtraEditors.MemoEdit txtProductProblems;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.ComboBoxEdit cboWarehouse;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomer;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrderUser;
        private DevExpress.XtraTab.XtraTabControl tabQuote;
        private DevExpress.XtraTab.XtraTabPage tpProducts;
        private DevExpress.XtraGrid.GridControl gcProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvProduct;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraTab.XtraTabPage tpRepairInfo;
        private DevExpress.XtraGrid.GridControl gcRepairInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvRepairInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn ResolventContent;
        private DevExpress.XtraGrid.Columns.GridColumn FeeMoney;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.LabelControl lblProduct;
        private DevExpress.XtraEditors.LabelControl lblResolventContent;
        private DevExpress.XtraEditors.MemoEdit txtResolventContent;
        private DevExpress.XtraEditors.LabelControl lblRemark1;
        private DevExpress.XtraEditors.MemoEdit txtDetailsRemark;
        private DevExpress.XtraEditors.ComboBoxEdit cboProduct;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.LabelControl lblCustomerUser;
        private DevExpress.XtraEditors.LabelControl lblTestContent;
    }
}
