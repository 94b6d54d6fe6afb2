/*
 * Lets the user pick products from a searchable list and pass them back to the form that opened
 * it. Typing in the query box or changing the category arms a deferred query. The timer then runs
 * Search, which loads AllItems into the upper grid. Select and Select All copy products from
 * AllItems into SelectItems, repeating them by the chosen quantity and checking a per-order cap
 * first. LoadData then rebinds the lower grid. OK raises DataChanged with SelectItems, clears the
 * list and closes the form.
 */
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZalbeRio.DevControlEx;
using DevExpress.XtraBars;

namespace RaldeRel
{
    /// <summary>
    /// 选择商品产品帮助窗体
    /// </summary>
    public partial class ProductSelectHelperFrm : BaseOrderFrm
    {
        /// <summary>
        /// Raised only through OnChanged, which the OK handler calls with the selected products.
        /// </summary>
        public event OrderDetailsEditEventHandler DataChanged;  //页面“保存”后，返回结果到被调用的页面

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="addedRows">订单中已有的明细行数</param>
        public ProductSelectHelperFrm(int addedRows)
        {
            InitializeComponent();
            // AddedRows counts the rows already in the order and is part of CanAddCount, so the
            // cap holds even before anything is selected here.
            AddedRows = addedRows;
            // SelectItems starts empty, so the select and remove handlers can add to it or filter
            // it without a null check.
            SelectItems = new List<VProduct>();
        }

        /// <summary>
        /// Module id passed to InitGridView for both grids and used by the table view.
        /// </summary>
        protected override string CurrentModuleId
        {
            get
            {
                return ModuleID.ProductFullHelper;
            }
        }

        /// <summary>
        /// Can hold the same product several times when the quantity is above 1; removing by
        /// ProductId drops every copy.
        /// </summary>
        List<VProduct> SelectItems;
        /// <summary>
        /// Holds the result of the last Search. It stays unassigned until Search first runs from
        /// LoadDefaultData.
        /// </summary>
        List<VProduct> AllItems;

        /// <summary>
        /// Set by the text-change handlers and cleared by the timer after it searches, so each
        /// pause in input triggers one query.
        /// </summary>
        bool QueryFlag;//查询标志，不直接查询而是使用定时器
        /// <summary>
        /// Moved forward on every change, so the search waits until input has been idle past this
        /// moment.
        /// </summary>
        DateTime LastQueryDt;//计划查询时间，超过该时间没有再按键就进行查询


