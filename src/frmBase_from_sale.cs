/*
 * Lets the user pick a product for a sale order from a grid, filtered by a category tree on the
 * left and a search box above the grid. Tree clicks, query-form results and the debounced search
 * box all reload the grid through LoadData, which calls GetQueryList to combine the box text with
 * the filter kept in WItem. Double-clicking a row builds a SaleProduct from that row and opens an
 * editor dialog. When the editor raises its event, AddRow passes the product on to DataChanged
 * subscribers. Delete, import, print and query first check the module's authority through the base
 * class.
 */
namespace RaldeRel
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using ZalbeRio.BLL;
    using ZalbeRio.Common;
    using ZalbeRio.Data;
    using ZalbeRio.DevControlEx;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Product picker built on the base tree-and-grid form, using the product module's id, key
    /// column and report settings.
    /// </summary>
    public class SaleOrderSelectSingleHelperFrm : BaseLeftTreeListFrm
    {
        private IContainer components = null;
        private GridControl gc;
        private GridView dgv;
        private Bar bar1;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private Bar bar3;
        private TreeView tvw;
        private BarDockControl barDockControlTop;
        private XtraTabControl tcMain;
        private BarDockControl barDockControlLeft;
        private XtraTabPage tpCategory;
        private SimpleButton btnAddProduct;
        private LabelControl lblDt;
        private TextEdit txtSearch;
        private SimpleButton btnClose;
        private PanelControl pnlQuery;
        private LabelControl lblTotalCount;
        private BarManager bmMain;
        private Timer tmrQuery;
        private DropDownButton btnQuickQuery;
        private SplitContainerControl spcMain;
        private BarStaticItem tsInfo;
        private BarStaticItem tsTip;
        /// <summary>
        /// Current filter. Null means no category filter, so GetQueryList sends an empty category
        /// list and only the box text.
        /// </summary>
        private WProduct WItem;
        /// <summary>
        /// Together with LastQueryDt, this delays the search. Each keystroke sets the flag and
        /// moves the deadline 600 ms ahead. A quick "abc" therefore gives one reload, about 600 ms
        /// after the last key.
        /// </summary>
        private bool QueryFlag;
        private DateTime LastQueryDt;

        /// <summary>
        /// Raised through OnChanged, once for each product confirmed in the add dialog.
        /// </summary>
        public event OrderDetailsEditEventHandler DataChanged;

        public SaleOrderSelectSingleHelperFrm()
        {
            InitializeComponent();
        }

        public SaleOrderSelectSingleHelperFrm(Form owner)
            : this()
        {
            // Setting Owner ties this window to the calling form.
            Owner = owner;
        }

        protected override string CurrentModuleId
        {
            get
            {
                return ModuleID.Product;
            }
        }

        protected override string PrimaryKeyName
        {
            get
            {
                return "ProductId";
            }
        }

        protected override int PrimaryKeyValue
        {
            get
            {
                // Reads ProductId from the grid's focused row, passing 0 as the second argument.
                return this.dgv.GetIntValue(this.PrimaryKeyName, 0);
            }
        }

        private void SaleOrderSelectSingleHelperFrm_Load(object sender, EventArgs e)
        {
            // Loads the form info, navigation items and toolbar for the product module, then
            // builds the grid columns for it.
            base.SetFromInfo(this, this.CurrentModuleItem, null);
            BarHelper.LoadNavItems(this.bmMain, this, this.CurrentModuleId);
            BarHelper.LoadBarItem(this.bar1, this.bmMain, this.CurrentModuleId, BarType.Top);
            this.InitGridView(this.dgv, this.CurrentModuleId, true, true);
        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In trial mode this only shows a message and deletes nothing.
            if (RegHelper.IsTrial)
            {
                MsgBox("没有选择任何行。");
            }
            else if (base.IsAuthority(this.CurrentModuleId, ActionType.Delete, true))
            {
                // DeleteRows receives ProductManager.Delete to remove the rows and LoadData to
                // refill the grid afterwards.
                this.DeleteRows(this.dgv, this.CurrentModuleId, this.PrimaryKeyName, "确定删除选中的行记录吗？", new DeleteRowsEventHandler(ProductManager.Delete), new LoadEventHandler(this.LoadData), DeleteType.SelectedRows);
            }
        }

        protected override void Import_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (base.IsAuthority(this.CurrentModuleId, ActionType.Import, true))
            {
                new ExcelDataImportFrm(ModuleID.Product).ShowDialog();
            }
        }

        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXls(this.dgv);
        }

        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXlsx(this.dgv);
        }

        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportPDF(this.dgv);
        }

        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (base.IsAuthority(this.CurrentModuleId, ActionType.Print, true))
            {
                // Passes true here and false in Print_ItemClick; both pass the same data loader
                // and the grid's current row count.
                base.Print(this.CurrentModuleId, new LoadRptDataEventHandler(this.LoadRptData), true, this.dgv.RowCount, -1);
            }
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (base.IsAuthority(this.CurrentModuleId, ActionType.Print, true))
            {
                base.Print(this.CurrentModuleId, new LoadRptDataEventHandler(this.LoadRptData), false, this.dgv.RowCount, -1);
            }
        }

        protected override void Query_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (base.IsAuthority(this.CurrentModuleId, ActionType.Query, true))
            {
                ProductQueryFrm frm = new ProductQueryFrm();
                // Each result from the query form goes to LoadSearchData, which replaces WItem and
                // reloads the grid.
                frm.DataChanged += new DataChangedEventHandler(this.LoadSearchData);
                frm.Show(this);
            }
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            int productId = this.dgv.GetIntValue("ProductId", 0);
            if (!StrExt.HasValue(productId))
            {
                MsgBox("没有选择任何行");
            }
            else
            {
                // This is the list LoadData put in the grid. A null or empty list ends the action
                // with a message.
                List<VProduct> dataSource = this.dgv.DataSource as List<VProduct>;
                if ((dataSource == null) || (dataSource.Count <= 0))
                {
                    MsgBox("没有数据");
                }
                else
                {
                    // Finds the row object by ProductId rather than by row position, so the view's
                    // sort order does not change which product is picked.
                    VProduct p = dataSource.Where<VProduct>(delegate (VProduct x) {
                        return x.ProductId == productId;
                    }).FirstOrDefault<VProduct>();
                    if (p == null)
                    {
                        MsgBox("没有选择任何行");
                    }
                    else
                    {
                        SaleProduct product2 = new SaleProduct();
                        product2.ProductId = p.ProductId;
                        product2.ProductCode = p.ProductCode;
                        product2.ProductName = p.ProductName;
                        // The price is taken from the row's BuyPrice.
                        product2.Price = p.BuyPrice;
                        // The new line starts at quantity 1, with empty batch and barcode fields
                        // and the current time as its sale date.
                        product2.Quantity = 1;
                        product2.BatchNo = "";
                        product2.BarCodeFix = "";
                        product2.BarCode = "";
                        product2.SaleDt = DateTime.Now;
                        SaleProduct saleProduct = product2;
                        AddSaleOrderProductFrm frm = new AddSaleOrderProductFrm(saleProduct);
                        // Whatever the editor reports goes through AddRow to this form's
                        // DataChanged subscribers.
                        frm.DataChanged += new OrderDetailsEditEventHandler(this.AddRow);
                        frm.ShowDialog(this);
                    }
                }
            }
        }

        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            this.SetColumnWidth(this.CurrentModuleId, this.tsInfo, e);
        }

        protected override void RefreshGrid(DataEventArgs e)
        {
            // Columns are rebuilt only when the event reports a change.
            if (e.Changed)
            {
                this.InitGridView(this.dgv, this.CurrentModuleId, true, true);
            }
        }

        private void AddRow(OrderDataEventArgs e)
        {
            // Builds fresh arguments carrying only the SaleProduct, with Changed set to true.
            OrderDataEventArgs args = new OrderDataEventArgs();
            args.SaleProduct = e.SaleProduct;
            args.Changed = true;
            this.OnChanged(args);
        }

        protected override void tab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            this.LoadDefaultData();
        }

        protected override void tvwLeft_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.tvw.SelectedNode = e.Node;
            // A click on the root clears the filter and loads every product.
            if (e.Node.Parent == null)
            {
                this.WItem = null;
                this.LoadData();
            }
            else
            {
                // Any other node gives a WItem that holds only category ids. Its Search stays
                // unset, so the text box alone supplies the search.
                List<int> categoryId = e.Node.GetChildNodeNameList(true, null);
                DataEventArgs args = new DataEventArgs();
                args.Changed = true;
                WProduct item = new WProduct();
                item.CategoryId = categoryId;
                args.Item = item;
                this.LoadSearchData(args);
            }
        }

        public void OnChanged(OrderDataEventArgs e)
        {
            // With no subscribers, a confirmed product is dropped.
            if (this.DataChanged != null)
            {
                this.DataChanged(e);
            }
        }

        protected override void LoadData()
        {
            List<VProduct> queryList = this.GetQueryList();
            this.gc.DataSource = queryList;
            // The status bar shows the number of rows loaded.
            this.tsInfo.SetText(queryList.Count);
        }

        protected override void LoadDefaultData()
        {
            // Rebuilds the category tree from its XML file. This runs whenever the tab page
            // changes.
            LoadDataHelper.LoadTreeData(this.tcMain, this.tvw, CtrlHelper.IcoImages, false, "ProductCategory.xml", "0");
        }

        protected override void Edit(int primaryKeyValue = 0)
        {
            ProductEditFrm frm = new ProductEditFrm(primaryKeyValue);
            frm.DataChanged += new DataChangedEventHandler(this.RefreshData);
            frm.Show(this);
        }

        private List<VProduct> GetQueryList()
        {
            List<int> categoryId = new List<int>();
            // The box text wins. WItem.Search is used only when the box is blank after trimming.
            // For example, box "pen" with WItem.Search "ink" searches "pen"; a blank box searches
            // "ink".
            string search = this.txtSearch.Text.Trim();
            if (this.WItem != null)
            {
                categoryId = this.WItem.CategoryId;
                if (!search.HasValue()) search = this.WItem.Search;
            }
            return ProductManager.GetQueryList(categoryId, search);
        }

        private void LoadSearchData(DataEventArgs e)
        {
            if (e.Changed)
            {
                // The cast expects every Item here to be a WProduct.
                this.WItem = (WProduct) e.Item;
                this.LoadData();
            }
        }

        protected override void LoadRptData()
        {
            ReportHelper.LoadReportFile(this.Report, this.CurrentModuleId);
        }

        protected override void ReportFetchRecord()
        {
            // Runs the same query as the grid again and turns the result into a table for the
            // report's records.
            DataTable tableStructure = this.GetQueryList().ToDataTable<VProduct>(null);
            this.Report.FillRecordToReport(tableStructure);
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            this.QueryFlag = true;
            this.LastQueryDt = DateTime.Now.AddMilliseconds(600.0);
        }

        private void btnQueryAll_Click(object sender, EventArgs e)
        {
            this.WItem = null;
            // Clears the filter and selects the root node. Nodes[0] needs the tree to hold at
            // least one node.
            this.tvw.SelectedNode = this.tvw.Nodes[0];
            this.LoadData();
        }

        private void tmrQuery_Tick(object sender, EventArgs e)
        {
            // The span becomes zero or negative once the deadline has passed. A key at .000 sets
            // the deadline to .600; a tick at .700 gives -100, so the grid reloads once and the
            // flag is cleared.
            TimeSpan span = this.LastQueryDt.Subtract(DateTime.Now);
            double totalMilliseconds = span.TotalMilliseconds;
            if (this.QueryFlag && (totalMilliseconds <= 0.0))
            {
                this.LoadData();
                this.QueryFlag = false;
            }
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            // Opens a blank product editor as a modal dialog.
            new ProductEditFrm(0).ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The toolbar manager is attached to the split container's right panel,
        /// so its bars sit over the grid and search panel. The timer starts enabled and keeps
        /// ticking, so QueryFlag alone decides when a search runs. Events for tree clicks, grid
        /// double-clicks, text changes, the timer and form load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleOrderSelectSingleHelperFrm));
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.tsTip = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.spcMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.tcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tpCategory = new DevExpress.XtraTab.XtraTabPage();
            this.tvw = new System.Windows.Forms.TreeView();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.lblTotalCount = new DevExpress.XtraEditors.LabelControl();
            this.btnQuickQuery = new DevExpress.XtraEditors.DropDownButton();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnAddProduct = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblDt = new DevExpress.XtraEditors.LabelControl();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.tmrQuery = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize) this.bmMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.spcMain).BeginInit();
            this.spcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.tcMain).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.gc).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.dgv).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.pnlQuery).BeginInit();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.txtSearch.Properties).BeginInit();
            base.SuspendLayout();
            this.tsInfo.Caption = "合计";
            this.tsInfo.Id = 9;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1, this.bar3 });
            this.bmMain.MainMenu = this.bar1;
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this.spcMain.Panel2;
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.tsInfo, this.tsTip });
            this.bmMain.MaxItemId = 14;
            this.bmMain.StatusBar = this.bar3;
            this.bar3.BarName = "状态栏";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.tsInfo), new DevExpress.XtraBars.LinkPersistInfo(this.tsTip) });
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "状态栏";
            this.tsTip.Caption = "tsTip";
            this.tsTip.Id = 13;
            this.tsTip.Name = "tsTip";
            this.tsTip.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(0x1e6, 0);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 0x1b3);
            this.barDockControlBottom.Size = new System.Drawing.Size(0x1e6, 0x1b);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 0x1b3);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(0x1e6, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 0x1b3);
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.Location = new System.Drawing.Point(0, 0);
            this.spcMain.Name = "spcMain";
            this.spcMain.Panel1.Controls.Add(this.tcMain);
            this.spcMain.Panel1.Text = "Panel1";
            this.spcMain.Panel2.Controls.Add(this.gc);
            this.spcMain.Panel2.Controls.Add(this.pnlQuery);
            this.spcMain.Panel2.Controls.Add(this.barDockControlLeft);
            this.spcMain.Panel2.Controls.Add(this.barDockControlRight);
            this.spcMain.Panel2.Controls.Add(this.barDockControlBottom);
            this.spcMain.Panel2.Controls.Add(this.barDockControlTop);
            this.spcMain.Panel2.Text = "Panel2";
            this.spcMain.Size = new System.Drawing.Size(0x29f, 0x1ce);
            this.spcMain.SplitterPosition = 180;
            this.spcMain.TabIndex = 1;
            this.spcMain.Text = "spcMain";
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedTabPage = this.tpCategory;
            this.tcMain.Size = new System.Drawing.Size(180, 0x1ce);
            this.tcMain.TabIndex = 0;
            this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tpCategory });
            this.tcMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tab_SelectedPageChanged);
            this.tpCategory.Controls.Add(this.tvw);
            this.tpCategory.Name = "tpCategory";
            this.tpCategory.Size = new System.Drawing.Size(0xae, 0x1b1);
            this.tpCategory.Tag = "ProductCategory";
            this.tpCategory.Text = "产品分类";
            this.tvw.CheckBoxes = true;
            this.tvw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvw.Location = new System.Drawing.Point(0, 0);
            this.tvw.Name = "tvw";
            this.tvw.Size = new System.Drawing.Size(0xae, 0x1b1);
            this.tvw.TabIndex = 2;
            this.tvw.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwLeft_NodeMouseClick);
            this.gc.Cursor = System.Windows.Forms.Cursors.Default;
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.Location = new System.Drawing.Point(0, 0x26);
            this.gc.MainView = this.dgv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(0x1e6, 0x18d);
            this.gc.TabIndex = 7;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.dgv });
            this.gc.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            this.dgv.GridControl = this.gc;
            this.dgv.Name = "dgv";
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.pnlQuery.Controls.Add(this.lblTotalCount);
            this.pnlQuery.Controls.Add(this.btnQuickQuery);
            this.pnlQuery.Controls.Add(this.txtSearch);
            this.pnlQuery.Controls.Add(this.btnAddProduct);
            this.pnlQuery.Controls.Add(this.btnClose);
            this.pnlQuery.Controls.Add(this.lblDt);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new System.Drawing.Point(0, 0);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(0x1e6, 0x26);
            this.pnlQuery.TabIndex = 12;
            this.lblTotalCount.Location = new System.Drawing.Point(915, 12);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(0x47, 14);
            this.lblTotalCount.TabIndex = 8;
            this.lblTotalCount.Text = "合计：0";
            this.btnQuickQuery.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnQuickQuery.ImageIndex = 0;
            this.btnQuickQuery.Location = new System.Drawing.Point(795, 8);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 0x17);
            this.btnQuickQuery.TabIndex = 6;
            this.btnQuickQuery.TabStop = false;
            this.btnQuickQuery.Text = "查询";
            this.btnQuickQuery.Click += new System.EventHandler(this.btnQueryAll_Click);
            this.txtSearch.Location = new System.Drawing.Point(210, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(0x87, 0x14);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.btnAddProduct.Location = new System.Drawing.Point(15, 8);
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.Size = new System.Drawing.Size(90, 0x17);
            this.btnAddProduct.TabIndex = 1;
            this.btnAddProduct.Text = "新增产品";
            this.btnAddProduct.Click += new System.EventHandler(this.btnAddProduct_Click);
            this.btnClose.Location = new System.Drawing.Point(390, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(0x55, 0x17);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.lblDt.Location = new System.Drawing.Point(120, 12);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(0x54, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "输入产品名称";
            this.bar1.BarName = "工具栏";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "工具栏";
            this.tmrQuery.Enabled = true;
            this.tmrQuery.Tick += new System.EventHandler(this.tmrQuery_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0x29f, 0x1ce);
            base.Controls.Add(this.spcMain);
            base.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            base.Name = "SaleOrderSelectSingleHelperFrm";
            this.Text = "选择产品";
            base.Load += new System.EventHandler(this.SaleOrderSelectSingleHelperFrm_Load);
            ((System.ComponentModel.ISupportInitialize) this.bmMain).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.spcMain).EndInit();
            this.spcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.tcMain).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpCategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.gc).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dgv).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.pnlQuery).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.txtSearch.Properties).EndInit();
            base.ResumeLayout(false);
        }
    }
}
