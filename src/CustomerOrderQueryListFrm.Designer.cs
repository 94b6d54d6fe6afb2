namespace RaldeRel
{
    partial class CustomerOrderQueryListFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerOrderQueryListFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tbtnFullWindow = new DevExpress.XtraBars.BarLargeButtonItem();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.cboShop = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblTotalCount = new DevExpress.XtraEditors.LabelControl();
            this.cboCustomerArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnQuickQuery = new DevExpress.XtraEditors.DropDownButton();
            this.popQuickQuery = new DevExpress.XtraBars.PopupMenu(this.components);
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblDt = new DevExpress.XtraEditors.LabelControl();
            this.cboState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtEndDt = new DevExpress.XtraEditors.DateEdit();
            this.txtStartDt = new DevExpress.XtraEditors.DateEdit();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bmPage = new DevExpress.XtraBars.BarManager(this.components);
            this.barPage = new DevExpress.XtraBars.Bar();
            this.tbtnFirst = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnPrev = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnNext = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnLast = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lblPageInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tbtnPageSet = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).BeginInit();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmPage)).BeginInit();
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
            this.bmMain.MaxItemId = 29;
            // 
            // barMain
            // 
            this.barMain.BarName = "主菜单";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.FloatLocation = new System.Drawing.Point(88, 170);
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "主菜单";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1487, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 621);
            this.barDockControlBottom.Size = new System.Drawing.Size(1487, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 601);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1487, 20);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 601);
            // 
            // tsInfo
            // 
            this.tsInfo.Caption = "指令进度：0.3秒";
            this.tsInfo.Id = 28;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            this.tsInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // tbtnFullWindow
            // 
            this.tbtnFullWindow.Id = -1;
            this.tbtnFullWindow.Name = "tbtnFullWindow";
            // 
            // pnlQuery
            // 
            this.pnlQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlQuery.Controls.Add(this.cboShop);
            this.pnlQuery.Controls.Add(this.lblTotalCount);
            this.pnlQuery.Controls.Add(this.cboCustomerArea);
            this.pnlQuery.Controls.Add(this.btnQuickQuery);
            this.pnlQuery.Controls.Add(this.txtSearch);
            this.pnlQuery.Controls.Add(this.btnQuery);
            this.pnlQuery.Controls.Add(this.lblTo);
            this.pnlQuery.Controls.Add(this.lblDt);
            this.pnlQuery.Controls.Add(this.cboState);
            this.pnlQuery.Controls.Add(this.txtEndDt);
            this.pnlQuery.Controls.Add(this.txtStartDt);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new System.Drawing.Point(0, 20);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(1487, 36);
            this.pnlQuery.TabIndex = 6;
            // 
            // cboShop
            // 
            this.cboShop.Location = new System.Drawing.Point(289, 9);
            this.cboShop.MenuManager = this.bmMain;
            this.cboShop.Name = "cboShop";
            this.cboShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboShop.Size = new System.Drawing.Size(95, 20);
            this.cboShop.TabIndex = 16;
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalCount.Location = new System.Drawing.Point(1355, 0);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblTotalCount.Size = new System.Drawing.Size(132, 36);
            this.lblTotalCount.TabIndex = 8;
            this.lblTotalCount.Text = "第";
            // 
            // cboCustomerArea
            // 
            this.cboCustomerArea.Location = new System.Drawing.Point(389, 9);
            this.cboCustomerArea.Name = "cboCustomerArea";
            this.cboCustomerArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomerArea.Size = new System.Drawing.Size(105, 20);
            this.cboCustomerArea.TabIndex = 7;
            this.cboCustomerArea.TabStop = false;
            this.cboCustomerArea.SelectedIndexChanged += new System.EventHandler(this.cboShop_SelectedIndexChanged);
            this.cboCustomerArea.TextChanged += new System.EventHandler(this.cboCustomerArea_TextChanged);
            // 
            // btnQuickQuery
            // 
            this.btnQuickQuery.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnQuickQuery.DropDownControl = this.popQuickQuery;
            this.btnQuickQuery.Image = ResImage.Quick;
            this.btnQuickQuery.ImageIndex = 1;
            this.btnQuickQuery.Location = new System.Drawing.Point(824, 8);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 23);
            this.btnQuickQuery.TabIndex = 5;
            this.btnQuickQuery.TabStop = false;
            this.btnQuickQuery.Text = "快速选择";
            // 
            // popQuickQuery
            // 
            this.popQuickQuery.Manager = this.bmMain;
            this.popQuickQuery.MinWidth = 100;
            this.popQuickQuery.Name = "popQuickQuery";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(599, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(737, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(172, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(8, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "至";
            // 
            // lblDt
            // 
            this.lblDt.Location = new System.Drawing.Point(13, 12);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(48, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "送修日期";
            // 
            // cboState
            // 
            this.cboState.Location = new System.Drawing.Point(503, 9);
            this.cboState.Name = "cboState";
            this.cboState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboState.Size = new System.Drawing.Size(90, 20);
            this.cboState.TabIndex = 0;
            this.cboState.TabStop = false;
            this.cboState.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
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
            // gcMain
            // 
            this.gcMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 56);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRichTextEdit1});
            this.gcMain.Size = new System.Drawing.Size(1487, 565);
            this.gcMain.TabIndex = 9;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.TopRowChanged += new System.EventHandler(this.dgv_TopRowChanged);
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.OptionsExport.PlainText.ExportFinalParagraphMark = DevExpress.XtraRichEdit.Export.PlainText.ExportFinalParagraphMark.Never;
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // popRight
            // 
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
            // 
            // bmPage
            // 
            this.bmPage.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barPage});
            this.bmPage.DockControls.Add(this.barDockControl1);
            this.bmPage.DockControls.Add(this.barDockControl2);
            this.bmPage.DockControls.Add(this.barDockControl3);
            this.bmPage.DockControls.Add(this.barDockControl4);
            this.bmPage.Form = this;
            this.bmPage.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbtnFirst,
            this.tbtnPrev,
            this.tbtnNext,
            this.tbtnLast,
            this.lblPageInfo,
            this.tbtnPageSet});
            this.bmPage.MainMenu = this.barPage;
            this.bmPage.MaxItemId = 13;
            // 
            // barPage
            // 
            this.barPage.BarName = "主菜单";
            this.barPage.DockCol = 0;
            this.barPage.DockRow = 0;
            this.barPage.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barPage.FloatLocation = new System.Drawing.Point(1089, 188);
            this.barPage.FloatSize = new System.Drawing.Size(85, 33);
            this.barPage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnFirst),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnPrev),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnNext, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnLast),
            new DevExpress.XtraBars.LinkPersistInfo(this.lblPageInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnPageSet)});
            this.barPage.OptionsBar.AllowQuickCustomization = false;
            this.barPage.OptionsBar.DrawBorder = false;
            this.barPage.OptionsBar.MultiLine = true;
            this.barPage.OptionsBar.UseWholeRow = true;
            this.barPage.Text = "主菜单";
            // 
            // tbtnFirst
            // 
            this.tbtnFirst.Id = 7;
            this.tbtnFirst.Name = "tbtnFirst";
            // 
            // tbtnPrev
            // 
            this.tbtnPrev.Id = 8;
            this.tbtnPrev.Name = "tbtnPrev";
            // 
            // tbtnNext
            // 
            this.tbtnNext.Id = 9;
            this.tbtnNext.Name = "tbtnNext";
            // 
            // tbtnLast
            // 
            this.tbtnLast.Id = 10;
            this.tbtnLast.Name = "tbtnLast";
            // 
            // lblPageInfo
            // 
            this.lblPageInfo.Id = 11;
            this.lblPageInfo.Name = "lblPageInfo";
            this.lblPageInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tbtnPageSet
            // 
            this.tbtnPageSet.Id = 12;
            this.tbtnPageSet.Name = "tbtnPageSet";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl1.Size = new System.Drawing.Size(1487, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 621);
            this.barDockControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl2.Size = new System.Drawing.Size(1487, 21);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl3.Size = new System.Drawing.Size(0, 621);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1487, 0);
            this.barDockControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl4.Size = new System.Drawing.Size(0, 621);
            // 
            // CustomerOrderQueryListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1487, 642);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlQuery);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "CustomerOrderQueryListFrm";
            this.Text = "CustomerOrderQueryListFrm";
            this.Load += new System.EventHandler(this.CustomerOrderQueryListFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnFullWindow;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl pnlQuery;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.LabelControl lblDt;
        private DevExpress.XtraEditors.ComboBoxEdit cboState;
        private DevExpress.XtraEditors.DateEdit txtEndDt;
        private DevExpress.XtraEditors.DateEdit txtStartDt;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraEditors.DropDownButton btnQuickQuery;
        private DevExpress.XtraBars.PopupMenu popQuickQuery;
        private DevExpress.XtraBars.PopupMenu popRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        private DevExpress.XtraBars.BarManager bmPage;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnFirst;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnPrev;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnNext;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnLast;
        private DevExpress.XtraBars.Bar barPage;
        private DevExpress.XtraBars.BarStaticItem lblPageInfo;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnPageSet;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerArea;
        private DevExpress.XtraEditors.LabelControl lblTotalCount;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cboShop;

    }
}
