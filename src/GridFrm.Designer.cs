namespace RaldeRel
{
  partial class GridFrm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridFrm));
      this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
      this.gcMain = new DevExpress.XtraGrid.GridControl();
      this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.ColIndex = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Title = new DevExpress.XtraGrid.Columns.GridColumn();
      this.ColWidth = new DevExpress.XtraGrid.Columns.GridColumn();
      this.ColVisible = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Frozen = new DevExpress.XtraGrid.Columns.GridColumn();
      this.ColumnCellHAlignment = new DevExpress.XtraGrid.Columns.GridColumn();
      this.GridId = new DevExpress.XtraGrid.Columns.GridColumn();
      this.cboColAlignment = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar2 = new DevExpress.XtraBars.Bar();
      this.tbtnUpdate = new DevExpress.XtraBars.BarLargeButtonItem();
      this.tbtnCancel = new DevExpress.XtraBars.BarLargeButtonItem();
      this.tbtnClose = new DevExpress.XtraBars.BarLargeButtonItem();
      this.bar3 = new DevExpress.XtraBars.Bar();
      this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboColAlignment)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      this.SuspendLayout();
      // 
      // btnUpdate
      // 
      this.btnUpdate.Location = new System.Drawing.Point(210, 400);
      this.btnUpdate.Name = "btnUpdate";
      this.btnUpdate.Size = new System.Drawing.Size(87, 27);
      this.btnUpdate.TabIndex = 1;
      this.btnUpdate.Text = "保存(F5)";
      this.btnUpdate.Visible = false;
      this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(285, 400);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(87, 27);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "关闭(F9)";
      this.btnCancel.Visible = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnDefault
      // 
      this.btnDefault.Location = new System.Drawing.Point(15, 400);
      this.btnDefault.Name = "btnDefault";
      this.btnDefault.Size = new System.Drawing.Size(107, 27);
      this.btnDefault.TabIndex = 1;
      this.btnDefault.Text = "恢复默认(F6)";
      this.btnDefault.Visible = false;
      this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
      // 
      // gcMain
      // 
      this.gcMain.AllowDrop = true;
      this.gcMain.Cursor = System.Windows.Forms.Cursors.Default;
      this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gcMain.Location = new System.Drawing.Point(0, 44);
      this.gcMain.MainView = this.dgv;
      this.gcMain.Name = "gcMain";
      this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cboColAlignment});
      this.gcMain.Size = new System.Drawing.Size(384, 411);
      this.gcMain.TabIndex = 1;
      this.gcMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgv_DragDrop);
      this.gcMain.DragOver += new System.Windows.Forms.DragEventHandler(this.dgv_DragOver);
      this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
      // 
      // dgv
      // 
      this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColIndex,
            this.Title,
            this.ColWidth,
            this.ColVisible,
            this.Frozen,
            this.ColumnCellHAlignment,
            this.GridId});
      this.dgv.GridControl = this.gcMain;
      this.dgv.Name = "dgv";
      this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
      this.dgv.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseMove);
      this.dgv.OptionsCustomization.AllowColumnMoving = false;
      this.dgv.OptionsCustomization.AllowColumnResizing = false;
      this.dgv.OptionsCustomization.AllowFilter = false;
      this.dgv.OptionsCustomization.AllowGroup = false;
      this.dgv.OptionsCustomization.AllowQuickHideColumns = false;
      this.dgv.OptionsCustomization.AllowSort = false;
      this.dgv.OptionsSelection.MultiSelect = true;
      this.dgv.OptionsView.ShowDetailButtons = false;
      this.dgv.OptionsView.ShowGroupPanel = false;
      // 
      // ColIndex
      // 
      this.ColIndex.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
      this.ColIndex.AppearanceCell.BackColor2 = System.Drawing.SystemColors.Control;
      this.ColIndex.AppearanceCell.Options.UseBackColor = true;
      this.ColIndex.AppearanceCell.Options.UseTextOptions = true;
      this.ColIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ColIndex.AppearanceHeader.Options.UseTextOptions = true;
      this.ColIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ColIndex.Caption = "顺序";
      this.ColIndex.FieldName = "ColIndex";
      this.ColIndex.Name = "ColIndex";
      this.ColIndex.OptionsColumn.AllowEdit = false;
      this.ColIndex.OptionsColumn.AllowFocus = false;
      this.ColIndex.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.ColIndex.OptionsColumn.AllowMove = false;
      this.ColIndex.OptionsColumn.AllowShowHide = false;
      this.ColIndex.OptionsColumn.AllowSize = false;
      this.ColIndex.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.ColIndex.OptionsColumn.FixedWidth = true;
      this.ColIndex.OptionsColumn.ReadOnly = true;
      this.ColIndex.OptionsColumn.ShowInCustomizationForm = false;
      this.ColIndex.ToolTip = "拖动行调整顺序";
      this.ColIndex.Visible = true;
      this.ColIndex.VisibleIndex = 0;
      this.ColIndex.Width = 40;
      // 
      // Title
      // 
      this.Title.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
      this.Title.AppearanceCell.BackColor2 = System.Drawing.SystemColors.Control;
      this.Title.AppearanceCell.BorderColor = System.Drawing.Color.White;
      this.Title.AppearanceCell.Options.UseBackColor = true;
      this.Title.AppearanceCell.Options.UseBorderColor = true;
      this.Title.AppearanceHeader.Options.UseTextOptions = true;
      this.Title.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.Title.Caption = "列名";
      this.Title.FieldName = "Title";
      this.Title.Name = "Title";
      this.Title.OptionsColumn.AllowEdit = false;
      this.Title.OptionsColumn.AllowFocus = false;
      this.Title.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.Title.OptionsColumn.AllowMove = false;
      this.Title.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.Title.OptionsColumn.ReadOnly = true;
      this.Title.ToolTip = "拖动行调整顺序";
      this.Title.Visible = true;
      this.Title.VisibleIndex = 1;
      this.Title.Width = 115;
      // 
      // ColWidth
      // 
      this.ColWidth.AppearanceCell.Options.UseTextOptions = true;
      this.ColWidth.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ColWidth.AppearanceHeader.Options.UseTextOptions = true;
      this.ColWidth.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ColWidth.Caption = "宽度";
      this.ColWidth.FieldName = "ColWidth";
      this.ColWidth.Name = "ColWidth";
      this.ColWidth.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.ColWidth.Visible = true;
      this.ColWidth.VisibleIndex = 2;
      this.ColWidth.Width = 60;
      // 
      // ColVisible
      // 
      this.ColVisible.AppearanceCell.Options.UseTextOptions = true;
      this.ColVisible.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ColVisible.AppearanceHeader.Options.UseTextOptions = true;
      this.ColVisible.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ColVisible.Caption = "显示";
      this.ColVisible.FieldName = "ColVisible";
      this.ColVisible.Name = "ColVisible";
      this.ColVisible.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.ColVisible.Visible = true;
      this.ColVisible.VisibleIndex = 3;
      this.ColVisible.Width = 42;
      // 
      // Frozen
      // 
      this.Frozen.AppearanceCell.Options.UseTextOptions = true;
      this.Frozen.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.Frozen.AppearanceHeader.Options.UseTextOptions = true;
      this.Frozen.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.Frozen.Caption = "冻结";
      this.Frozen.FieldName = "Frozen";
      this.Frozen.Name = "Frozen";
      this.Frozen.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.Frozen.Visible = true;
      this.Frozen.VisibleIndex = 4;
      this.Frozen.Width = 42;
      // 
      // ColumnCellHAlignment
      // 
      this.ColumnCellHAlignment.AppearanceCell.Options.UseTextOptions = true;
      this.ColumnCellHAlignment.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ColumnCellHAlignment.AppearanceHeader.Options.UseTextOptions = true;
      this.ColumnCellHAlignment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ColumnCellHAlignment.Caption = "名称";
      this.ColumnCellHAlignment.FieldName = "ColumnCellHAlignment";
      this.ColumnCellHAlignment.Name = "ColumnCellHAlignment";
      this.ColumnCellHAlignment.Visible = true;
      this.ColumnCellHAlignment.VisibleIndex = 5;
      // 
      // GridId
      // 
      this.GridId.Caption = "编号";
      this.GridId.FieldName = "GridId";
      this.GridId.Name = "GridId";
      // 
      // cboColAlignment
      // 
      this.cboColAlignment.AutoHeight = false;
      this.cboColAlignment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cboColAlignment.Name = "cboColAlignment";
      // 
      // barManager1
      // 
      this.barManager1.AllowCustomization = false;
      this.barManager1.AllowMoveBarOnToolbar = false;
      this.barManager1.AllowQuickCustomization = false;
      this.barManager1.AllowShowToolbarsPopup = false;
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
      this.barManager1.CloseButtonAffectAllTabs = false;
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbtnUpdate,
            this.tbtnCancel,
            this.tbtnClose,
            this.tsInfo});
      this.barManager1.MainMenu = this.bar2;
      this.barManager1.MaxItemId = 4;
      this.barManager1.StatusBar = this.bar3;
      // 
      // bar2
      // 
      this.bar2.BarName = "Tools";
      this.bar2.DockCol = 0;
      this.bar2.DockRow = 0;
      this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnClose, true)});
      this.bar2.OptionsBar.MultiLine = true;
      this.bar2.OptionsBar.UseWholeRow = true;
      this.bar2.Text = "Tools";
      // 
      // tbtnUpdate
      // 
      this.tbtnUpdate.Caption = "保存";
      this.tbtnUpdate.Id = 0;
      this.tbtnUpdate.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tbtnUpdate.LargeGlyph")));
      this.tbtnUpdate.Name = "tbtnUpdate";
      this.tbtnUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnUpdate_ItemClick);
      // 
      // tbtnCancel
      // 
      this.tbtnCancel.Caption = "恢复默认";
      this.tbtnCancel.Id = 1;
      this.tbtnCancel.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tbtnCancel.LargeGlyph")));
      this.tbtnCancel.Name = "tbtnCancel";
      this.tbtnCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnCancel_ItemClick);
      // 
      // tbtnClose
      // 
      this.tbtnClose.Caption = "关闭";
      this.tbtnClose.Id = 2;
      this.tbtnClose.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tbtnClose.LargeGlyph")));
      this.tbtnClose.Name = "tbtnClose";
      this.tbtnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnClose_ItemClick);
      // 
      // bar3
      // 
      this.bar3.BarName = "Status bar";
      this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
      this.bar3.DockCol = 0;
      this.bar3.DockRow = 0;
      this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
      this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tsInfo)});
      this.bar3.OptionsBar.AllowQuickCustomization = false;
      this.bar3.OptionsBar.DrawDragBorder = false;
      this.bar3.OptionsBar.UseWholeRow = true;
      this.bar3.Text = "Status bar";
      // 
      // tsInfo
      // 
      this.tsInfo.Caption = "就绪";
      this.tsInfo.Id = 3;
      this.tsInfo.Name = "tsInfo";
      this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Size = new System.Drawing.Size(384, 44);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 455);
      this.barDockControlBottom.Size = new System.Drawing.Size(384, 27);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 44);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 411);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(384, 44);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 411);
      // 
      // GridFrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(384, 482);
      this.Controls.Add(this.gcMain);
      this.Controls.Add(this.btnUpdate);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnDefault);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GridFrm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "列表设置";
      this.Load += new System.EventHandler(this.GridFrm_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridFrm_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboColAlignment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.SimpleButton btnDefault;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnUpdate;
    private DevExpress.XtraGrid.GridControl gcMain;
    private DevExpress.XtraGrid.Views.Grid.GridView dgv;
    private DevExpress.XtraGrid.Columns.GridColumn Title;
    private DevExpress.XtraGrid.Columns.GridColumn ColWidth;
    private DevExpress.XtraGrid.Columns.GridColumn ColVisible;
    private DevExpress.XtraGrid.Columns.GridColumn Frozen;
    private DevExpress.XtraGrid.Columns.GridColumn GridId;
    private DevExpress.XtraGrid.Columns.GridColumn ColumnCellHAlignment;
    private DevExpress.XtraGrid.Columns.GridColumn ColIndex;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboColAlignment;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarLargeButtonItem tbtnUpdate;
    private DevExpress.XtraBars.BarLargeButtonItem tbtnCancel;
    private DevExpress.XtraBars.BarLargeButtonItem tbtnClose;
    private DevExpress.XtraBars.Bar bar3;
    private DevExpress.XtraBars.BarStaticItem tsInfo;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
  }
}