        /// <summary>
        /// 窗体打开时
        /// </summary>
        private void ProductSelectHelperFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "产品选择", null); //设置窗体标题和Logo
            InitGridView(this.dgvAll, this.CurrentModuleId);
            InitGridView(this.dgvSelected, this.CurrentModuleId); //初始化明细表
            txtQuery.Focus();
        }

        /// <summary>
        /// 选择
        /// </summary>
        private void tbtnSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            //选择的产品
            var ids = dgvAll.GetIntSelectRowsList("ProductId");
            // The cap is checked against the rows that will actually be added. For example, 3
            // selected rows with quantity 2 need room for 6.
            if (!IsMaxProductCount(ids.Count() * txtQuantity.EditValue.ToInt(1))) { return; }

            // Keeps the order of AllItems rather than the order of the selection.
            var items = AllItems.Where(p => ids.Contains(p.ProductId)).ToList();

            //数量
            var qty = txtQuantity.EditValue.ToInt(1);
            // Appends the whole batch qty times. Products A and B with quantity 3 give A, B, A, B,
            // A, B.
            for (int i = 1; i <= qty; i++)
            {
                SelectItems.AddRange(items);
            }
            // Rebinding refreshes the lower grid and its caption, which shows the selected count
            // and the remaining room.
            LoadData();
        }

        /// <summary>
        /// 移除
        /// </summary>
        private void tbtnRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            var ids = dgvSelected.GetIntSelectRowsList("ProductId");
            // Removes every entry whose ProductId matches a selected row, so a product added with
            // quantity 3 goes away entirely.
            SelectItems = SelectItems.Where(p => !ids.Contains(p.ProductId)).ToList();
            LoadData();
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void tbtnSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Checks the row count the upper grid shows against the cap before adding everything.
            if (!IsMaxProductCount(dgvAll.RowCount)) { return; }
            // Adds each product from the last search once; the quantity box is not applied here.
            SelectItems.AddRange(AllItems);
            LoadData();
        }
        /// <summary>
        /// 全部移除
        /// </summary>
        private void tbtnRemoveAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectItems.Clear();
            LoadData();
        }
        /// <summary>
        /// 所有产品表格选择行双击产品表格行输入
        /// </summary>
        private void gcAll_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the Select handler, which does not read its sender or arguments.
            tbtnSelect_ItemClick(null, null);
        }
        /// <summary>
        /// 明细表格选择行双击移除产品
        /// </summary>
        private void gcSelected_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the Remove handler in the same way.
            tbtnRemove_ItemClick(null, null);
        }

        /// <summary>
        /// 文本查询条件改变时
        /// </summary>
        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
            //查询
            QueryFlag = true;
            // Each keystroke pushes the deadline 600 ms ahead, so the query runs only after typing
            // pauses.
            LastQueryDt = DateTime.Now.AddMilliseconds(600);
        }

        /// <summary>
        /// 类别查询条件改变时
        /// </summary>
        private void cboCategory_TextChanged(object sender, EventArgs e)
        {
            //查询
            QueryFlag = true;
            // Category changes use a shorter 400 ms delay.
            LastQueryDt = DateTime.Now.AddMilliseconds(400);
        }

        /// <summary>
        /// 按查询条件查询
        /// </summary>
        private void Search()
        {
            var text = this.txtQuery.Text.Trim();
            // The category id is read from the combo's Tag, with 0 when it has no usable value;
            // btnQueryAll clears Tag to null.
            var categoryId = this.cboCategory.Tag.ToInt(0);

            // Replaces AllItems only. Entries already in SelectItems stay, since they live in a
            // separate list.
            AllItems = ProductManager.GetHelperDataList(categoryId, text);
            this.gcAll.DataSource = AllItems;
            this.gpAll.Text = string.Format(GetString(66520), dgvAll.RowCount);

            // Returns focus to the query box so typing can continue after results load.
            this.txtQuery.Select();
            this.txtQuery.Focus();
        }

        /// <summary>
        /// 查询定时器
        /// </summary>
        private void tmrQuery_Tick(object sender, EventArgs e)
        {
            // Becomes zero or negative once the deadline has passed. With a 600 ms deadline set at
            // t=0, a tick at t=500 sees +100 and waits; a tick at t=700 sees -100 and searches.
            var d = LastQueryDt.Subtract(DateTime.Now);
            var ts = d.TotalMilliseconds;
            if (ts <= 0d)
            {
                if (QueryFlag)
                {
                    Search();

                    // Cleared after the search so later ticks do nothing until another change arms
                    // the flag again.
                    QueryFlag = false;
                }
            }

        }

        /// <summary>
        /// 刷新
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            // The grid layouts are rebuilt only when the table view reports a change.
            if (e.Changed)
            {
                InitGridView(this.dgvAll, this.CurrentModuleId);

                InitGridView(this.dgvSelected, this.CurrentModuleId); //初始化明细表
            }

        }

        /// <summary>
        /// 返回到被调用的窗体
        /// </summary>
        /// <param name="e"></param>
        public void OnChanged(OrderDataEventArgs e)
        {
            // Does nothing when no handler is attached.
            if (this.DataChanged != null)
            {
                this.DataChanged(e);
            }
        }

        /// <summary>
        /// 读取默认数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            //初始化查询信息
            DataControlHelper.SetDataTree(this.cboCategory, ModuleID.ProductCategoryHelper, ComboboxEditStyle.SelectOnly, false, DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, false);

            // The quantity starts at 1; the spin editor limits it to 1 through 99.
            this.txtQuantity.EditValue = 1;

            // The first search runs with whatever the query box and category hold at this point.
            Search();

        }

        /// <summary>
        /// 加载数据到窗体
        /// </summary>
        protected override void LoadData()
        {
            //明细表格数据
            this.gcSelected.DataSource = null;//为了解决排序问题导致的数据错乱，要先设置为null
            // Sorting by ProductId descending keeps copies of the same product next to each other.
            var model = SelectItems.OrderByDescending(e => e.ProductId).ToList();
            this.gcSelected.DataSource = model;

            // The caption shows the selected row count and the value of CanAddCount.
            this.gpSelected.Text = string.Format(GetString(66474), dgvSelected.RowCount, CanAddCount);

            this.txtQuery.Select();
            this.txtQuery.Focus();
        }

        /// <summary>
        /// 判断是否已达到产品数上限
        /// </summary>
        private bool IsMaxProductCount(int addRows)
        {
            // Rejects the request when no room is left, even for zero rows. For example, a maximum
            // of 50 with 40 rows in the order and 8 selected leaves 2: adding 3 is refused and
            // adding 2 is allowed.
            if (CanAddCount <= 0 || addRows > CanAddCount)
            {
                BaseFrm.MsgBox(string.Format(GetString(66542), CanAddCount));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 还能添加的产品数量
        /// </summary>
        private int CanAddCount
        {
            get
            {
                // Reads the lower grid's row count, so it reflects SelectItems only after LoadData
                // has rebound the grid. It goes negative once the order exceeds the maximum.
                return ProductItem.OrderMaxProductCount - (dgvSelected.RowCount + AddedRows);
            }
        }

        /// <summary>
        /// 添加的行
        /// </summary>
        int AddedRows;

        /// <summary>
        /// 查看表格
        /// </summary>
        private void tbtnTable_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the table view for this module and passes RefreshGrid as the callback.
            ShowToTable(CurrentModuleItem, RefreshGrid);
        }

        /// <summary>
        /// 选择产品明细按钮
        /// </summary>
        private void tbtnOK_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null list and an empty list both show the same message and stop here.
            if (SelectItems == null)
            {
                BaseFrm.MsgBox(GetString(67494), ZalbeRio.Common.MsgType.Ask);
                return;
            }

            if (SelectItems.Count <= 0)
            {
                BaseFrm.MsgBox(GetString(67494), ZalbeRio.Common.MsgType.Ask);
                return;
            }

            //向父窗体返回选定的产品
            var e2 = new OrderDataEventArgs(true, SelectItems);
            // The event is raised before SelectItems is cleared, so handlers see the full
            // selection.
            OnChanged(e2);
            //清空已选产品
            SelectItems.Clear();
            // Rebinding after the clear leaves the lower grid empty before the form closes.
            LoadData();

            //关闭
            this.Close();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void tbtnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            //关闭
            this.Close();
        }
        /// <summary>
        /// 搜索产品按钮
        /// </summary>
        private void btnQueryAll_Click(object sender, EventArgs e)
        {
            // Both filters are reset before searching so the list returns to its unfiltered state.
            this.txtQuery.Text = string.Empty;
            this.cboCategory.Tag = null;
            this.cboCategory.Text = string.Empty;
            Search();
        }

        /// <summary>
        /// 打开新建产品窗体
        /// </summary>
        private void tbtnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ShowDialog blocks until the edit form closes; the search afterwards reloads the list
            // so a newly saved product can show up.
            new ProductEditFrm(0).ShowDialog();
            Search();
        }

        /// <summary>
        /// 读取字符串资源
        /// </summary>
        private static string GetString(int id)
        {
            // Looks up an id in StringTable and casts the result to string; the designer code uses
            // it for names, captions and resource keys.
            return (string)StringTable.Get(id);
        }

        /// <summary>
        /// 释放占用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that holds the bar manager and the timer, then lets the base
            // form dispose the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码


        /// <summary>
        /// Builds the layout. The split container puts the query panel, product grid and toolbar in
        /// the upper panel and the selected-products grid in the lower one. It also wires every
        /// handler above and enables the query timer without setting an interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ProductSelectHelperFrm));
            global::DevExpress.Utils.SuperToolTip superToolTip1 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.SuperToolTip superToolTip2 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem1 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip3 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.SuperToolTip superToolTip4 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.SuperToolTip superToolTip5 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.SuperToolTip superToolTip6 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.SuperToolTip superToolTip7 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new global::DevExpress.Utils.ToolTipTitleItem();
            this.spcMain = new global::DevExpress.XtraEditors.SplitContainerControl();
            this.gpAll = new global::DevExpress.XtraEditors.GroupControl();
            this.gcAll = new global::DevExpress.XtraGrid.GridControl();
            this.dgvAll = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlQuery = new global::DevExpress.XtraEditors.PanelControl();
            this.txtQuery = new global::DevExpress.XtraEditors.TextEdit();
            this.barManager1 = new global::DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new global::DevExpress.XtraBars.Bar();
            this.tbtnNew = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnTable = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.lblQuantity = new global::DevExpress.XtraBars.BarStaticItem();
            this.txtQuantity = new global::DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tbtnSelect = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnRemove = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnSelectAll = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnRemoveAll = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnOK = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnClose = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.pnlMain = new global::DevExpress.XtraEditors.PanelControl();
            this.tbtnQuery = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.repositoryItemComboBox1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnQueryAll = new global::DevExpress.XtraEditors.SimpleButton();
            this.cboCategory = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCategory = new global::DevExpress.XtraEditors.LabelControl();
            this.lblProduct = new global::DevExpress.XtraEditors.LabelControl();
            this.gpSelected = new global::DevExpress.XtraEditors.GroupControl();
            this.gcSelected = new global::DevExpress.XtraGrid.GridControl();
            this.dgvSelected = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.tmrQuery = new global::System.Windows.Forms.Timer(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.spcMain)).BeginInit();
            this.spcMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gpAll)).BeginInit();
            this.gpAll.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcAll)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvAll)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlQuery)).BeginInit();
            this.pnlQuery.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuery.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboCategory.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gpSelected)).BeginInit();
            this.gpSelected.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcSelected)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // spcMain
            // 
            this.spcMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.spcMain.FixedPanel = global::DevExpress.XtraEditors.SplitFixedPanel.None;
            this.spcMain.Horizontal = false;
            this.spcMain.Location = new global::System.Drawing.Point(0, 0);
            this.spcMain.Name = GetString(18420);
            this.spcMain.Panel1.Controls.Add(this.gpAll);
            this.spcMain.Panel1.Controls.Add(this.pnlQuery);
            this.spcMain.Panel1.Controls.Add(this.pnlMain);
            this.spcMain.Panel1.Text = GetString(18438);
            this.spcMain.Panel2.Controls.Add(this.gpSelected);
            this.spcMain.Panel2.Text = GetString(18454);
            this.spcMain.Size = new global::System.Drawing.Size(764, 553);
            this.spcMain.SplitterPosition = 350;
            this.spcMain.TabIndex = 0;
            this.spcMain.Text = GetString(18470);
            // 
            // gpAll
            // 
            this.gpAll.Controls.Add(this.gcAll);
            this.gpAll.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gpAll.Location = new global::System.Drawing.Point(0, 40);
            this.gpAll.Name = GetString(66636);
            this.gpAll.Size = new global::System.Drawing.Size(764, 265);
            this.gpAll.TabIndex = 7;
            this.gpAll.Text = GetString(4110);
            // 
            // gcAll
            // 
            this.gcAll.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.gcAll.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gcAll.Location = new global::System.Drawing.Point(2, 21);
            this.gcAll.MainView = this.dgvAll;
            this.gcAll.Name = GetString(48210);
            this.gcAll.Size = new global::System.Drawing.Size(760, 242);
            this.gcAll.TabIndex = 5;
            this.gcAll.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvAll,
            this.gridView2});
            this.gcAll.DoubleClick += new global::System.EventHandler(this.gcAll_DoubleClick);
            // 
            // dgvAll
            // 
            this.dgvAll.GridControl = this.gcAll;
            this.dgvAll.Name = GetString(66650);
            this.dgvAll.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcAll;
            this.gridView2.Name = GetString(66666);
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.txtQuery);
            this.pnlQuery.Controls.Add(this.btnQueryAll);
            this.pnlQuery.Controls.Add(this.cboCategory);
            this.pnlQuery.Controls.Add(this.lblCategory);
            this.pnlQuery.Controls.Add(this.lblProduct);
            this.pnlQuery.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new global::System.Drawing.Point(0, 0);
            this.pnlQuery.Name = GetString(19562);
            this.pnlQuery.Size = new global::System.Drawing.Size(764, 40);
            this.pnlQuery.TabIndex = 6;
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new global::System.Drawing.Point(75, 10);
            this.txtQuery.MenuManager = this.barManager1;
            this.txtQuery.Name = GetString(66870);
            this.txtQuery.Size = new global::System.Drawing.Size(180, 20);
            this.txtQuery.TabIndex = 3;
            this.txtQuery.TextChanged += new global::System.EventHandler(this.txtQuery_TextChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new global::DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this.pnlMain;
            this.barManager1.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
            this.tbtnTable,
            this.tbtnSelect,
            this.tbtnRemove,
            this.tbtnSelectAll,
            this.tbtnRemoveAll,
            this.tbtnOK,
            this.tbtnClose,
            this.lblQuantity,
            this.txtQuantity,
            this.tbtnQuery,
            this.tbtnNew});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 17;
            this.barManager1.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemSpinEdit1});
            // 
            // bar2
            // 
            this.bar2.BarName = GetString(18626);
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.tbtnNew, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.tbtnTable),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.lblQuantity, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.txtQuantity),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.tbtnSelect, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.tbtnRemove),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.tbtnSelectAll),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.tbtnRemoveAll),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.tbtnOK, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.tbtnClose)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = GetString(18626);
            // 
            // tbtnNew
            // 
            this.tbtnNew.Caption = GetString(25908);
            this.tbtnNew.Id = 16;
            this.tbtnNew.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject(GetString(67548))));
            this.tbtnNew.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject(GetString(67604))));
            this.tbtnNew.Name = GetString(67670);
            this.tbtnNew.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.tbtnNew_ItemClick);
            // 
            // tbtnTable
            // 
            this.tbtnTable.Caption = GetString(51212);
            this.tbtnTable.Id = 0;
            this.tbtnTable.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject(GetString(67688))));
            this.tbtnTable.Name = GetString(67758);
            toolTipTitleItem1.Appearance.Image = ((global::System.Drawing.Image)(resources.GetObject(GetString(67780))));
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.Image = ((global::System.Drawing.Image)(resources.GetObject(GetString(67812))));
            toolTipTitleItem1.Text = GetString(67862);
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.tbtnTable.SuperTip = superToolTip1;
            this.tbtnTable.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.tbtnTable_ItemClick);
            // 
            // lblQuantity
            // 
            this.lblQuantity.Caption = GetString(65166);
            this.lblQuantity.Id = 11;
            this.lblQuantity.Name = GetString(65140);
            this.lblQuantity.TextAlignment = global::System.Drawing.StringAlignment.Near;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Caption = GetString(67878);
            this.txtQuantity.Edit = this.repositoryItemSpinEdit1;
            this.txtQuantity.Id = 13;
            this.txtQuantity.Name = GetString(65212);
            toolTipTitleItem2.Appearance.Image = ((global::System.Drawing.Image)(resources.GetObject(GetString(67894))));
            toolTipTitleItem2.Appearance.Options.UseImage = true;
            toolTipTitleItem2.Image = ((global::System.Drawing.Image)(resources.GetObject(GetString(67928))));
            toolTipTitleItem2.Text = GetString(67978);
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = GetString(67994);
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem1);
            this.txtQuantity.SuperTip = superToolTip2;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit1.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.MaxLength = 3;
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = GetString(48412);
            // 
            // tbtnSelect
            // 
            this.tbtnSelect.Caption = GetString(49244);
            this.tbtnSelect.Id = 5;
            this.tbtnSelect.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject(GetString(68134))));
            this.tbtnSelect.Name = GetString(68206);
            toolTipTitleItem3.Text = GetString(68230);
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.tbtnSelect.SuperTip = superToolTip3;
            this.tbtnSelect.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.tbtnSelect_ItemClick);
            // 
            // tbtnRemove
            // 
            this.tbtnRemove.Caption = GetString(68246);
            this.tbtnRemove.Id = 6;
            this.tbtnRemove.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject(GetString(68254))));
            this.tbtnRemove.Name = GetString(68326);
            toolTipTitleItem4.Text = GetString(68350);
            superToolTip4.Items.Add(toolTipTitleItem4);
            this.tbtnRemove.SuperTip = superToolTip4;
            this.tbtnRemove.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.tbtnRemove_ItemClick);
            // 
            // tbtnSelectAll
            // 
            this.tbtnSelectAll.Caption = GetString(42036);
            this.tbtnSelectAll.Id = 7;
            this.tbtnSelectAll.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject(GetString(68368))));
            this.tbtnSelectAll.Name = GetString(68446);
            toolTipTitleItem5.Text = GetString(68476);
            superToolTip5.Items.Add(toolTipTitleItem5);
            this.tbtnSelectAll.SuperTip = superToolTip5;
            this.tbtnSelectAll.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.tbtnSelectAll_ItemClick);
            // 
            // tbtnRemoveAll
            // 
            this.tbtnRemoveAll.Caption = GetString(68492);
            this.tbtnRemoveAll.Id = 8;
            this.tbtnRemoveAll.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject(GetString(68500))));
            this.tbtnRemoveAll.Name = GetString(68578);
            toolTipTitleItem6.Text = GetString(68608);
            superToolTip6.Items.Add(toolTipTitleItem6);
            this.tbtnRemoveAll.SuperTip = superToolTip6;
            this.tbtnRemoveAll.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.tbtnRemoveAll_ItemClick);
            // 
            // tbtnOK
            // 
            this.tbtnOK.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.tbtnOK.Caption = GetString(67112);
            this.tbtnOK.Id = 9;
            this.tbtnOK.ImageOptions.LargeImage = ResImage.Yes;
            this.tbtnOK.Name = GetString(68630);
            toolTipTitleItem7.Text = GetString(68646);
            superToolTip7.Items.Add(toolTipTitleItem7);
            this.tbtnOK.SuperTip = superToolTip7;
            this.tbtnOK.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.tbtnOK_ItemClick);
            // 
            // tbtnClose
            // 
            this.tbtnClose.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.tbtnClose.Caption = GetString(62920);
            this.tbtnClose.Id = 10;
            this.tbtnClose.ImageOptions.LargeImage = ResImage.Close;
            this.tbtnClose.Name = GetString(19460);
            this.tbtnClose.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.tbtnClose_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(2, 2);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new global::System.Drawing.Size(760, 44);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(2, 43);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new global::System.Drawing.Size(760, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(2, 46);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 0);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(762, 46);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.barDockControlLeft);
            this.pnlMain.Controls.Add(this.barDockControlRight);
            this.pnlMain.Controls.Add(this.barDockControlBottom);
            this.pnlMain.Controls.Add(this.barDockControlTop);
            this.pnlMain.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.pnlMain.Location = new global::System.Drawing.Point(0, 305);
            this.pnlMain.Name = GetString(20366);
            this.pnlMain.Size = new global::System.Drawing.Size(764, 45);
            this.pnlMain.TabIndex = 2;
            // 
            // tbtnQuery
            // 
            this.tbtnQuery.Id = 15;
            this.tbtnQuery.Name = GetString(68668);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = GetString(66740);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = GetString(66790);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = GetString(68690);
            // 
            // btnQueryAll
            // 
            this.btnQueryAll.Image = ResImage.search;
            this.btnQueryAll.ImageIndex = 0;
            this.btnQueryAll.Location = new global::System.Drawing.Point(480, 9);
            this.btnQueryAll.Name = GetString(66890);
            this.btnQueryAll.Size = new global::System.Drawing.Size(80, 23);
            this.btnQueryAll.TabIndex = 2;
            this.btnQueryAll.Text = GetString(66916);
            this.btnQueryAll.Click += new global::System.EventHandler(this.btnQueryAll_Click);
            // 
            // cboCategory
            // 
            this.cboCategory.Location = new global::System.Drawing.Point(330, 10);
            this.cboCategory.MenuManager = this.barManager1;
            this.cboCategory.Name = GetString(4648);
            this.cboCategory.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCategory.Properties.DropDownRows = 10;
            this.cboCategory.Size = new global::System.Drawing.Size(120, 20);
            this.cboCategory.TabIndex = 1;
            this.cboCategory.TextChanged += new global::System.EventHandler(this.cboCategory_TextChanged);
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new global::System.Drawing.Point(270, 13);
            this.lblCategory.Name = GetString(18000);
            this.lblCategory.Size = new global::System.Drawing.Size(48, 14);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = GetString(68740);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new global::System.Drawing.Point(15, 13);
            this.lblProduct.Name = GetString(62896);
            this.lblProduct.Size = new global::System.Drawing.Size(48, 14);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Text = GetString(66950);
            // 
            // gpSelected
            // 
            this.gpSelected.Controls.Add(this.gcSelected);
            this.gpSelected.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gpSelected.Location = new global::System.Drawing.Point(0, 0);
            this.gpSelected.Name = GetString(66962);
            this.gpSelected.Size = new global::System.Drawing.Size(764, 198);
            this.gpSelected.TabIndex = 6;
            this.gpSelected.Text = GetString(66986);
            // 
            // gcSelected
            // 
            this.gcSelected.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.gcSelected.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gcSelected.Location = new global::System.Drawing.Point(2, 21);
            this.gcSelected.MainView = this.dgvSelected;
            this.gcSelected.Name = GetString(67000);
            this.gcSelected.Size = new global::System.Drawing.Size(760, 175);
            this.gcSelected.TabIndex = 5;
            this.gcSelected.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvSelected});
            this.gcSelected.DoubleClick += new global::System.EventHandler(this.gcSelected_DoubleClick);
            // 
            // dgvSelected
            // 
            this.dgvSelected.GridControl = this.gcSelected;
            this.dgvSelected.Name = GetString(67024);
            this.dgvSelected.OptionsView.ShowGroupPanel = false;
            // 
            // tmrQuery
            // 
            this.tmrQuery.Enabled = true;
            this.tmrQuery.Tick += new global::System.EventHandler(this.tmrQuery_Tick);
            // 
            // ProductSelectHelperFrm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(764, 553);
            this.Controls.Add(this.spcMain);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject(GetString(14792))));
            this.Name = GetString(68752);
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品选择";
            this.Load += new global::System.EventHandler(this.ProductSelectHelperFrm_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.spcMain)).EndInit();
            this.spcMain.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gpAll)).EndInit();
            this.gpAll.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gcAll)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvAll)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuery.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboCategory.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gpSelected)).EndInit();
            this.gpSelected.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gcSelected)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvSelected)).EndInit();
            this.ResumeLayout(false);
        }

        private global::System.ComponentModel.IContainer components;
        private global::DevExpress.XtraEditors.SplitContainerControl spcMain;
        private global::DevExpress.XtraEditors.PanelControl pnlMain;
        private global::DevExpress.XtraEditors.GroupControl gpSelected;
        private global::DevExpress.XtraGrid.GridControl gcSelected;
        private global::DevExpress.XtraGrid.Views.Grid.GridView dgvSelected;
        /// <summary>
        /// Drives the deferred search by polling QueryFlag and LastQueryDt on each tick.
        /// </summary>
        private global::System.Windows.Forms.Timer tmrQuery;
        private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private global::DevExpress.XtraBars.BarDockControl barDockControlRight;
        private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
        private global::DevExpress.XtraBars.BarManager barManager1;
        private global::DevExpress.XtraBars.Bar bar2;
        private global::DevExpress.XtraBars.BarLargeButtonItem tbtnTable;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private global::DevExpress.XtraBars.BarLargeButtonItem tbtnSelect;
        private global::DevExpress.XtraBars.BarLargeButtonItem tbtnRemove;
        private global::DevExpress.XtraBars.BarLargeButtonItem tbtnSelectAll;
        private global::DevExpress.XtraBars.BarLargeButtonItem tbtnRemoveAll;
        private global::DevExpress.XtraBars.BarLargeButtonItem tbtnOK;
        private global::DevExpress.XtraBars.BarLargeButtonItem tbtnClose;
        private global::DevExpress.XtraBars.BarStaticItem lblQuantity;
        private global::DevExpress.XtraBars.BarEditItem txtQuantity;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private global::DevExpress.XtraBars.BarLargeButtonItem tbtnQuery;
        private global::DevExpress.XtraEditors.GroupControl gpAll;
        private global::DevExpress.XtraGrid.GridControl gcAll;
        private global::DevExpress.XtraGrid.Views.Grid.GridView dgvAll;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private global::DevExpress.XtraEditors.PanelControl pnlQuery;
        private global::DevExpress.XtraEditors.SimpleButton btnQueryAll;
        private global::DevExpress.XtraEditors.ComboBoxEdit cboCategory;
        private global::DevExpress.XtraEditors.LabelControl lblCategory;
        private global::DevExpress.XtraEditors.LabelControl lblProduct;
        private global::DevExpress.XtraBars.BarLargeButtonItem tbtnNew;
        private global::DevExpress.XtraEditors.TextEdit txtQuery;
        #endregion
    }
}
