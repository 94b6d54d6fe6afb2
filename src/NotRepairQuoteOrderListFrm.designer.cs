namespace RaldeRel
{
    partial class NotRepairQuoteOrderListFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl pnlQuery;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.LabelControl lblDt;
        private DevExpress.XtraEditors.DateEdit txtEndDt;
        private DevExpress.XtraEditors.DateEdit txtStartDt;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraBars.PopupMenu popQuickQuery;
        private DevExpress.XtraEditors.DropDownButton btnQuickQuery;
        private DevExpress.XtraEditors.LabelControl lblTotalCount;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cboShop;



        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotRepairQuoteOrderListFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.lblTotalCount = new DevExpress.XtraEditors.LabelControl();
            this.btnQuickQuery = new DevExpress.XtraEditors.DropDownButton();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblDt = new DevExpress.XtraEditors.LabelControl();
            this.txtEndDt = new DevExpress.XtraEditors.DateEdit();
            this.txtStartDt = new DevExpress.XtraEditors.DateEdit();
            this.cboShop = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.popQuickQuery = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cboCustomerArea = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).BeginInit();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).BeginInit();
            this.SuspendLayout();
            // 
            // bmMain
            // 
            this.bmMain.AllowCustomization = false;
            this.bmMain.AllowMoveBarOnToolbar = false;
            this.bmMain.AllowQuickCustomization = false;
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.MaxItemId = 42;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.FloatLocation = new System.Drawing.Point(88, 170);
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1264, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 642);
            this.barDockControlBottom.Size = new System.Drawing.Size(1264, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 622);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1264, 20);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 622);
            // 
            // pnlQuery
            // 
            this.pnlQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlQuery.Controls.Add(this.cboShop);
            this.pnlQuery.Controls.Add(this.cboCustomerArea);
            this.pnlQuery.Controls.Add(this.lblTotalCount);
            this.pnlQuery.Controls.Add(this.btnQuickQuery);
            this.pnlQuery.Controls.Add(this.txtSearch);
            this.pnlQuery.Controls.Add(this.btnQuery);
            this.pnlQuery.Controls.Add(this.lblTo);
            this.pnlQuery.Controls.Add(this.lblDt);
            this.pnlQuery.Controls.Add(this.txtEndDt);
            this.pnlQuery.Controls.Add(this.txtStartDt);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new System.Drawing.Point(0, 20);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(1264, 36);
            this.pnlQuery.TabIndex = 6;
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalCount.Location = new System.Drawing.Point(1132, 0);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblTotalCount.Size = new System.Drawing.Size(132, 36);
            this.lblTotalCount.TabIndex = 7;
            this.lblTotalCount.Text = "0";
            // 
            // btnQuickQuery
            // 
            this.btnQuickQuery.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnQuickQuery.DropDownControl = this.popQuickQuery;
            this.btnQuickQuery.Image = ResImage.Quick;
            this.btnQuickQuery.ImageIndex = 1;
            this.btnQuickQuery.Location = new System.Drawing.Point(760, 6);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 23);
            this.btnQuickQuery.TabIndex = 6;
            this.btnQuickQuery.TabStop = false;
            this.btnQuickQuery.Text = "快速查询";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(535, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(675, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(174, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(8, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "到";
            // 
            // lblDt
            // 
            this.lblDt.Location = new System.Drawing.Point(15, 12);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(48, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "退货日期";
            // 
            // txtEndDt
            // 
            this.txtEndDt.EditValue = null;
            this.txtEndDt.Location = new System.Drawing.Point(188, 9);
            this.txtEndDt.Name = "txtEndDt";
            this.txtEndDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEndDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEndDt.Size = new System.Drawing.Size(95, 20);
            this.txtEndDt.TabIndex = 0;
            this.txtEndDt.TabStop = false;
            // 
            // txtStartDt
            // 
            this.txtStartDt.EditValue = null;
            this.txtStartDt.Location = new System.Drawing.Point(75, 9);
            this.txtStartDt.MenuManager = this.bmMain;
            this.txtStartDt.Name = "txtStartDt";
            this.txtStartDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStartDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStartDt.Size = new System.Drawing.Size(95, 20);
            this.txtStartDt.TabIndex = 0;
            this.txtStartDt.TabStop = false;
            // 
            // cboShop
            // 
            this.cboShop.Location = new System.Drawing.Point(289, 9);
            this.cboShop.MenuManager = this.bmMain;
            this.cboShop.Name = "cboShop";
            this.cboShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboShop.Size = new System.Drawing.Size(95, 20);
            this.cboShop.TabIndex = 11;
            // 
            // gcMain
            // 
            this.gcMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 56);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(1264, 586);
            this.gcMain.TabIndex = 9;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            this.gcMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gcMain_MouseMove);
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsCustomization.AllowQuickHideColumns = false;
            this.dgv.OptionsCustomization.AllowSort = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.dgv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgv_FocusedRowChanged);
            // 
            // popQuickQuery
            // 
            this.popQuickQuery.Manager = this.bmMain;
            this.popQuickQuery.MinWidth = 100;
            this.popQuickQuery.Name = "popQuickQuery";
            // 
            // popRight
            // 
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
            // 
            // cboCustomerArea
            // 
            this.cboCustomerArea.Location = new System.Drawing.Point(389, 10);
            this.cboCustomerArea.Name = "cboCustomerArea";
            this.cboCustomerArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomerArea.Size = new System.Drawing.Size(138, 20);
            this.cboCustomerArea.TabIndex = 8;
            this.cboCustomerArea.TabStop = false;
            this.cboCustomerArea.TextChanged += new System.EventHandler(this.cboCustomerArea_TextChanged);
            // 
            // NotRepairQuoteOrderListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 642);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlQuery);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "NotRepairQuoteOrderListFrm";
            this.Text = "未完成报价的订单列表";
            this.Load += new System.EventHandler(this.NotRepairQuoteOrderListFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.PopupMenu popRight;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerArea;
    }
}
