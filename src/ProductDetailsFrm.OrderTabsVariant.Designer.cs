using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    partial class ProductDetailsFrm
    {
        /// <summary> 
        /// 必需的设计器变量。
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

        private static void AddColumnsToBand(DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView view, string bandName)
        {
            DevExpress.XtraGrid.Views.BandedGrid.GridBand band = view.Bands[0];
            band.Name = bandName;
            for (int i = 0; i < view.Columns.Count; i++)
                band.Columns.Add((DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn)view.Columns[i]);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.TabControlOrder = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageCustomerOrder = new DevExpress.XtraTab.XtraTabPage();
            this.GridControlCustomerOrder = new DevExpress.XtraGrid.GridControl();
            this.AdvBandedGridViewCustomerOrder = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.BandedGridColumnCustomerOrder = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnProductName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnStateName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnBarCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnProductProblems = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnCountryName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnReceiveDt = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnWarehouseName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnProductAddend = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnWarrantyName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnReceiveModeName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnProductConfig = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedGridColumnDetailsRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.TabPageSupplierOrder = new DevExpress.XtraTab.XtraTabPage();
            this.GridControlSupplierOrder = new DevExpress.XtraGrid.GridControl();
            this.BandedGridViewSupplierOrder = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn21 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn22 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn23 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.TabPagePopularGoodsOrder = new DevExpress.XtraTab.XtraTabPage();
            this.GridControlShopOrder = new DevExpress.XtraGrid.GridControl();
            this.BandedGridViewShopOrder = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn24 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn25 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn26 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn27 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.Locker = new DevExpress.XtraEditors.LabelControl();
            this.txt_客方_CustomerClient = new DevExpress.XtraEditors.TextEdit();
            this.txt_客方_CustomerUser = new DevExpress.XtraEditors.TextEdit();
            this.txt_客方_CustomerMobile = new DevExpress.XtraEditors.TextEdit();
            this.txt_客方_CustomerAddress = new DevExpress.XtraEditors.TextEdit();
            this.txt_客方_CustomerWebNo = new DevExpress.XtraEditors.TextEdit();
            this.txt_供方_SupplierClient = new DevExpress.XtraEditors.TextEdit();
            this.txt_供方_SupplierUser = new DevExpress.XtraEditors.TextEdit();
            this.txt_供方_SupplierMobile = new DevExpress.XtraEditors.TextEdit();
            this.txt_供方_SupplierAddress = new DevExpress.XtraEditors.TextEdit();
            this.txt_采方_CustomerId = new DevExpress.XtraEditors.TextEdit();
            this.txt_采方_CustomerUser = new DevExpress.XtraEditors.TextEdit();
            this.txt_采方_CustomerMobile = new DevExpress.XtraEditors.TextEdit();
            this.txt_采方_CustomerAddress = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.LblStateName = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlOrder)).BeginInit();
            this.TabControlOrder.SuspendLayout();
            this.TabPageCustomerOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlCustomerOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvBandedGridViewCustomerOrder)).BeginInit();
            this.TabPageSupplierOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlSupplierOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BandedGridViewSupplierOrder)).BeginInit();
            this.TabPagePopularGoodsOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlShopOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BandedGridViewShopOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.IsSplitterFixed = true;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 55);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.TabControlOrder);
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.labelControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.Locker);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_客方_CustomerClient);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_客方_CustomerUser);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_客方_CustomerMobile);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_客方_CustomerAddress);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_客方_CustomerWebNo);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_供方_SupplierClient);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_供方_SupplierUser);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_供方_SupplierMobile);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_供方_SupplierAddress);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_采方_CustomerId);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_采方_CustomerUser);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_采方_CustomerMobile);
            this.splitContainerControl1.Panel2.Controls.Add(this.txt_采方_CustomerAddress);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(579, 265);
            this.splitContainerControl1.SplitterPosition = 248;
            this.splitContainerControl1.TabIndex = 4;
            // 
            // TabControlOrder
            // 
            this.TabControlOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlOrder.Location = new System.Drawing.Point(0, 0);
            this.TabControlOrder.Name = "TabControlOrder";
            this.TabControlOrder.SelectedTabPage = this.TabPageCustomerOrder;
            this.TabControlOrder.Size = new System.Drawing.Size(248, 265);
            this.TabControlOrder.TabIndex = 0;
            this.TabControlOrder.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageCustomerOrder,
            this.TabPageSupplierOrder,
            this.TabPagePopularGoodsOrder});
            this.TabControlOrder.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabControlOrder_SelectedPageChanged);
            // 
            // TabPageCustomerOrder
            // 
            this.TabPageCustomerOrder.Controls.Add(this.GridControlCustomerOrder);
            this.TabPageCustomerOrder.Name = "TabPageCustomerOrder";
            this.TabPageCustomerOrder.Size = new System.Drawing.Size(242, 237);
            this.TabPageCustomerOrder.Text = "客户返修单";
            // 
            // GridControlCustomerOrder
            // 
            this.GridControlCustomerOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControlCustomerOrder.Location = new System.Drawing.Point(0, 0);
            this.GridControlCustomerOrder.MainView = this.AdvBandedGridViewCustomerOrder;
            this.GridControlCustomerOrder.Name = "GridControlCustomerOrder";
            this.GridControlCustomerOrder.Size = new System.Drawing.Size(242, 237);
            this.GridControlCustomerOrder.TabIndex = 7;
            this.GridControlCustomerOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.AdvBandedGridViewCustomerOrder});
            // 
            // AdvBandedGridViewCustomerOrder
            // 
            this.AdvBandedGridViewCustomerOrder.Appearance.Preview.Options.UseBackColor = true;
            this.AdvBandedGridViewCustomerOrder.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            new DevExpress.XtraGrid.Views.BandedGrid.GridBand()});
            this.AdvBandedGridViewCustomerOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.BandedGridColumnCustomerOrder,
            this.BandedGridColumnProductName,
            this.BandedGridColumnStateName,
            this.BandedGridColumnBarCode,
            this.BandedGridColumnProductProblems,
            this.BandedGridColumnCountryName,
            this.BandedGridColumnReceiveDt,
            this.BandedGridColumnWarehouseName,
            this.BandedGridColumnProductAddend,
            this.BandedGridColumnWarrantyName,
            this.BandedGridColumnReceiveModeName,
            this.BandedGridColumnProductConfig,
            this.BandedGridColumnDetailsRemark});
            AddColumnsToBand(this.AdvBandedGridViewCustomerOrder, "gridBandCustomerOrder");
            this.AdvBandedGridViewCustomerOrder.GridControl = this.GridControlCustomerOrder;
            this.AdvBandedGridViewCustomerOrder.OptionsBehavior.Editable = false;
            this.AdvBandedGridViewCustomerOrder.OptionsBehavior.ReadOnly = true;
            this.AdvBandedGridViewCustomerOrder.OptionsCustomization.AllowColumnMoving = false;
            this.AdvBandedGridViewCustomerOrder.OptionsCustomization.AllowColumnResizing = false;
            this.AdvBandedGridViewCustomerOrder.OptionsCustomization.AllowFilter = false;
            this.AdvBandedGridViewCustomerOrder.OptionsCustomization.AllowGroup = false;
            this.AdvBandedGridViewCustomerOrder.OptionsCustomization.AllowQuickHideColumns = false;
            this.AdvBandedGridViewCustomerOrder.OptionsCustomization.AllowSort = false;
            this.AdvBandedGridViewCustomerOrder.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.AdvBandedGridViewCustomerOrder.OptionsView.RowAutoHeight = true;
            this.AdvBandedGridViewCustomerOrder.OptionsView.ShowColumnHeaders = false;
            this.AdvBandedGridViewCustomerOrder.OptionsView.ShowGroupPanel = false;
            this.AdvBandedGridViewCustomerOrder.Name = "AdvBandedGridViewCustomerOrder";
            this.AdvBandedGridViewCustomerOrder.DoubleClick += new System.EventHandler(this.AdvBandedGridView_DoubleClick);
            // 
            // BandedGridColumnCustomerOrder
            // 
            this.BandedGridColumnCustomerOrder.FieldName = "ProductGuid";
            this.BandedGridColumnCustomerOrder.MinWidth = 60;
            this.BandedGridColumnCustomerOrder.Name = "BandedGridColumnCustomerOrder";
            this.BandedGridColumnCustomerOrder.Visible = true;
            // 
            // BandedGridColumnProductName
            // 
            this.BandedGridColumnProductName.FieldName = "ProductName";
            this.BandedGridColumnProductName.MinWidth = 60;
            this.BandedGridColumnProductName.Name = "BandedGridColumnProductName";
            this.BandedGridColumnProductName.Visible = true;
            // 
            // BandedGridColumnStateName
            // 
            this.BandedGridColumnStateName.FieldName = "StateName";
            this.BandedGridColumnStateName.MinWidth = 60;
            this.BandedGridColumnStateName.Name = "BandedGridColumnStateName";
            this.BandedGridColumnStateName.Visible = true;
            // 
            // BandedGridColumnBarCode
            // 
            this.BandedGridColumnBarCode.FieldName = "BarCode";
            this.BandedGridColumnBarCode.MinWidth = 60;
            this.BandedGridColumnBarCode.Name = "BandedGridColumnBarCode";
            this.BandedGridColumnBarCode.Visible = true;
            // 
            // BandedGridColumnProductProblems
            // 
            this.BandedGridColumnProductProblems.FieldName = "ProductProblems";
            this.BandedGridColumnProductProblems.MinWidth = 60;
            this.BandedGridColumnProductProblems.Name = "BandedGridColumnProductProblems";
            this.BandedGridColumnProductProblems.Visible = true;
            // 
            // BandedGridColumnCountryName
            // 
            this.BandedGridColumnCountryName.FieldName = "CountryName";
            this.BandedGridColumnCountryName.MinWidth = 60;
            this.BandedGridColumnCountryName.Name = "BandedGridColumnCountryName";
            this.BandedGridColumnCountryName.Visible = true;
            // 
            // BandedGridColumnReceiveDt
            // 
            this.BandedGridColumnReceiveDt.FieldName = "ReceiveDt";
            this.BandedGridColumnReceiveDt.MinWidth = 60;
            this.BandedGridColumnReceiveDt.Name = "BandedGridColumnReceiveDt";
            this.BandedGridColumnReceiveDt.Visible = true;
            // 
            // BandedGridColumnWarehouseName
            // 
            this.BandedGridColumnWarehouseName.FieldName = "WarehouseName";
            this.BandedGridColumnWarehouseName.MinWidth = 60;
            this.BandedGridColumnWarehouseName.Name = "BandedGridColumnWarehouseName";
            this.BandedGridColumnWarehouseName.Visible = true;
            // 
            // BandedGridColumnProductAddend
            // 
            this.BandedGridColumnProductAddend.FieldName = "ProductAddend";
            this.BandedGridColumnProductAddend.MinWidth = 60;
            this.BandedGridColumnProductAddend.Name = "BandedGridColumnProductAddend";
            this.BandedGridColumnProductAddend.Visible = true;
            // 
            // BandedGridColumnWarrantyName
            // 
            this.BandedGridColumnWarrantyName.FieldName = "WarrantyName";
            this.BandedGridColumnWarrantyName.MinWidth = 60;
            this.BandedGridColumnWarrantyName.Name = "BandedGridColumnWarrantyName";
            this.BandedGridColumnWarrantyName.Visible = true;
            // 
            // BandedGridColumnReceiveModeName
            // 
            this.BandedGridColumnReceiveModeName.FieldName = "ReceiveModeName";
            this.BandedGridColumnReceiveModeName.MinWidth = 60;
            this.BandedGridColumnReceiveModeName.Name = "BandedGridColumnReceiveModeName";
            this.BandedGridColumnReceiveModeName.Visible = true;
            // 
            // BandedGridColumnProductConfig
            // 
            this.BandedGridColumnProductConfig.FieldName = "ProductConfig";
            this.BandedGridColumnProductConfig.MinWidth = 60;
            this.BandedGridColumnProductConfig.Name = "BandedGridColumnProductConfig";
            this.BandedGridColumnProductConfig.Visible = true;
            // 
            // BandedGridColumnDetailsRemark
            // 
            this.BandedGridColumnDetailsRemark.FieldName = "DetailsRemark";
            this.BandedGridColumnDetailsRemark.MinWidth = 60;
            this.BandedGridColumnDetailsRemark.Name = "BandedGridColumnDetailsRemark";
            this.BandedGridColumnDetailsRemark.Visible = true;
            // 
            // TabPageSupplierOrder
            // 
            this.TabPageSupplierOrder.Controls.Add(this.GridControlSupplierOrder);
            this.TabPageSupplierOrder.Name = "TabPageSupplierOrder";
            this.TabPageSupplierOrder.Size = new System.Drawing.Size(242, 237);
            this.TabPageSupplierOrder.Text = "供应商发出订单";
            // 
            // GridControlSupplierOrder
            // 
            this.GridControlSupplierOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControlSupplierOrder.Location = new System.Drawing.Point(0, 0);
            this.GridControlSupplierOrder.MainView = this.BandedGridViewSupplierOrder;
            this.GridControlSupplierOrder.Name = "GridControlSupplierOrder";
            this.GridControlSupplierOrder.Size = new System.Drawing.Size(242, 237);
            this.GridControlSupplierOrder.TabIndex = 0;
            this.GridControlSupplierOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BandedGridViewSupplierOrder});
            // 
            // BandedGridViewSupplierOrder
            // 
            this.BandedGridViewSupplierOrder.Appearance.Preview.Options.UseBackColor = true;
            this.BandedGridViewSupplierOrder.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            new DevExpress.XtraGrid.Views.BandedGrid.GridBand()});
            this.BandedGridViewSupplierOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bandedGridColumn7,
            this.bandedGridColumn11,
            this.bandedGridColumn12,
            this.bandedGridColumn13,
            this.bandedGridColumn2,
            this.bandedGridColumn21,
            this.bandedGridColumn22,
            this.bandedGridColumn23});
            AddColumnsToBand(this.BandedGridViewSupplierOrder, "gridBandSupplierOrder");
            this.BandedGridViewSupplierOrder.GridControl = this.GridControlSupplierOrder;
            this.BandedGridViewSupplierOrder.OptionsBehavior.Editable = false;
            this.BandedGridViewSupplierOrder.OptionsBehavior.ReadOnly = true;
            this.BandedGridViewSupplierOrder.OptionsCustomization.AllowColumnMoving = false;
            this.BandedGridViewSupplierOrder.OptionsCustomization.AllowColumnResizing = false;
            this.BandedGridViewSupplierOrder.OptionsCustomization.AllowFilter = false;
            this.BandedGridViewSupplierOrder.OptionsCustomization.AllowGroup = false;
            this.BandedGridViewSupplierOrder.OptionsCustomization.AllowQuickHideColumns = false;
            this.BandedGridViewSupplierOrder.OptionsCustomization.AllowSort = false;
            this.BandedGridViewSupplierOrder.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.BandedGridViewSupplierOrder.OptionsView.RowAutoHeight = true;
            this.BandedGridViewSupplierOrder.OptionsView.ShowColumnHeaders = false;
            this.BandedGridViewSupplierOrder.OptionsView.ShowGroupPanel = false;
            this.BandedGridViewSupplierOrder.Name = "BandedGridViewSupplierOrder";
            this.BandedGridViewSupplierOrder.OptionsSelection.MultiSelect = false;
            this.BandedGridViewSupplierOrder.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.BandedGridViewSupplierOrder.OptionsView.RowAutoHeight = true;
            this.BandedGridViewSupplierOrder.OptionsView.ShowColumnHeaders = false;
            this.BandedGridViewSupplierOrder.OptionsView.ShowGroupPanel = false;
            this.BandedGridViewSupplierOrder.DoubleClick += new System.EventHandler(this.AdvBandedGridView_DoubleClick);
            // 
            // bandedGridColumn7
            // 
            this.bandedGridColumn7.FieldName = "SupplierId";
            this.bandedGridColumn7.MinWidth = 60;
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            this.bandedGridColumn7.Visible = true;
            // 
            // bandedGridColumn11
            // 
            this.bandedGridColumn11.FieldName = "SupplierName";
            this.bandedGridColumn11.MinWidth = 60;
            this.bandedGridColumn11.Name = "bandedGridColumn11";
            this.bandedGridColumn11.Visible = true;
            // 
            // bandedGridColumn12
            // 
            this.bandedGridColumn12.FieldName = "SupplierUser";
            this.bandedGridColumn12.MinWidth = 60;
            this.bandedGridColumn12.Name = "bandedGridColumn12";
            this.bandedGridColumn12.Visible = true;
            // 
            // bandedGridColumn13
            // 
            this.bandedGridColumn13.FieldName = "SupplierMobile";
            this.bandedGridColumn13.MinWidth = 60;
            this.bandedGridColumn13.Name = "bandedGridColumn13";
            this.bandedGridColumn13.Visible = true;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.FieldName = "SupplierAddress";
            this.bandedGridColumn2.MinWidth = 60;
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Visible = true;
            // 
            // bandedGridColumn21
            // 
            this.bandedGridColumn21.FieldName = "OrderCode";
            this.bandedGridColumn21.MinWidth = 60;
            this.bandedGridColumn21.Name = "bandedGridColumn21";
            this.bandedGridColumn21.Visible = true;
            // 
            // bandedGridColumn22
            // 
            this.bandedGridColumn22.FieldName = "ProductId";
            this.bandedGridColumn22.MinWidth = 60;
            this.bandedGridColumn22.Name = "bandedGridColumn22";
            this.bandedGridColumn22.Visible = true;
            // 
            // bandedGridColumn23
            // 
            this.bandedGridColumn23.FieldName = "ProductName";
            this.bandedGridColumn23.MinWidth = 60;
            this.bandedGridColumn23.Name = "bandedGridColumn23";
            this.bandedGridColumn23.Visible = true;
            // 
            // TabPagePopularGoodsOrder
            // 
            this.TabPagePopularGoodsOrder.Controls.Add(this.GridControlShopOrder);
            this.TabPagePopularGoodsOrder.Name = "TabPagePopularGoodsOrder";
            this.TabPagePopularGoodsOrder.Size = new System.Drawing.Size(242, 237);
            this.TabPagePopularGoodsOrder.Text = "商品订购单";
            // 
            // GridControlShopOrder
            // 
            this.GridControlShopOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControlShopOrder.Location = new System.Drawing.Point(0, 0);
            this.GridControlShopOrder.MainView = this.BandedGridViewShopOrder;
            this.GridControlShopOrder.Name = "GridControlShopOrder";
            this.GridControlShopOrder.Size = new System.Drawing.Size(242, 237);
            this.GridControlShopOrder.TabIndex = 0;
            this.GridControlShopOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BandedGridViewShopOrder});
            // 
            // BandedGridViewShopOrder
            // 
            this.BandedGridViewShopOrder.Appearance.Preview.Options.UseBackColor = true;
            this.BandedGridViewShopOrder.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            new DevExpress.XtraGrid.Views.BandedGrid.GridBand()});
            this.BandedGridViewShopOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bandedGridColumn3,
            this.bandedGridColumn8,
            this.bandedGridColumn9,
            this.bandedGridColumn10,
            this.bandedGridColumn24,
            this.bandedGridColumn25,
            this.bandedGridColumn26,
            this.bandedGridColumn27});
            AddColumnsToBand(this.BandedGridViewShopOrder, "gridBandShopOrder");
            this.BandedGridViewShopOrder.GridControl = this.GridControlShopOrder;
            this.BandedGridViewShopOrder.OptionsBehavior.Editable = false;
            this.BandedGridViewShopOrder.OptionsBehavior.ReadOnly = true;
            this.BandedGridViewShopOrder.OptionsCustomization.AllowColumnMoving = false;
            this.BandedGridViewShopOrder.OptionsCustomization.AllowColumnResizing = false;
            this.BandedGridViewShopOrder.OptionsCustomization.AllowFilter = false;
            this.BandedGridViewShopOrder.OptionsCustomization.AllowGroup = false;
            this.BandedGridViewShopOrder.OptionsCustomization.AllowQuickHideColumns = false;
            this.BandedGridViewShopOrder.OptionsCustomization.AllowSort = false;
            this.BandedGridViewShopOrder.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.BandedGridViewShopOrder.OptionsView.RowAutoHeight = true;
            this.BandedGridViewShopOrder.OptionsView.ShowColumnHeaders = false;
            this.BandedGridViewShopOrder.OptionsView.ShowGroupPanel = false;
            this.BandedGridViewShopOrder.Name = "BandedGridViewShopOrder";
            this.BandedGridViewShopOrder.OptionsSelection.MultiSelect = false;
            this.BandedGridViewShopOrder.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.BandedGridViewShopOrder.OptionsView.RowAutoHeight = true;
            this.BandedGridViewShopOrder.OptionsView.ShowColumnHeaders = false;
            this.BandedGridViewShopOrder.OptionsView.ShowGroupPanel = false;
            this.BandedGridViewShopOrder.DoubleClick += new System.EventHandler(this.AdvBandedGridView_DoubleClick);
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.FieldName = "SupplierId";
            this.bandedGridColumn3.MinWidth = 60;
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Visible = true;
            // 
            // bandedGridColumn8
            // 
            this.bandedGridColumn8.FieldName = "SupplierName";
            this.bandedGridColumn8.MinWidth = 60;
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            this.bandedGridColumn8.Visible = true;
            // 
            // bandedGridColumn9
            // 
            this.bandedGridColumn9.FieldName = "SupplierUser";
            this.bandedGridColumn9.MinWidth = 60;
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            this.bandedGridColumn9.Visible = true;
            // 
            // bandedGridColumn10
            // 
            this.bandedGridColumn10.FieldName = "SupplierMobile";
            this.bandedGridColumn10.MinWidth = 60;
            this.bandedGridColumn10.Name = "bandedGridColumn10";
            this.bandedGridColumn10.Visible = true;
            // 
            // bandedGridColumn24
            // 
            this.bandedGridColumn24.FieldName = "SupplierAddress";
            this.bandedGridColumn24.MinWidth = 60;
            this.bandedGridColumn24.Name = "bandedGridColumn24";
            this.bandedGridColumn24.Visible = true;
            // 
            // bandedGridColumn25
            // 
            this.bandedGridColumn25.FieldName = "OrderCode";
            this.bandedGridColumn25.MinWidth = 60;
            this.bandedGridColumn25.Name = "bandedGridColumn25";
            this.bandedGridColumn25.Visible = true;
            // 
            // bandedGridColumn26
            // 
            this.bandedGridColumn26.FieldName = "ProductId";
            this.bandedGridColumn26.MinWidth = 60;
            this.bandedGridColumn26.Name = "bandedGridColumn26";
            this.bandedGridColumn26.Visible = true;
            // 
            // bandedGridColumn27
            // 
            this.bandedGridColumn27.FieldName = "ProductName";
            this.bandedGridColumn27.MinWidth = 60;
            this.bandedGridColumn27.Name = "bandedGridColumn27";
            this.bandedGridColumn27.Visible = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 14);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "校验信息：";
            // 
            // Locker
            // 
            this.Locker.Appearance.Options.UseForeColor = true;
            this.Locker.Location = new System.Drawing.Point(5, 25);
            this.Locker.Name = "Locker";
            this.Locker.Size = new System.Drawing.Size(24, 14);
            this.Locker.TabIndex = 9;
            this.Locker.Text = "Locker";
            // 
            // txt_客方_CustomerClient
            // 
            this.txt_客方_CustomerClient.Location = new System.Drawing.Point(5, 45);
            this.txt_客方_CustomerClient.Name = "txt_客方_CustomerClient";
            this.txt_客方_CustomerClient.Properties.ReadOnly = true;
            this.txt_客方_CustomerClient.Size = new System.Drawing.Size(310, 20);
            this.txt_客方_CustomerClient.TabIndex = 11;
            // 
            // txt_客方_CustomerUser
            // 
            this.txt_客方_CustomerUser.Location = new System.Drawing.Point(5, 69);
            this.txt_客方_CustomerUser.Name = "txt_客方_CustomerUser";
            this.txt_客方_CustomerUser.Properties.ReadOnly = true;
            this.txt_客方_CustomerUser.Size = new System.Drawing.Size(310, 20);
            this.txt_客方_CustomerUser.TabIndex = 12;
            // 
            // txt_客方_CustomerMobile
            // 
            this.txt_客方_CustomerMobile.Location = new System.Drawing.Point(5, 93);
            this.txt_客方_CustomerMobile.Name = "txt_客方_CustomerMobile";
            this.txt_客方_CustomerMobile.Properties.ReadOnly = true;
            this.txt_客方_CustomerMobile.Size = new System.Drawing.Size(310, 20);
            this.txt_客方_CustomerMobile.TabIndex = 13;
            // 
            // txt_客方_CustomerAddress
            // 
            this.txt_客方_CustomerAddress.Location = new System.Drawing.Point(5, 117);
            this.txt_客方_CustomerAddress.Name = "txt_客方_CustomerAddress";
            this.txt_客方_CustomerAddress.Properties.ReadOnly = true;
            this.txt_客方_CustomerAddress.Size = new System.Drawing.Size(310, 20);
            this.txt_客方_CustomerAddress.TabIndex = 14;
            // 
            // txt_客方_CustomerWebNo
            // 
            this.txt_客方_CustomerWebNo.Location = new System.Drawing.Point(5, 141);
            this.txt_客方_CustomerWebNo.Name = "txt_客方_CustomerWebNo";
            this.txt_客方_CustomerWebNo.Properties.ReadOnly = true;
            this.txt_客方_CustomerWebNo.Size = new System.Drawing.Size(310, 20);
            this.txt_客方_CustomerWebNo.TabIndex = 15;
            // 
            // txt_供方_SupplierClient
            // 
            this.txt_供方_SupplierClient.Location = new System.Drawing.Point(5, 165);
            this.txt_供方_SupplierClient.Name = "txt_供方_SupplierClient";
            this.txt_供方_SupplierClient.Properties.ReadOnly = true;
            this.txt_供方_SupplierClient.Size = new System.Drawing.Size(155, 20);
            this.txt_供方_SupplierClient.TabIndex = 16;
            // 
            // txt_供方_SupplierUser
            // 
            this.txt_供方_SupplierUser.Location = new System.Drawing.Point(5, 189);
            this.txt_供方_SupplierUser.Name = "txt_供方_SupplierUser";
            this.txt_供方_SupplierUser.Properties.ReadOnly = true;
            this.txt_供方_SupplierUser.Size = new System.Drawing.Size(155, 20);
            this.txt_供方_SupplierUser.TabIndex = 17;
            // 
            // txt_供方_SupplierMobile
            // 
            this.txt_供方_SupplierMobile.Location = new System.Drawing.Point(5, 213);
            this.txt_供方_SupplierMobile.Name = "txt_供方_SupplierMobile";
            this.txt_供方_SupplierMobile.Properties.ReadOnly = true;
            this.txt_供方_SupplierMobile.Size = new System.Drawing.Size(155, 20);
            this.txt_供方_SupplierMobile.TabIndex = 18;
            // 
            // txt_供方_SupplierAddress
            // 
            this.txt_供方_SupplierAddress.Location = new System.Drawing.Point(5, 237);
            this.txt_供方_SupplierAddress.Name = "txt_供方_SupplierAddress";
            this.txt_供方_SupplierAddress.Properties.ReadOnly = true;
            this.txt_供方_SupplierAddress.Size = new System.Drawing.Size(155, 20);
            this.txt_供方_SupplierAddress.TabIndex = 19;
            // 
            // txt_采方_CustomerId
            // 
            this.txt_采方_CustomerId.Location = new System.Drawing.Point(165, 165);
            this.txt_采方_CustomerId.Name = "txt_采方_CustomerId";
            this.txt_采方_CustomerId.Properties.ReadOnly = true;
            this.txt_采方_CustomerId.Size = new System.Drawing.Size(150, 20);
            this.txt_采方_CustomerId.TabIndex = 20;
            // 
            // txt_采方_CustomerUser
            // 
            this.txt_采方_CustomerUser.Location = new System.Drawing.Point(165, 189);
            this.txt_采方_CustomerUser.Name = "txt_采方_CustomerUser";
            this.txt_采方_CustomerUser.Properties.ReadOnly = true;
            this.txt_采方_CustomerUser.Size = new System.Drawing.Size(150, 20);
            this.txt_采方_CustomerUser.TabIndex = 21;
            // 
            // txt_采方_CustomerMobile
            // 
            this.txt_采方_CustomerMobile.Location = new System.Drawing.Point(165, 213);
            this.txt_采方_CustomerMobile.Name = "txt_采方_CustomerMobile";
            this.txt_采方_CustomerMobile.Properties.ReadOnly = true;
            this.txt_采方_CustomerMobile.Size = new System.Drawing.Size(150, 20);
            this.txt_采方_CustomerMobile.TabIndex = 22;
            // 
            // txt_采方_CustomerAddress
            // 
            this.txt_采方_CustomerAddress.Location = new System.Drawing.Point(165, 237);
            this.txt_采方_CustomerAddress.Name = "txt_采方_CustomerAddress";
            this.txt_采方_CustomerAddress.Properties.ReadOnly = true;
            this.txt_采方_CustomerAddress.Size = new System.Drawing.Size(150, 20);
            this.txt_采方_CustomerAddress.TabIndex = 23;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.LblStateName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(579, 350);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // LblStateName
            // 
            this.LblStateName.Appearance.ForeColor = System.Drawing.Color.Red;
            this.LblStateName.Location = new System.Drawing.Point(5, 30);
            this.LblStateName.Name = "LblStateName";
            this.LblStateName.Size = new System.Drawing.Size(71, 14);
            this.LblStateName.TabIndex = 6;
            this.LblStateName.Text = "[can be null]";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(5, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(53, 22);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "状态:";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(584, 355);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.LblStateName;
            this.layoutControlItem1.Location = new System.Drawing.Point(51, 20);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.PaintAppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem1.Size = new System.Drawing.Size(511, 20);
            this.layoutControlItem1.Text = "状态:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(42, 14);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(51, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(511, 20);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.splitContainerControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 51);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(584, 304);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ProductDetailsFrm
            // 
            this.ClientSize = new System.Drawing.Size(579, 305);
            this.Controls.Add(this.layoutControl1);
            this.Name = "ProductDetailsFrm";
            this.Text = "产品详细资料";
            this.Load += new System.EventHandler(this.ProductDetailsFrm_Load);
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControlOrder)).EndInit();
            this.TabControlOrder.ResumeLayout(false);
            this.TabPageCustomerOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControlCustomerOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvBandedGridViewCustomerOrder)).EndInit();
            this.TabPageSupplierOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControlSupplierOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BandedGridViewSupplierOrder)).EndInit();
            this.TabPagePopularGoodsOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControlShopOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BandedGridViewShopOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTab.XtraTabControl TabControlOrder;
        private DevExpress.XtraTab.XtraTabPage TabPageCustomerOrder;
        private DevExpress.XtraTab.XtraTabPage TabPageSupplierOrder;
        private DevExpress.XtraTab.XtraTabPage TabPagePopularGoodsOrder;
        private DevExpress.XtraEditors.LabelControl Locker;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl LblStateName;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        #region Grid & Repository

        private DevExpress.XtraGrid.GridControl GridControlCustomerOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView AdvBandedGridViewCustomerOrder; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnProductName; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnStateName; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnBarCode; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnProductProblems; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnWarehouseName; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnReceiveDt; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnWarrantyName; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnReceiveModeName; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnProductConfig; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnDetailsRemark; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnCountryName; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnProductAddend; private DevExpress.XtraGrid.Columns.GridColumn BandedGridColumnCustomerOrder;private DevExpress.XtraGrid.GridControl GridControlSupplierOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView BandedGridViewSupplierOrder; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn7; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn11; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn12; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn13; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn2; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn21; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn22; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn23;
 private DevExpress.XtraGrid.GridControl GridControlShopOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView BandedGridViewShopOrder; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn3; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn8; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn9; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn10; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn24; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn25; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn26; private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn27;
        #endregion Grid & Repository

                private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txt_客方_CustomerClient;
        private DevExpress.XtraEditors.TextEdit txt_客方_CustomerUser;
        private DevExpress.XtraEditors.TextEdit txt_客方_CustomerMobile;
        private DevExpress.XtraEditors.TextEdit txt_客方_CustomerAddress;
        private DevExpress.XtraEditors.TextEdit txt_客方_CustomerWebNo;
        private DevExpress.XtraEditors.TextEdit txt_供方_SupplierClient;
        private DevExpress.XtraEditors.TextEdit txt_供方_SupplierUser;
        private DevExpress.XtraEditors.TextEdit txt_供方_SupplierMobile;
        private DevExpress.XtraEditors.TextEdit txt_供方_SupplierAddress;
        private DevExpress.XtraEditors.TextEdit txt_采方_CustomerId;
        private DevExpress.XtraEditors.TextEdit txt_采方_CustomerUser;
        private DevExpress.XtraEditors.TextEdit txt_采方_CustomerMobile;
        private DevExpress.XtraEditors.TextEdit txt_采方_CustomerAddress;
    }
}
