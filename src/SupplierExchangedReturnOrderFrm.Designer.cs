namespace RaldeRel
{
    partial class SupplierExchangedReturnOrderFrm
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            System.Windows.Forms.GroupBox gbDetail;
            DevExpress.XtraEditors.LabelControl lblCount;
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barTop = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.cboSupplier = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSupplier = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.popOut = new DevExpress.XtraBars.PopupMenu(this.components);
            this.gpTitle = new DevExpress.XtraEditors.GroupControl();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.txtShippingOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.cboShippingCompany = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboOutWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblShippingCompany = new DevExpress.XtraEditors.LabelControl();
            this.lblOutWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.cboInWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            this.lblBarCodeTip = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblInWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.gcOut = new DevExpress.XtraGrid.GridControl();
            this.dgvOut = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.spcDetails = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcIn = new DevExpress.XtraGrid.GridControl();
            this.dgvIn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popIn = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.bmMainIn = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.tbtnInAddRow = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnInDeleteRow = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnNewProductOut = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewProductIn = new DevExpress.XtraEditors.SimpleButton();
            lblRemark = new DevExpress.XtraEditors.LabelControl();
            gbDetail = new System.Windows.Forms.GroupBox();
            lblCount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).BeginInit();
            this.gpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingOrderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShippingCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOutWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrderUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIn)).BeginInit();
            gbDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmMainIn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRemark
            // 
            lblRemark.Appearance.BackColor = System.Drawing.Color.Transparent;
            lblRemark.Appearance.Options.UseBackColor = true;
            lblRemark.Appearance.Options.UseTextOptions = true;
            lblRemark.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblRemark.Location = new System.Drawing.Point(28, 146);
            lblRemark.Name = "lblRemark";
            lblRemark.Size = new System.Drawing.Size(42, 17);
            lblRemark.TabIndex = 17;
            lblRemark.Text = "备注：";
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTop});
            this.bmMain.MainMenu = this.barTop;
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.MaxItemId = 81;
            this.bmMain.StatusBar = null;
            // 
            // barTop
            // 
            this.barTop.BarName = "工具栏";
            this.barTop.DockCol = 0;
            this.barTop.DockRow = 0;
            this.barTop.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTop.OptionsBar.UseWholeRow = true;
            this.barTop.Text = "工具栏";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Cursor = System.Windows.Forms.Cursors.Default;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.bmMain;
            this.barDockControlTop.Size = new System.Drawing.Size(739, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Cursor = System.Windows.Forms.Cursors.Default;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 426);
            this.barDockControlBottom.Manager = this.bmMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(739, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.bmMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 426);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(739, 0);
            this.barDockControlRight.Manager = this.bmMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 426);
            // 
            // cboSupplier
            // 
            this.cboSupplier.Location = new System.Drawing.Point(73, 35);
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSupplier.Properties.DropDownRows = 15;
            this.cboSupplier.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSupplier.Size = new System.Drawing.Size(203, 24);
            this.cboSupplier.TabIndex = 3;
            this.cboSupplier.TextChanged += new System.EventHandler(this.cboSupplier_TextChanged);
            // 
            // lblSupplier
            // 
            this.lblSupplier.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSupplier.Appearance.Options.UseBackColor = true;
            this.lblSupplier.Appearance.Options.UseTextOptions = true;
            this.lblSupplier.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSupplier.Location = new System.Drawing.Point(28, 37);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(42, 17);
            this.lblSupplier.TabIndex = 2;
            this.lblSupplier.Text = "供应商";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(538, 10);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Properties.ReadOnly = true;
            this.txtOrderCode.Size = new System.Drawing.Size(160, 24);
            this.txtOrderCode.TabIndex = 1;
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderCode.Appearance.Options.UseBackColor = true;
            this.lblOrderCode.Appearance.Options.UseTextOptions = true;
            this.lblOrderCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrderCode.Location = new System.Drawing.Point(480, 12);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(54, 17);
            this.lblOrderCode.TabIndex = 0;
            this.lblOrderCode.Text = "订单编号";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.EditValue = null;
            this.txtOrderDt.Location = new System.Drawing.Point(538, 60);
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtOrderDt.Size = new System.Drawing.Size(160, 24);
            this.txtOrderDt.TabIndex = 11;
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderDt.Appearance.Options.UseBackColor = true;
            this.lblOrderDt.Appearance.Options.UseTextOptions = true;
            this.lblOrderDt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrderDt.Location = new System.Drawing.Point(480, 62);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(54, 17);
            this.lblOrderDt.TabIndex = 10;
            this.lblOrderDt.Text = "订单日期";
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(73, 60);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Properties.ReadOnly = true;
            this.txtCreatedUser.Size = new System.Drawing.Size(203, 24);
            this.txtCreatedUser.TabIndex = 5;
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblCreatedUser.Appearance.Options.UseBackColor = true;
            this.lblCreatedUser.Appearance.Options.UseTextOptions = true;
            this.lblCreatedUser.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCreatedUser.Location = new System.Drawing.Point(16, 62);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(54, 17);
            this.lblCreatedUser.TabIndex = 4;
            this.lblCreatedUser.Text = "创 建 人";
            // 
            // popOut
            // 
            this.popOut.Manager = this.bmMain;
            this.popOut.Name = "popOut";
            // 
            // gpTitle
            // 
            this.gpTitle.AppearanceCaption.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gpTitle.AppearanceCaption.BackColor2 = System.Drawing.Color.Transparent;
            this.gpTitle.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.gpTitle.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.gpTitle.AppearanceCaption.Options.UseBackColor = true;
            this.gpTitle.AppearanceCaption.Options.UseForeColor = true;
            this.gpTitle.AppearanceCaption.Options.UseTextOptions = true;
            this.gpTitle.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gpTitle.Controls.Add(this.lblOrderTitle);
            this.gpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpTitle.Location = new System.Drawing.Point(0, 0);
            this.gpTitle.Name = "gpTitle";
            this.gpTitle.PaintAppearanceCaption.BackColor2 = System.Drawing.Color.Transparent;
            this.gpTitle.PaintAppearanceCaption.Font = new System.Drawing.Font("Tahoma", 30F);
            this.gpTitle.PaintAppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.gpTitle.PaintAppearanceCaption.Options.UseBackColor = true;
            this.gpTitle.PaintAppearanceCaption.Options.UseFont = true;
            this.gpTitle.PaintAppearanceCaption.Options.UseForeColor = true;
            this.gpTitle.PaintAppearanceCaption.Options.UseImage = true;
            this.gpTitle.PaintAppearanceCaption.Options.UseTextOptions = true;
            this.gpTitle.PaintAppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gpTitle.PaintAppearanceCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gpTitle.ShowCaption = false;
            this.gpTitle.Size = new System.Drawing.Size(739, 60);
            this.gpTitle.TabIndex = 5;
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.BackColor2 = System.Drawing.Color.White;
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderTitle.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOrderTitle.Appearance.Options.UseBackColor = true;
            this.lblOrderTitle.Appearance.Options.UseFont = true;
            this.lblOrderTitle.Appearance.Options.UseForeColor = true;
            this.lblOrderTitle.Appearance.Options.UseTextOptions = true;
            this.lblOrderTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblOrderTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrderTitle.Location = new System.Drawing.Point(229, 2);
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Size = new System.Drawing.Size(508, 56);
            this.lblOrderTitle.TabIndex = 0;
            this.lblOrderTitle.Text = "供应商退换货单";
            // 
            // tsInfo
            // 
            this.tsInfo.Id = 60;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            this.tsInfo.Width = 35;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnNewProductOut);
            this.pnlButtom.Controls.Add(this.btnNewProductIn);
            this.pnlButtom.Controls.Add(this.txtShippingOrderCode);
            this.pnlButtom.Controls.Add(this.cboShippingCompany);
            this.pnlButtom.Controls.Add(this.cboOutWarehouse);
            this.pnlButtom.Controls.Add(this.labelControl1);
            this.pnlButtom.Controls.Add(this.lblShippingCompany);
            this.pnlButtom.Controls.Add(this.lblOutWarehouse);
            this.pnlButtom.Controls.Add(this.cboInWarehouse);
            this.pnlButtom.Controls.Add(this.cboOrderUser);
            this.pnlButtom.Controls.Add(this.lblOrderUser);
            this.pnlButtom.Controls.Add(this.lblBarCodeTip);
            this.pnlButtom.Controls.Add(this.txtBarCode);
            this.pnlButtom.Controls.Add(this.lblInWarehouse);
            this.pnlButtom.Controls.Add(lblRemark);
            this.pnlButtom.Controls.Add(this.cboSupplier);
            this.pnlButtom.Controls.Add(this.txtRemark);
            this.pnlButtom.Controls.Add(this.lblSupplier);
            this.pnlButtom.Controls.Add(this.txtOrderCode);
            this.pnlButtom.Controls.Add(this.txtOrderDt);
            this.pnlButtom.Controls.Add(this.lblOrderCode);
            this.pnlButtom.Controls.Add(this.lblOrderDt);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtom.Location = new System.Drawing.Point(0, 60);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(739, 205);
            this.pnlButtom.TabIndex = 6;
            // 
            // txtShippingOrderCode
            // 
            this.txtShippingOrderCode.Location = new System.Drawing.Point(73, 112);
            this.txtShippingOrderCode.Name = "txtShippingOrderCode";
            this.txtShippingOrderCode.Size = new System.Drawing.Size(203, 24);
            this.txtShippingOrderCode.TabIndex = 37;
            // 
            // cboShippingCompany
            // 
            this.cboShippingCompany.Location = new System.Drawing.Point(538, 110);
            this.cboShippingCompany.Name = "cboShippingCompany";
            this.cboShippingCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboShippingCompany.Properties.DropDownRows = 15;
            this.cboShippingCompany.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboShippingCompany.Size = new System.Drawing.Size(160, 24);
            this.cboShippingCompany.TabIndex = 35;
            // 
            // cboOutWarehouse
            // 
            this.cboOutWarehouse.Location = new System.Drawing.Point(73, 87);
            this.cboOutWarehouse.Name = "cboOutWarehouse";
            this.cboOutWarehouse.TextChanged += new System.EventHandler(this.cboOutWarehouse_TextChanged);
            this.cboOutWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboOutWarehouse.Properties.DropDownRows = 15;
            this.cboOutWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboOutWarehouse.Size = new System.Drawing.Size(203, 24);
            this.cboOutWarehouse.TabIndex = 29;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Location = new System.Drawing.Point(16, 114);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 17);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "发 货 号";
            // 
            // lblShippingCompany
            // 
            this.lblShippingCompany.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblShippingCompany.Appearance.Options.UseBackColor = true;
            this.lblShippingCompany.Appearance.Options.UseTextOptions = true;
            this.lblShippingCompany.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblShippingCompany.Location = new System.Drawing.Point(480, 112);
            this.lblShippingCompany.Name = "lblShippingCompany";
            this.lblShippingCompany.Size = new System.Drawing.Size(54, 17);
            this.lblShippingCompany.TabIndex = 34;
            this.lblShippingCompany.Text = "快递公司";
            // 
            // lblOutWarehouse
            // 
            this.lblOutWarehouse.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOutWarehouse.Appearance.Options.UseBackColor = true;
            this.lblOutWarehouse.Appearance.Options.UseTextOptions = true;
            this.lblOutWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOutWarehouse.Location = new System.Drawing.Point(28, 89);
            this.lblOutWarehouse.Name = "lblOutWarehouse";
            this.lblOutWarehouse.Size = new System.Drawing.Size(42, 17);
            this.lblOutWarehouse.TabIndex = 28;
            this.lblOutWarehouse.Text = "出库库";
            // 
            // cboInWarehouse
            // 
            this.cboInWarehouse.Location = new System.Drawing.Point(538, 87);
            this.cboInWarehouse.Name = "cboInWarehouse";
            this.cboInWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboInWarehouse.Properties.DropDownRows = 15;
            this.cboInWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboInWarehouse.Size = new System.Drawing.Size(160, 24);
            this.cboInWarehouse.TabIndex = 31;
            // 
            // cboOrderUser
            // 
            this.cboOrderUser.Location = new System.Drawing.Point(538, 35);
            this.cboOrderUser.Name = "cboOrderUser";
            this.cboOrderUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboOrderUser.Properties.DropDownRows = 15;
            this.cboOrderUser.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboOrderUser.Size = new System.Drawing.Size(160, 24);
            this.cboOrderUser.TabIndex = 9;
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderUser.Appearance.Options.UseBackColor = true;
            this.lblOrderUser.Appearance.Options.UseTextOptions = true;
            this.lblOrderUser.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrderUser.Location = new System.Drawing.Point(480, 37);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Size = new System.Drawing.Size(54, 17);
            this.lblOrderUser.TabIndex = 8;
            this.lblOrderUser.Text = "跟 单 员";
            // 
            // lblBarCodeTip
            // 
            this.lblBarCodeTip.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblBarCodeTip.Appearance.Options.UseBackColor = true;
            this.lblBarCodeTip.Appearance.Options.UseTextOptions = true;
            this.lblBarCodeTip.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBarCodeTip.Location = new System.Drawing.Point(48, 174);
            this.lblBarCodeTip.Name = "lblBarCodeTip";
            this.lblBarCodeTip.Size = new System.Drawing.Size(22, 17);
            this.lblBarCodeTip.TabIndex = 26;
            this.lblBarCodeTip.Text = "条码";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(73, 172);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(625, 24);
            this.txtBarCode.TabIndex = 27;
            this.txtBarCode.DoubleClick += new System.EventHandler(this.txtBarCode_DoubleClick);
            // 
            // lblInWarehouse
            // 
            this.lblInWarehouse.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblInWarehouse.Appearance.Options.UseBackColor = true;
            this.lblInWarehouse.Appearance.Options.UseTextOptions = true;
            this.lblInWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInWarehouse.Location = new System.Drawing.Point(492, 89);
            this.lblInWarehouse.Name = "lblInWarehouse";
            this.lblInWarehouse.Size = new System.Drawing.Size(42, 17);
            this.lblInWarehouse.TabIndex = 30;
            this.lblInWarehouse.Text = "入库库";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(73, 144);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(625, 24);
            this.txtRemark.TabIndex = 19;
            // 
            // gcOut
            // 
            this.gcOut.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOut.Location = new System.Drawing.Point(0, 0);
            this.gcOut.MainView = this.dgvOut;
            this.gcOut.Name = "gcOut";
            this.gcOut.Size = new System.Drawing.Size(564, 251);
            this.gcOut.TabIndex = 3;
            this.gcOut.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvOut});
            this.gcOut.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            this.gcOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // dgvOut
            // 
            this.dgvOut.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn4});
            this.dgvOut.GridControl = this.gcOut;
            this.dgvOut.Name = "dgvOut";
            this.dgvOut.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.dgv_ColumnWidthChanged);
            this.dgvOut.OptionsCustomization.AllowGroup = false;
            this.dgvOut.OptionsView.ColumnAutoWidth = false;
            this.dgvOut.OptionsView.ShowAutoFilterRow = true;
            this.dgvOut.OptionsView.ShowGroupPanel = false;
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.Red;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Column = this.gridColumn1;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = null;
            this.dgvOut.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.dgvOut.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "产品编码";
            this.gridColumn1.FieldName = "ProductGuid";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "条码";
            this.gridColumn2.FieldName = "BarCode";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "产品名称";
            this.gridColumn3.FieldName = "ProductName";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "下一流程";
            this.gridColumn6.FieldName = "NextStateId";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "备注";
            this.gridColumn4.FieldName = "DetailsRemark";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 6;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "成色";
            this.gridColumn7.FieldName = "GoodType";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "服务等级";
            this.gridColumn8.FieldName = "ServiceLevel";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 5;
            // 
            // spcDetails
            // 
            this.spcDetails.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcDetails.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel1;
            this.spcDetails.Horizontal = false;
            this.spcDetails.Location = new System.Drawing.Point(0, 235);
            this.spcDetails.Name = "spcDetails";
            this.spcDetails.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            // 
            // spcDetails.Panel1
            // 
            this.spcDetails.Panel1.Controls.Add(gbDetail);
            this.spcDetails.Panel1.Text = "PaintPanel1";
            // 
            // spcDetails.Panel2
            // 
            this.spcDetails.Panel2.Controls.Add(gbDetail);
            this.spcDetails.Panel2.Text = "PaintPanel2";
            this.spcDetails.Size = new System.Drawing.Size(739, 191);
            this.spcDetails.SplitterPosition = 30;
            this.spcDetails.TabIndex = 7;
            this.spcDetails.Text = "splitContainerControl1";
            // 
            // gbDetail
            // 
            gbDetail.Controls.Add(this.gcIn);
            gbDetail.Controls.Add(lblCount);
            gbDetail.Controls.Add(this.gcOut);
            gbDetail.Controls.Add(this.barDockControl3);
            gbDetail.Controls.Add(this.barDockControl4);
            gbDetail.Controls.Add(this.barDockControl2);
            gbDetail.Controls.Add(this.barDockControl1);
            gbDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            gbDetail.Location = new System.Drawing.Point(0, 0);
            gbDetail.Name = "gbDetail";
            gbDetail.Padding = new System.Windows.Forms.Padding(5);
            gbDetail.Size = new System.Drawing.Size(739, 90);
            gbDetail.TabIndex = 1;
            gbDetail.TabStop = false;
            gbDetail.Text = "明细列表";
            // 
            // gcIn
            // 
            this.gcIn.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcIn.Dock = System.Windows.Forms.DockStyle.Right;
            this.gcIn.Location = new System.Drawing.Point(564, 22);
            this.gcIn.MainView = this.dgvIn;
            this.gcIn.Name = "gcIn";
            this.gcIn.Size = new System.Drawing.Size(360, 251);
            this.gcIn.TabIndex = 6;
            this.gcIn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvIn});
            this.gcIn.DoubleClick += new System.EventHandler(this.dgvIn_DoubleClick);
            this.gcIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gcIn_MouseDown);
            // 
            // dgvIn
            // 
            this.dgvIn.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn5,
            this.gridColumn10});
            this.dgvIn.GridControl = this.gcIn;
            this.dgvIn.Name = "dgvIn";
            this.dgvIn.OptionsCustomization.AllowGroup = false;
            this.dgvIn.OptionsView.ColumnAutoWidth = false;
            this.dgvIn.OptionsView.ShowAutoFilterRow = true;
            this.dgvIn.OptionsView.ShowGroupPanel = false;
            this.dgvIn.OptionsView.ShowIndicator = false;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "产品名称";
            this.gridColumn5.FieldName = "ProductName";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "产品编码";
            this.gridColumn9.FieldName = "ProductGuid";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "成色";
            this.gridColumn10.FieldName = "GoodType";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            // 
            // popIn
            // 
            this.popIn.Manager = this.bmMain;
            this.popIn.Name = "popIn";
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Cursor = System.Windows.Forms.Cursors.Default;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl3.Manager = this.bmMainIn;
            this.barDockControl3.Location = new System.Drawing.Point(564, 22);
            this.barDockControl3.Size = new System.Drawing.Size(170, 25);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Cursor = System.Windows.Forms.Cursors.Default;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl4.Manager = this.bmMainIn;
            this.barDockControl4.Location = new System.Drawing.Point(564, 273);
            this.barDockControl4.Size = new System.Drawing.Size(170, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl2.Location = new System.Drawing.Point(5, 22);
            this.barDockControl2.Manager = this.bmMain;
            this.barDockControl2.Size = new System.Drawing.Size(729, 0);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl1.Location = new System.Drawing.Point(5, 273);
            this.barDockControl1.Manager = this.bmMain;
            this.barDockControl1.Size = new System.Drawing.Size(729, 0);
            // 
            // bmMainIn
            // 
            this.bmMainIn.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.bmMainIn.DockControls.Add(this.barDockControl1);
            this.bmMainIn.DockControls.Add(this.barDockControl2);
            this.bmMainIn.DockControls.Add(this.barDockControl3);
            this.bmMainIn.DockControls.Add(this.barDockControl4);
            this.bmMainIn.Form = gbDetail;
            this.bmMainIn.Images = null;
            this.bmMainIn.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbtnInAddRow,
            this.tbtnInDeleteRow});
            this.bmMainIn.MaxItemId = 46;
            this.bmMainIn.StatusBar = null;
            // 
            // barMain
            // 
            this.barMain.BarName = "工具栏";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnInAddRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnInDeleteRow)});
            this.barMain.Text = "工具栏";
            // 
            // tbtnInAddRow
            // 
            this.tbtnInAddRow.Caption = "增加";
            this.tbtnInAddRow.Id = 7;
            this.tbtnInAddRow.Name = "tbtnInAddRow";
            this.tbtnInAddRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnInAddRow_ItemClick);
            this.tbtnInAddRow.Text = "增加";
            // 
            // tbtnInDeleteRow
            // 
            this.tbtnInDeleteRow.Caption = "删除";
            this.tbtnInDeleteRow.Id = 7;
            this.tbtnInDeleteRow.Name = "tbtnInDeleteRow";
            this.tbtnInDeleteRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnInDeleteRow_ItemClick);
            this.tbtnInDeleteRow.Text = "删除";
            // 
            // btnNewProductOut
            // 
            this.btnNewProductOut.Font = new System.Drawing.Font("Segoe UI", 8.75F);
            this.btnNewProductOut.Location = new System.Drawing.Point(696, 87);
            this.btnNewProductOut.Name = "btnNewProductOut";
            this.btnNewProductOut.Size = new System.Drawing.Size(41, 22);
            this.btnNewProductOut.TabIndex = 330;
            this.btnNewProductOut.Text = "新建";
            this.btnNewProductOut.Click += new System.EventHandler(this.btnNewProductOut_Click);
            // 
            // btnNewProductIn
            // 
            this.btnNewProductIn.Font = new System.Drawing.Font("Segoe UI", 8.75F);
            this.btnNewProductIn.Location = new System.Drawing.Point(696, 112);
            this.btnNewProductIn.Name = "btnNewProductIn";
            this.btnNewProductIn.Size = new System.Drawing.Size(41, 22);
            this.btnNewProductIn.TabIndex = 331;
            this.btnNewProductIn.Text = "新建";
            this.btnNewProductIn.Click += new System.EventHandler(this.btnNewProductIn_Click);
            // 
            // SupplierExchangedReturnOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(739, 426);
            this.ControlBox = false;
            this.Controls.Add(this.spcDetails);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.gpTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "SupplierExchangedReturnOrderFrm";
            this.Load += new System.EventHandler(this.SupplierExchangedReturnOrderFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SupplierExchangedReturnOrderFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).EndInit();
            this.gpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingOrderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShippingCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOutWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrderUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcDetails)).EndInit();
            this.spcDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIn)).EndInit();
            gbDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmMainIn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barTop;
        private DevExpress.XtraEditors.ComboBoxEdit cboSupplier;
        private DevExpress.XtraEditors.LabelControl lblSupplier;
        private DevExpress.XtraEditors.TextEdit txtOrderCode;
        private DevExpress.XtraEditors.LabelControl lblOrderCode;
        private DevExpress.XtraEditors.DateEdit txtOrderDt;
        private DevExpress.XtraEditors.LabelControl lblOrderDt;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtCreatedUser;
        private DevExpress.XtraEditors.LabelControl lblCreatedUser;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popOut;
        private DevExpress.XtraEditors.GroupControl gpTitle;
        private DevExpress.XtraEditors.LabelControl lblOrderTitle;
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrderUser;
        private DevExpress.XtraEditors.LabelControl lblOrderUser;
        private DevExpress.XtraGrid.GridControl gcOut;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvOut;
        private DevExpress.XtraEditors.LabelControl lblInWarehouse;
        private DevExpress.XtraEditors.ComboBoxEdit cboInWarehouse;
        private DevExpress.XtraEditors.SplitContainerControl spcDetails;
        private DevExpress.XtraGrid.GridControl gcIn;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvIn;
        private DevExpress.XtraBars.PopupMenu popIn;
        private DevExpress.XtraEditors.LabelControl lblOutWarehouse;
        private DevExpress.XtraEditors.ComboBoxEdit cboOutWarehouse;
        private DevExpress.XtraEditors.LabelControl lblBarCodeTip;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.SimpleButton btnNewProductIn;
        private DevExpress.XtraEditors.SimpleButton btnNewProductOut;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager bmMainIn;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnInAddRow;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnInDeleteRow;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtShippingOrderCode;
        private DevExpress.XtraEditors.ComboBoxEdit cboShippingCompany;
        private DevExpress.XtraEditors.LabelControl lblShippingCompany;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
    }
}
