/*
 * Shows shipping company records in a paged, filterable DevExpress grid and routes the base list
 * form's toolbar actions (query, delete, export, print, edit) to it. Rows come from
 * ShippingManager.Getist, which takes the filter in WItem, PageIndex and a page size, and returns
 * the full match count through TotalCount. LoadData restarts at page 1 and replaces the grid's
 * list, while scrolling to the last row appends the next page to that same list. The query form
 * sends its filter back through DataChanged, and the edit form's DataChanged is hooked to
 * RefreshData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 物流公司列表
    /// </summary>
    public class ShippingFrm : BaseSimpleListFrm
    {
        /// <summary>
        /// Filter passed to every fetch; it is null until LoadSearchData stores one from the query
        /// form, then kept for all later reloads, page appends and report fetches.
        /// </summary>
        private WShipCompany WItem;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleName;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleId;
        private DevExpress.XtraGrid.Columns.GridColumn colProductCode;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colBrandName;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colModelName;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierName;
        private DevExpress.XtraGrid.Columns.GridColumn colSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colPlace;
        private DevExpress.XtraGrid.Columns.GridColumn colProductUnitName;
        private DevExpress.XtraGrid.Columns.GridColumn colBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBuyPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colRetailPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTradePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colWarrantyDays;
        private DevExpress.XtraGrid.Columns.GridColumn colProductId;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayOrder;
        private System.Windows.Forms.ImageList imageList1;

        public ShippingFrm()
        {
            InitializeComponent();
        }

        protected override string PrimaryKeyName
        {
            get { return "CompanyId"; }
        }

        protected override int PrimaryKeyValue
        {
            get { return GridViewHelper.GetIntValue(dgv, PrimaryKeyName, 0); }
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.ShippingCompany; }
        }

        private void ShippingFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, CurrentModuleItem, null);
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            InitGridView(dgv, CurrentModuleId, true, true);
        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true))
            {
                return;
            }

            // ShippingManager.Delete and LoadData are handed over as callbacks along with the key
            // column name and the selected-rows mode; LoadData puts the grid back on page 1.
            DeleteRows(dgv, CurrentModuleId, PrimaryKeyName, "", ShippingManager.Delete, LoadData, DeleteType.SelectedRows);
        }

        protected override void Query_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Query, true))
            {
                return;
            }

            ShippingQueryFrm queryFrm = new ShippingQueryFrm();
            // Each query form opened here reports its filter through DataChanged into
            // LoadSearchData.
            queryFrm.DataChanged += LoadSearchData;
            queryFrm.Show(this);
        }

        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXls(dgv);
        }

        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXlsx(dgv);
        }

        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportPDF(dgv);
        }

        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print, true))
            {
                return;
            }

            Print(CurrentModuleId, LoadRptData, true, dgv.RowCount, -1);
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print, true))
            {
                return;
            }

            // The only difference from PrintView_ItemClick is the third argument; both pass
            // LoadRptData and the grid's current row count.
            Print(CurrentModuleId, LoadRptData, false, dgv.RowCount, -1);
        }

        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            //滚动到最后一行时加载下一页
            if (dgv.IsRowVisible(dgv.RowCount - 1) != RowVisibleState.Visible)
            {
                return;
            }

            // Worked case with PageSize 20 and TotalCount 45: page 1 shows 20 rows; reaching the
            // last row loads page 2 (40 rows), then page 3 (45 rows); after that 45 < 45 fails and
            // fetching stops.
            if (dgv.RowCount < TotalCount)
            {
                PageIndex++;
                // New rows are appended to the list object the grid already shows, so existing
                // rows keep their places; RefreshDataSource makes the grid show the added items.
                List<TShippingCompany> dataSource = gc.DataSource as List<TShippingCompany>;
                List<TShippingCompany> list = GetDataList();
                // An empty page steps PageIndex back so the next scroll asks for the same page
                // again; appending the empty list leaves the rows unchanged.
                if (list.Count <= 0)
                {
                    PageIndex--;
                }
                dataSource.AddRange(list);
                gc.RefreshDataSource();
            }
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            Modify_ItemClick(null, null);
        }

        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            SetColumnWidth(CurrentModuleId, tsInfo, e);
        }

        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.Changed)
            {
                // Only a change reported by the event rebuilds the grid layout; no data is fetched
                // here.
                InitGridView(dgv, CurrentModuleId, true, true);
            }
        }

        protected override void LoadData()
        {
            // Resetting to page 1 makes a reload after a new filter or a delete start over, and
            // the new list drops any pages appended by scrolling.
            PageIndex = 1;
            List<TShippingCompany> list = GetDataList();
            gc.DataSource = list;
            BarManagerHelper.SetText(tsInfo, TotalCount);
        }

        protected override void LoadDefaultData()
        {
            GridViewHelper.SetIndicatorWidth(dgv, 50);
            base.LoadDefaultData();
        }

        protected override void Edit(int primaryKeyValue = 0)
        {
            ShippingEditFrm editFrm = new ShippingEditFrm(CurrentModuleItem, primaryKeyValue);
            // Changes from the edit form come back through RefreshData; the key is passed on as
            // given, including the default 0.
            editFrm.DataChanged += RefreshData;
            editFrm.Show(this);
        }

        private List<TShippingCompany> GetDataList(int pageSize = -1)
        {
            // -1 stands for the form's PageSize; any other value is used as passed.
            if (pageSize == -1)
            {
                pageSize = PageSize;
            }

            // TotalCount is overwritten on every call, report fetches included.
            return ShippingManager.Getist(WItem, PageIndex, pageSize, out TotalCount);
        }

        protected override void LoadRptData()
        {
            ReportHelper.LoadReportFile(Report, CurrentModuleId);
        }

        protected override void ReportFetchRecord()
        {
            // Uses the current PageIndex and PageSize, so the report gets only the page at the
            // current PageIndex, turned into a DataTable.
            DataTable table = Extensions.ToDataTable(GetDataList(), null);
            Utility.FillRecordToReport(Report, table);
        }

        private void LoadSearchData(DataEventArgs e)
        {
            if (e.Changed)
            {
                WItem = (WShipCompany)e.Item;
                LoadData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // bmMain and imageList1 were constructed with components, so disposing it releases
            // them too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器代码

        /// <summary>
        /// Controls are configured between BeginInit/EndInit and SuspendLayout/ResumeLayout so each
        /// applies its settings once at the end. gc is added to Controls before the dock controls
        /// so that its Fill dock takes the space the bars leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShippingFrm));
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoleId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBrandName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuyPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRetailPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTradePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarrantyDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gc;
            this.dgv.Name = "";
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // gc
            // 
            this.gc.Cursor = System.Windows.Forms.Cursors.Default;
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.Location = new System.Drawing.Point(0, 20);
            this.gc.MainView = this.dgv;
            this.gc.MenuManager = this.bmMain;
            this.gc.Name = "";
            this.gc.Size = new System.Drawing.Size(784, 415);
            this.gc.TabIndex = 6;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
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
            this.bmMain.MaxItemId = 15;
            this.bmMain.StatusBar = this.bar3;
            // 
            // barMain
            // 
            this.barMain.BarName = "";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "";
            // 
            // bar3
            // 
            this.bar3.BarName = "";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tsInfo)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "";
            // 
            // tsInfo
            // 
            this.tsInfo.Caption = "";
            this.tsInfo.Id = 11;
            this.tsInfo.Name = "";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(784, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 435);
            this.barDockControlBottom.Size = new System.Drawing.Size(784, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 415);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(784, 20);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 415);
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "";
            this.gridColumn3.FieldName = "";
            this.gridColumn3.Name = "";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 148;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "";
            this.gridColumn1.FieldName = "";
            this.gridColumn1.Name = "";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumn1.Width = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "";
            this.gridColumn2.FieldName = "";
            this.gridColumn2.Name = "";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "";
            this.gridColumn4.FieldName = "";
            this.gridColumn4.Name = "";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 60;
            // 
            // colEnabled
            // 
            this.colEnabled.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEnabled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEnabled.Caption = "";
            this.colEnabled.FieldName = "";
            this.colEnabled.Name = "";
            this.colEnabled.OptionsColumn.AllowEdit = false;
            this.colEnabled.OptionsColumn.ReadOnly = true;
            this.colEnabled.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 0;
            this.colEnabled.Width = 60;
            // 
            // colRoleName
            // 
            this.colRoleName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRoleName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRoleName.Caption = "";
            this.colRoleName.FieldName = "";
            this.colRoleName.Name = "";
            this.colRoleName.OptionsColumn.AllowEdit = false;
            this.colRoleName.OptionsColumn.ReadOnly = true;
            this.colRoleName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colRoleName.Visible = true;
            this.colRoleName.VisibleIndex = 1;
            this.colRoleName.Width = 148;
            // 
            // colRemark
            // 
            this.colRemark.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemark.Caption = "";
            this.colRemark.FieldName = "";
            this.colRemark.Name = "";
            this.colRemark.OptionsColumn.AllowEdit = false;
            this.colRemark.OptionsColumn.ReadOnly = true;
            this.colRemark.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 2;
            this.colRemark.Width = 150;
            // 
            // colRoleId
            // 
            this.colRoleId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colRoleId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRoleId.Caption = "";
            this.colRoleId.FieldName = "";
            this.colRoleId.Name = "";
            this.colRoleId.OptionsColumn.AllowEdit = false;
            this.colRoleId.OptionsColumn.ReadOnly = true;
            this.colRoleId.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colRoleId.Width = 0;
            // 
            // colProductCode
            // 
            this.colProductCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProductCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProductCode.Caption = "";
            this.colProductCode.FieldName = "";
            this.colProductCode.Name = "";
            this.colProductCode.OptionsColumn.AllowEdit = false;
            this.colProductCode.OptionsColumn.ReadOnly = true;
            this.colProductCode.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colProductCode.Visible = true;
            this.colProductCode.VisibleIndex = 1;
            this.colProductCode.Width = 80;
            // 
            // colProductName
            // 
            this.colProductName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colProductName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProductName.Caption = "";
            this.colProductName.FieldName = "";
            this.colProductName.Name = "";
            this.colProductName.OptionsColumn.AllowEdit = false;
            this.colProductName.OptionsColumn.ReadOnly = true;
            this.colProductName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colProductName.Visible = true;
            this.colProductName.VisibleIndex = 2;
            this.colProductName.Width = 157;
            // 
            // colBrandName
            // 
            this.colBrandName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBrandName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBrandName.Caption = "";
            this.colBrandName.FieldName = "";
            this.colBrandName.Name = "";
            this.colBrandName.OptionsColumn.AllowEdit = false;
            this.colBrandName.OptionsColumn.ReadOnly = true;
            this.colBrandName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colBrandName.Visible = true;
            this.colBrandName.VisibleIndex = 3;
            this.colBrandName.Width = 80;
            // 
            // colCategoryName
            // 
            this.colCategoryName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCategoryName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCategoryName.Caption = "";
            this.colCategoryName.FieldName = "";
            this.colCategoryName.Name = "";
            this.colCategoryName.OptionsColumn.AllowEdit = false;
            this.colCategoryName.OptionsColumn.ReadOnly = true;
            this.colCategoryName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colCategoryName.Visible = true;
            this.colCategoryName.VisibleIndex = 4;
            this.colCategoryName.Width = 80;
            // 
            // colModelName
            // 
            this.colModelName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModelName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModelName.Caption = "";
            this.colModelName.FieldName = "";
            this.colModelName.Name = "";
            this.colModelName.OptionsColumn.AllowEdit = false;
            this.colModelName.OptionsColumn.ReadOnly = true;
            this.colModelName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colModelName.Visible = true;
            this.colModelName.VisibleIndex = 5;
            this.colModelName.Width = 80;
            // 
            // colSupplierName
            // 
            this.colSupplierName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colSupplierName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSupplierName.Caption = "";
            this.colSupplierName.FieldName = "";
            this.colSupplierName.Name = "";
            this.colSupplierName.OptionsColumn.AllowEdit = false;
            this.colSupplierName.OptionsColumn.ReadOnly = true;
            this.colSupplierName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colSupplierName.Visible = true;
            this.colSupplierName.VisibleIndex = 6;
            this.colSupplierName.Width = 120;
            // 
            // colSpec
            // 
            this.colSpec.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSpec.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSpec.Caption = "";
            this.colSpec.FieldName = "";
            this.colSpec.Name = "";
            this.colSpec.OptionsColumn.AllowEdit = false;
            this.colSpec.OptionsColumn.ReadOnly = true;
            this.colSpec.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colSpec.Visible = true;
            this.colSpec.VisibleIndex = 7;
            this.colSpec.Width = 60;
            // 
            // colPlace
            // 
            this.colPlace.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPlace.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPlace.Caption = "";
            this.colPlace.FieldName = "";
            this.colPlace.Name = "";
            this.colPlace.OptionsColumn.AllowEdit = false;
            this.colPlace.OptionsColumn.ReadOnly = true;
            this.colPlace.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colPlace.Visible = true;
            this.colPlace.VisibleIndex = 8;
            this.colPlace.Width = 60;
            // 
            // colProductUnitName
            // 
            this.colProductUnitName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProductUnitName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProductUnitName.Caption = "";
            this.colProductUnitName.FieldName = "";
            this.colProductUnitName.Name = "";
            this.colProductUnitName.OptionsColumn.AllowEdit = false;
            this.colProductUnitName.OptionsColumn.ReadOnly = true;
            this.colProductUnitName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colProductUnitName.Visible = true;
            this.colProductUnitName.VisibleIndex = 9;
            this.colProductUnitName.Width = 50;
            // 
            // colBarCode
            // 
            this.colBarCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBarCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBarCode.Caption = "";
            this.colBarCode.FieldName = "";
            this.colBarCode.Name = "";
            this.colBarCode.OptionsColumn.AllowEdit = false;
            this.colBarCode.OptionsColumn.ReadOnly = true;
            this.colBarCode.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colBarCode.Visible = true;
            this.colBarCode.VisibleIndex = 10;
            this.colBarCode.Width = 100;
            // 
            // colBuyPrice
            // 
            this.colBuyPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBuyPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBuyPrice.Caption = "";
            this.colBuyPrice.FieldName = "";
            this.colBuyPrice.Name = "";
            this.colBuyPrice.OptionsColumn.AllowEdit = false;
            this.colBuyPrice.OptionsColumn.ReadOnly = true;
            this.colBuyPrice.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colBuyPrice.Visible = true;
            this.colBuyPrice.VisibleIndex = 11;
            this.colBuyPrice.Width = 60;
            // 
            // colRetailPrice
            // 
            this.colRetailPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colRetailPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRetailPrice.Caption = "";
            this.colRetailPrice.FieldName = "";
            this.colRetailPrice.Name = "";
            this.colRetailPrice.OptionsColumn.AllowEdit = false;
            this.colRetailPrice.OptionsColumn.ReadOnly = true;
            this.colRetailPrice.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colRetailPrice.Visible = true;
            this.colRetailPrice.VisibleIndex = 12;
            this.colRetailPrice.Width = 60;
            // 
            // colTradePrice
            // 
            this.colTradePrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colTradePrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTradePrice.Caption = "";
            this.colTradePrice.FieldName = "";
            this.colTradePrice.Name = "";
            this.colTradePrice.OptionsColumn.AllowEdit = false;
            this.colTradePrice.OptionsColumn.ReadOnly = true;
            this.colTradePrice.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colTradePrice.Visible = true;
            this.colTradePrice.VisibleIndex = 13;
            this.colTradePrice.Width = 60;
            // 
            // colWarrantyDays
            // 
            this.colWarrantyDays.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWarrantyDays.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWarrantyDays.Caption = "";
            this.colWarrantyDays.FieldName = "";
            this.colWarrantyDays.Name = "";
            this.colWarrantyDays.OptionsColumn.AllowEdit = false;
            this.colWarrantyDays.OptionsColumn.ReadOnly = true;
            this.colWarrantyDays.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colWarrantyDays.Visible = true;
            this.colWarrantyDays.VisibleIndex = 14;
            this.colWarrantyDays.Width = 80;
            // 
            // colProductId
            // 
            this.colProductId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colProductId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProductId.Caption = "";
            this.colProductId.FieldName = "";
            this.colProductId.Name = "";
            this.colProductId.OptionsColumn.AllowEdit = false;
            this.colProductId.OptionsColumn.ReadOnly = true;
            this.colProductId.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colProductId.Width = 0;
            // 
            // colDisplayOrder
            // 
            this.colDisplayOrder.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDisplayOrder.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDisplayOrder.Caption = "";
            this.colDisplayOrder.FieldName = "";
            this.colDisplayOrder.Name = "";
            this.colDisplayOrder.OptionsColumn.AllowEdit = false;
            this.colDisplayOrder.OptionsColumn.ReadOnly = true;
            this.colDisplayOrder.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colDisplayOrder.Width = 60;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ShippingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("")));
            this.Name = "";
            this.Text = "";
            this.Load += new System.EventHandler(this.ShippingFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
