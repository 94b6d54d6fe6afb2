namespace RaldeRel
{
    partial class BarHelperFrm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcModule = new DevExpress.XtraGrid.GridControl();
            this.dgvModule = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colModuleModuleId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModuleTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSelect = new DevExpress.XtraGrid.GridControl();
            this.dgvSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelectTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectAliasTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectBarType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectParentId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectBeginGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectAlignment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectDTip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAction = new DevExpress.XtraGrid.GridControl();
            this.dgvAction = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colActionTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionTip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnLoadModule = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnVisibleModule = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.lblBarType = new DevExpress.XtraEditors.LabelControl();
            this.cboBarType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnAddRow = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRemoveRow = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtnCopyRow = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.colModuleModuleId.Caption = "模块编号";
            this.colModuleModuleId.FieldName = "ModuleId";
            this.colModuleModuleId.Name = "colModuleModuleId";
            this.colModuleModuleId.OptionsColumn.AllowEdit = false;
            this.colModuleModuleId.Visible = true;
            this.colModuleModuleId.VisibleIndex = 0;
            this.colModuleModuleId.Width = 120;
            this.colModuleTitle.Caption = "模块名称";
            this.colModuleTitle.FieldName = "Title";
            this.colModuleTitle.Name = "colModuleTitle";
            this.colModuleTitle.OptionsColumn.AllowEdit = false;
            this.colModuleTitle.Visible = true;
            this.colModuleTitle.VisibleIndex = 1;
            this.colModuleTitle.Width = 150;
            // 
            // gcModule
            // 
            this.gcModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcModule.MainView = this.dgvModule;
            this.gcModule.Name = "gcModule";
            this.gcModule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvModule});
            // 
            // dgvModule
            // 
            this.dgvModule.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colModuleModuleId,
            this.colModuleTitle});
            this.dgvModule.GridControl = this.gcModule;
            this.dgvModule.Name = "dgvModule";
            this.dgvModule.OptionsView.ShowGroupPanel = false;
            this.colSelectTitle.Caption = "按钮";
            this.colSelectTitle.FieldName = "Title";
            this.colSelectTitle.Name = "colSelectTitle";
            this.colSelectTitle.OptionsColumn.AllowEdit = false;
            this.colSelectTitle.Visible = true;
            this.colSelectTitle.VisibleIndex = 0;
            this.colSelectTitle.Width = 90;
            this.colSelectAliasTitle.Caption = "别名";
            this.colSelectAliasTitle.FieldName = "AliasTitle";
            this.colSelectAliasTitle.Name = "colSelectAliasTitle";
            this.colSelectAliasTitle.OptionsColumn.AllowEdit = true;
            this.colSelectAliasTitle.Visible = true;
            this.colSelectAliasTitle.VisibleIndex = 1;
            this.colSelectAliasTitle.Width = 80;
            this.colSelectBarType.Caption = "菜单位置";
            this.colSelectBarType.FieldName = "BarType";
            this.colSelectBarType.Name = "colSelectBarType";
            this.colSelectBarType.OptionsColumn.AllowEdit = true;
            this.colSelectBarType.Visible = true;
            this.colSelectBarType.VisibleIndex = 2;
            this.colSelectBarType.Width = 70;
            this.colSelectParentId.Caption = "上级按钮";
            this.colSelectParentId.FieldName = "ParentId";
            this.colSelectParentId.Name = "colSelectParentId";
            this.colSelectParentId.OptionsColumn.AllowEdit = true;
            this.colSelectParentId.Visible = true;
            this.colSelectParentId.VisibleIndex = 3;
            this.colSelectParentId.Width = 80;
            this.colSelectBeginGroup.Caption = "分组";
            this.colSelectBeginGroup.FieldName = "BeginGroup";
            this.colSelectBeginGroup.Name = "colSelectBeginGroup";
            this.colSelectBeginGroup.OptionsColumn.AllowEdit = true;
            this.colSelectBeginGroup.Visible = true;
            this.colSelectBeginGroup.VisibleIndex = 4;
            this.colSelectBeginGroup.Width = 50;
            this.colSelectAlignment.Caption = "对齐";
            this.colSelectAlignment.FieldName = "Alignment";
            this.colSelectAlignment.Name = "colSelectAlignment";
            this.colSelectAlignment.OptionsColumn.AllowEdit = true;
            this.colSelectAlignment.Visible = true;
            this.colSelectAlignment.VisibleIndex = 5;
            this.colSelectAlignment.Width = 60;
            this.colSelectDTip.Caption = "提示";
            this.colSelectDTip.FieldName = "DTip";
            this.colSelectDTip.Name = "colSelectDTip";
            this.colSelectDTip.OptionsColumn.AllowEdit = true;
            this.colSelectDTip.Visible = true;
            this.colSelectDTip.VisibleIndex = 6;
            this.colSelectDTip.Width = 100;
            // 
            // gcSelect
            // 
            this.gcSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSelect.MainView = this.dgvSelect;
            this.gcSelect.Name = "gcSelect";
            this.gcSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvSelect});
            // 
            // dgvSelect
            // 
            this.dgvSelect.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectTitle,
            this.colSelectAliasTitle,
            this.colSelectBarType,
            this.colSelectParentId,
            this.colSelectBeginGroup,
            this.colSelectAlignment,
            this.colSelectDTip});
            this.dgvSelect.GridControl = this.gcSelect;
            this.dgvSelect.Name = "dgvSelect";
            this.dgvSelect.OptionsView.ShowGroupPanel = false;
            this.colActionTitle.Caption = "按钮";
            this.colActionTitle.FieldName = "Title";
            this.colActionTitle.Name = "colActionTitle";
            this.colActionTitle.OptionsColumn.AllowEdit = false;
            this.colActionTitle.Visible = true;
            this.colActionTitle.VisibleIndex = 0;
            this.colActionTitle.Width = 90;
            this.colActionName.Caption = "名称";
            this.colActionName.FieldName = "Name";
            this.colActionName.Name = "colActionName";
            this.colActionName.OptionsColumn.AllowEdit = false;
            this.colActionName.Visible = true;
            this.colActionName.VisibleIndex = 1;
            this.colActionName.Width = 90;
            this.colActionTip.Caption = "说明";
            this.colActionTip.FieldName = "Tip";
            this.colActionTip.Name = "colActionTip";
            this.colActionTip.OptionsColumn.AllowEdit = false;
            this.colActionTip.Visible = true;
            this.colActionTip.VisibleIndex = 2;
            this.colActionTip.Width = 120;
            // 
            // gcAction
            // 
            this.gcAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAction.MainView = this.dgvAction;
            this.gcAction.Name = "gcAction";
            this.gcAction.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvAction});
            // 
            // dgvAction
            // 
            this.dgvAction.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colActionTitle,
            this.colActionName,
            this.colActionTip});
            this.dgvAction.GridControl = this.gcAction;
            this.dgvAction.Name = "dgvAction";
            this.dgvAction.OptionsView.ShowGroupPanel = false;
            this.btnLoadModule.Location = new System.Drawing.Point(10, 7);
            this.btnLoadModule.Name = "btnLoadModule";
            this.btnLoadModule.Size = new System.Drawing.Size(70, 26);
            this.btnLoadModule.Text = "默认模块";
            this.btnLoadModule.Click += new System.EventHandler(this.btnLoadModule_Click);
            this.btnRefresh.Location = new System.Drawing.Point(330, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(70, 26);
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnSave.Location = new System.Drawing.Point(410, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 26);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnVisibleModule.Location = new System.Drawing.Point(490, 7);
            this.btnVisibleModule.Name = "btnVisibleModule";
            this.btnVisibleModule.Size = new System.Drawing.Size(100, 26);
            this.btnVisibleModule.Text = "显示/隐藏模块";
            this.btnVisibleModule.Click += new System.EventHandler(this.btnVisibleModule_Click);
            this.btnClose.Location = new System.Drawing.Point(600, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 26);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblBarType
            // 
            this.lblBarType.Location = new System.Drawing.Point(110, 12);
            this.lblBarType.Name = "lblBarType";
            this.lblBarType.Text = "菜单位置：";
            // 
            // cboBarType
            // 
            this.cboBarType.Location = new System.Drawing.Point(180, 9);
            this.cboBarType.Name = "cboBarType";
            this.cboBarType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboBarType.Size = new System.Drawing.Size(140, 20);
            this.cboBarType.SelectedIndexChanged += new System.EventHandler(this.cboBarType_SelectedIndexChanged);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnLoadModule);
            this.pnlTop.Controls.Add(this.lblBarType);
            this.pnlTop.Controls.Add(this.cboBarType);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Controls.Add(this.btnVisibleModule);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 40);
            this.dgvModule.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgvModule_FocusedRowChanged);
            this.dgvSelect.OptionsSelection.MultiSelect = true;
            this.dgvSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSelect_MouseDown);
            this.dgvSelect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvSelect_MouseMove);
            this.dgvSelect.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.dgvSelect_ShowingEditor);
            this.gcSelect.AllowDrop = true;
            this.gcSelect.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvSelect_DragOver);
            this.gcSelect.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvSelect_DragDrop);
            this.dgvAction.OptionsSelection.MultiSelect = true;
            this.dgvAction.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // splitContainer2 (模块 | 按钮)
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.gcModule);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(1000, 560);
            this.splitContainer2.SplitterDistance = 300;
            // 
            // splitContainer1 (已选按钮 | 全部按钮)
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.gcSelect);
            this.splitContainer1.Panel2.Controls.Add(this.gcAction);
            this.splitContainer1.Size = new System.Drawing.Size(696, 560);
            this.splitContainer1.SplitterDistance = 430;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddRow,
            this.btnRemoveRow,
            this.tbtnCopyRow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Text = "添加行";
            this.btnAddRow.Click += new System.EventHandler(this.添加行ToolStripMenuItem_Click);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.Text = "移除行";
            this.btnRemoveRow.Click += new System.EventHandler(this.移除行ToolStripMenuItem_Click);
            this.tbtnCopyRow.Name = "tbtnCopyRow";
            this.tbtnCopyRow.Text = "复制到其它模块";
            this.tbtnCopyRow.Click += new System.EventHandler(this.复制行ToolStripMenuItem_Click);
            // 
            // BarHelperFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.pnlTop);
            this.Name = "BarHelperFrm";
            this.Text = "自定义工具栏";
            this.Load += new System.EventHandler(this.BarHelperFrm_Load);
            this.pnlTop.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcModule;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvModule;
        private DevExpress.XtraGrid.Columns.GridColumn colModuleModuleId;
        private DevExpress.XtraGrid.Columns.GridColumn colModuleTitle;
        private DevExpress.XtraGrid.GridControl gcSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSelect;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectAliasTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectBarType;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectParentId;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectBeginGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectAlignment;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectDTip;
        private DevExpress.XtraGrid.GridControl gcAction;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvAction;
        private DevExpress.XtraGrid.Columns.GridColumn colActionTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colActionName;
        private DevExpress.XtraGrid.Columns.GridColumn colActionTip;
        private DevExpress.XtraEditors.SimpleButton btnLoadModule;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnVisibleModule;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.LabelControl lblBarType;
        private DevExpress.XtraEditors.ComboBoxEdit cboBarType;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem btnAddRow;
        private System.Windows.Forms.ToolStripMenuItem btnRemoveRow;
        private System.Windows.Forms.ToolStripMenuItem tbtnCopyRow;
    }
}
