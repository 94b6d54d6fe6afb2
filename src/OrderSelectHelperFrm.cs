/*
 * This WinForms form lets the user move order rows between an "available" grid and a "selected"
 * grid, then returns the chosen rows to the caller through DataChanged. The constructor stores the
 * module id, warehouse, object type, object id and any serial numbers already taken elsewhere.
 * Load sets up the grid layouts and filter defaults. Every move, filter change or debounced
 * keystroke ends in LoadData. LoadData rebinds the selected grid from SelectItems, then refills
 * AllItems through GetDataList, leaving out serial numbers already chosen. Capacity comes from
 * CanAddCount, which is derived from ProductItem.OrderMaxProductCount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.Common;

namespace RaldeRel
{
    public partial class OrderSelectHelperFrm : BaseOrderFrm
    {
        /// <summary>
        /// Raised by OnChanged only when the user confirms with Yes; the args carry SelectItems.
        /// </summary>
        public event OrderDetailsEditEventHandler DataChanged;

        /// <summary>
        /// The rows moved into the selected grid, keyed by SerialNumber. LoadData rebinds
        /// gcSelected from a copy sorted by ReceiveDt, newest first.
        /// </summary>
        List<VFullOrderList> SelectItems = new List<VFullOrderList>();//已选择的数据
        /// <summary>
        /// GetDataList overwrites this list on each call in most module branches. Its in-memory
        /// edits last only until the next LoadData unless the branch leaves it untouched.
        /// </summary>
        List<VFullOrderList> AllItems = new List<VFullOrderList>();//生产商未维修的数据
        /// <summary>
        /// Set by keystrokes in the search or object box and cleared by tmrQuery_Tick just before
        /// it runs the query.
        /// </summary>
        bool QueryFlag = false;
        /// <summary>
        /// Stays false until GetDataList first finishes. This stops the filter combos'
        /// SelectedIndexChanged from reloading while LoadDefaultData is still picking defaults.
        /// </summary>
        bool CboSelectedIndex;
        /// <summary>
        /// Deadline for the debounced query; each keystroke pushes it forward.
        /// </summary>
        DateTime LastQueryDt = DateTime.Now;
        /// <summary>
        /// Id of the customer, supplier or warehouse passed in. LoadDefaultData copies it into
        /// cboObject.Tag, which is where GetDataList reads the filter.
        /// </summary>
        int? ObjectId = null;
        /// <summary>
        /// 对象类型
        /// </summary>
        ObjectType CurrentObjectType = ObjectType.Customer;
        /// <summary>
        /// 所有已选择的订单编号,(可能来自于其它订单页面选择的)
        /// </summary>
        List<string> AddIds = new List<string>();//所有已选的对象
        /// <summary>
        /// 当前仓库ID
        /// </summary>
        int CurrentWarehouseId;

        /// <summary>
        /// Wires the grid drawing events and lays out the filter combos before the module id and
        /// filters are stored. When addedIds is given, that same list instance becomes AddIds.
        /// </summary>
        public OrderSelectHelperFrm(string moduleId, int warehouseId, ObjectType objectType, int? objectId, List<string> addedIds = null)
        {
            InitializeComponent();
            dgvAll.CustomDrawEmptyForeground += new CustomDrawEventHandler(dgvAll_CustomDrawEmptyForeground);
            dgvSelected.CustomDrawEmptyForeground += new CustomDrawEventHandler(dgvSelected_CustomDrawEmptyForeground);
            this.dgvAll.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(dgv_CustomDrawRowIndicator);
            this.dgvAll.TopRowChanged += new EventHandler(dgvAll_TopRowChanged);
            this.dgvSelected.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(dgv_CustomDrawRowIndicator);
            // Fills and hides the three extra filter combos. This has to happen before Load so
            // that LoadDefaultData can select their defaults.
            SetMoreInit();
            this.currentModuleId = moduleId;
            this.CurrentWarehouseId = warehouseId;
            this.ObjectId = objectId;
            this.CurrentObjectType = objectType;
            // A null argument keeps the empty list, so CanAddCount then counts only the selected
            // grid.
            if (addedIds != null) { this.AddIds = addedIds; }

            BarHelper.LoadNavItems(bmMain, this, this.CurrentModuleId, true);
            BarHelper.LoadBarItem(barMain, bmMain, this.CurrentModuleId, BarType.Top);
        }

        private void OrderSelectHelperFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, CurrentModuleItem);
            LoadDefaultData();
            // With an object id there is no direct load here. LoadDefaultData writes the object's
            // name into cboObject.Text, and when that changes the text, cboObject_TextChanged arms
            // the debounce so the timer performs the first load.
            if (!StrExt.HasValue(ObjectId))
            {
                LoadData();
            }
        }

        void dgvAll_TopRowChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Message painted in the available grid when it has no rows.
        /// </summary>
        protected void dgvAll_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            GridViewHelper.SetCustomDrawEmptyForeground(dgvAll, e, "无需求提示！");
        }
        protected void dgvSelected_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            GridViewHelper.SetCustomDrawEmptyForeground(dgvSelected, e, "当前没有选择数据！");
        }

        /// <summary>
        /// Shared by all three extra filter combos; ignored until the first GetDataList has run.
        /// </summary>
        private void cboMore_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CboSelectedIndex) { LoadData(); }
        }

        /// <summary>
        /// Object-name edits wait 400 ms and free-text search waits 600 ms before the timer
        /// queries.
        /// </summary>
        private void cboObject_TextChanged(object sender, EventArgs e)
        {
            QueryFlag = true;
            LastQueryDt = DateTime.Now.AddMilliseconds(400);
        }

        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
            QueryFlag = true;
            LastQueryDt = DateTime.Now.AddMilliseconds(600);
        }

        /// <summary>
        /// Polls the debounce at the timer's interval (the designer leaves it at the WinForms
        /// default of 100 ms). Example: a keystroke at time T sets the deadline to T+600. A tick at
        /// T+100 sees 500 ms left and waits. The first tick at or after T+600 clears the flag and
        /// calls LoadData.
        /// </summary>
        private void tmrQuery_Tick(object sender, EventArgs e)
        {
            if (QueryFlag)
            {
                TimeSpan t = LastQueryDt.Subtract(DateTime.Now);
                double ms = t.TotalMilliseconds;
                if (ms <= 0)
                {
                    QueryFlag = false;
                    LoadData();
                }
            }
        }

        /// <summary>
        /// Clears the search text and the object filter, then loads at once. Where either text was
        /// non-empty, clearing it also arms the debounce, so a second load follows.
        /// </summary>
        private void btnQueryAll_Click(object sender, EventArgs e)
        {
            txtQuery.Text = string.Empty;
            cboObject.Tag = null;
            cboObject.Text = string.Empty;
            LoadData();
        }

        /// <summary>
        /// Refuses to confirm while the selected grid holds more than OrderMaxProductCount rows.
        /// With a maximum of 50 and 53 rows, the message gets 53 and 3, the number of rows to
        /// remove.
        /// </summary>
        private void Yes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dgvSelected.RowCount > ProductItem.OrderMaxProductCount)
            {
                int maxCount = dgvSelected.RowCount - ProductItem.OrderMaxProductCount;
                MsgBox(string.Format(SR.MoreThanMaxRowsCountErrMsg, dgvSelected.RowCount, maxCount), MsgType.Msg);
                return;
            }
            // The args receive the live SelectItems list, not a copy.
            OrderDataEventArgs args = new OrderDataEventArgs(true, SelectItems);
            OnChanged(args);
            LoadData();
            this.Close();
        }

        protected override void Cancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        //选择一行
        private void Select_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Serial numbers of the rows highlighted in the available grid.
            List<string> ids = GridViewHelper.GetStringSelectRowsList(dgvAll, "SerialNumber");
            // The move is refused only when no capacity remains. A single move can therefore take
            // CanAddCount below zero, which LoadData then shows in red.
            if (!IsMaxProductCount(ids.Count)) { return; }
            List<VFullOrderList> list = AllItems.Where(p => ids.Contains(p.SerialNumber)).ToList();
            foreach (VFullOrderList item in list)
            {
                // Rows whose serial number is already selected are not added again, but they are
                // still taken out of AllItems.
                if (SelectItems.Where(p => p.SerialNumber == item.SerialNumber).Count() == 0)
                {
                    SelectItems.Add(item);
                }
                AllItems.Remove(item);
            }
            // LoadData rebinds the selected grid before refetching, so the rows just moved are
            // filtered out of the new available list.
            LoadData();
        }

        //移除一行
        private void Remove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Serial numbers highlighted in the selected grid. Ids no longer present in
            // SelectItems are skipped.
            List<string> ids = GridViewHelper.GetStringSelectRowsList(dgvSelected, "SerialNumber");
            foreach (string item in ids)
            {
                VFullOrderList data = SelectItems.Where(p => p.SerialNumber == item).FirstOrDefault();
                if (data == null) { continue; }
                SelectItems.Remove(data);
                // The row goes back to AllItems only if no row with that serial number is there.
                // The LoadData call below may replace AllItems with fresh query results.
                if (AllItems.Where(p => p.SerialNumber == data.SerialNumber).Count() == 0)
                {
                    AllItems.Add(data);
                }
            }
            LoadData();
        }
        //选择全部
        private void SelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Capacity is checked against the visible available rows, and the move then appends
            // every AllItems row without a serial-number check.
            if (!IsMaxProductCount(dgvAll.RowCount)) { return; }
            SelectItems.AddRange(AllItems);
            AllItems.Clear();
            LoadData();
        }

        //清空全部
        private void RemoveAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moves every selected row back to the available list and empties the selection.
            AllItems.AddRange(SelectItems);
            SelectItems.Clear();
            LoadData();
        }

        //双击ALL添加

        private void gcAll_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses the button handlers; they do not read sender or the event args,
            // so null is passed.
            Select_ItemClick(null, null);
        }
        //双击添加
        private void gcSelected_DoubleClick(object sender, EventArgs e)
        {
            Remove_ItemClick(null, null);
        }

        /// <summary>
        /// Runs the query that matches CurrentModuleId, using the search text, the object id and
        /// the extra combos. It shows only the combo that module uses and returns AllItems without
        /// serial numbers already taken. A pageSize of -1 means the base PageSize; LoadData passes
        /// int.MaxValue to fetch everything in one page.
        /// </summary>
        List<VFullOrderList> GetDataList(int pageSize = -1)
        {
            if (pageSize == -1) { pageSize = this.PageSize; }
            this.btnQueryAll.Visible = true;
            string query = this.txtQuery.Text.Trim();
            // The Tag holds the object id set by LoadDefaultData. Branches that read
            // objectId.Value need it to yield an id.
            int? objectId = cboObject.Tag.ToNullInt(0);
            lblCategory.Visible = true;
            cboObject.Visible = true;
            // The combo conversions are read with .Value, so each combo needs a selected item.
            // SetMoreInit loads their items before any query.
            var _CommodityType = (CommodityType)cboCommodityType.GetValueToInt().Value;
            bool isAllowShowZero = cboAllowShowZero.GetValueToBool(true).Value;
            var _ReturnType = (OrderReturnType)cboReturnType.GetValueToInt().Value;
            // Receives the total for the branches that fix the page at 1. The paged branches
            // further down write this.TotalCount and use PageIndex instead.
            int _TotalCount = 0;

            switch (CurrentModuleId)//按输入类型进行检索
            {
                case ModuleID.RepairPayMoneyOrder:
                case ModuleID.SendSupplierOrderHelper:
                    ComboBoxEditHelper.SetReadonlyOn(cboObject);
                    SetMoreState(cboCommodityType);
                    AllItems = OrderHelperManager.GetCanSendSupplierList(CurrentWarehouseId, _CommodityType, query, 1, pageSize, out _TotalCount);
                    break;
                case ModuleID.CustomerSendOrder:
                case ModuleID.SendCustomerOrderHelper:
                    btnQueryAll.Visible = false;
                    ComboBoxEditHelper.SetReadonlyOn(cboObject);
                    SetMoreState(cboReturnType);
                    AllItems = OrderHelperManager.GetCanSendCustomerList(_ReturnType, CurrentWarehouseId, objectId.Value, query, 1, pageSize, out _TotalCount);
                    break;
                case ModuleID.SupplierReturnOrderHelper:
                case ModuleID.SendSuppOrder:
                    btnQueryAll.Visible = false; ComboBoxEditHelper.SetReadonlyOn(cboObject);
                    SetMoreState(cboReturnType);
                    AllItems = OrderHelperManager.GetCanSupplierRetunList(_ReturnType, CurrentWarehouseId, objectId.Value, _CommodityType, query, 1, pageSize, out _TotalCount);
                    break;
                case ModuleID.PaymentMoneyOrder:
                case ModuleID.CKOrderHelper:
                    btnQueryAll.Visible = false; ComboBoxEditHelper.SetReadonlyOn(cboObject);
                    // No paging and no commodity or return-type filter. gcMore keeps whatever
                    // visibility it had before.
                    AllItems = StockOrderManager.GetOutDataOrderHelperList(CurrentWarehouseId, query, string.Empty);
                    break;
                case ModuleID.ReceiveMoneyOrderHelper:
                case ModuleID.PaymentMoneyOrderHelper:
                    btnQueryAll.Visible = false; SetMoreState(cboAllowShowZero); ComboBoxEditHelper.SetReadonlyOn(cboObject);
                    // The object type picks the customer or supplier source. Other types leave
                    // AllItems as it was.
                    ObjectType t = CurrentObjectType;
                    switch (t)
                    {
                        case ObjectType.Customer:
                            AllItems = CustomerReturnOrderManager.GetCustomerReceiveAndPaymentList((int?)objectId, isAllowShowZero, query, string.Empty);
                            break;
                        case ObjectType.Supplier:
                            AllItems = SendSuppOrderManager.GetSupplierReceiveAndPaymentList((int?)objectId, isAllowShowZero, query);
                            break;
                        default: break;
                    }
                    //显示相应的标题,避免二次选择时,增加页面的列,
                    if (GridViewHelper.Contains(dgvSelected, "ObjName"))
                    {
                        // The ObjName caption becomes the object type's name followed by "信息", in
                        // both grids, whenever they contain that column.
                        this.dgvSelected.Columns["ObjName"].Caption = string.Format("{0}信息", CurrentObjectType.GetName());
                    }
                    if (GridViewHelper.Contains(dgvAll, "ObjName"))
                    {
                        this.dgvAll.Columns["ObjName"].Caption = string.Format("{0}信息", CurrentObjectType.GetName());
                    }
                    break;
                case ModuleID.SupplierExchangedOutProductHelper:
                case ModuleID.RepairPayMoneyOrderHelper:
                    SetMoreState(cboReturnType);
                    // Paged by PageIndex, which LoadData resets to 1 before calling here.
                    AllItems = OrderHelperManager.GetCanSupplierRetunList(_ReturnType, CurrentWarehouseId, objectId.Value, _CommodityType, query, PageIndex, pageSize, out this.TotalCount);
                    break;
                case ModuleID.CanSendCustomerHelper:
                case ModuleID.CustomerExchangeInProductHelper:
                    ComboBoxEditHelper.SetReadonlyOn(cboObject); SetMoreState(cboReturnType);
                    AllItems = OrderHelperManager.GetCanSendCustomerList(_ReturnType, CurrentWarehouseId, objectId.Value, query, PageIndex, pageSize, out this.TotalCount);
                    break;
                case ModuleID.CanSupplierReturnHelper:
                case ModuleID.CustomerExchangeOutProductHelper:
                    ComboBoxEditHelper.SetReadonlyOn(cboObject); SetMoreState(cboReturnType);
                    AllItems = OrderHelperManager.GetMySelfProductList(CurrentWarehouseId, query, PageIndex, pageSize, out this.TotalCount);
                    break;
                case ModuleID.CustomerReturnOrderDetail:
                case ModuleID.ShippingOrderHelper:
                    // This module lists shipping orders by search text only, so the object label
                    // and box are hidden.
                    lblCategory.Visible = false; cboObject.Visible = false;
                    AllItems = CustomerReturnOrderManager.GetCanShippingOrderList(query);
                    break;
                case ModuleID.RepairQuoteOrderHelper://报价单选择待报价的产品（所选客户的）
                    ComboBoxEditHelper.SetReadonlyOn(cboObject);
                    // Candidates are filtered by customer on the client side. An object id of 0 or
                    // less keeps every row.
                    AllItems = OrderHelperManager.GetCanRepairQuoteList(new List<int>(), new List<int>(), query, null, null, PageIndex, pageSize, out this.TotalCount)
                        .Where(e => objectId <= 0 || e.CustomerId == objectId).ToList();
                    break;
                default:
                    // Unknown modules hide the extra filters and leave AllItems unchanged.
                    gcMore.Visible = false;
                    break;
            }
            // Serial numbers chosen on other order pages (AddIds) never appear as available.
            if (AddIds.Count > 0) { AllItems = AllItems.Where(e => !AddIds.Contains(e.SerialNumber)).ToList(); }

            // Reads the serial numbers currently bound in the selected grid, which LoadData has
            // just refreshed.
            List<string> selectIds = dgvSelected.GetStringList("SerialNumber");
            if (selectIds.Count() > 0) { AllItems = AllItems.Where(e => !selectIds.Contains(e.SerialNumber)).ToList(); }
            // From now on, changing an extra filter combo triggers LoadData.
            this.CboSelectedIndex = true;
            return AllItems;
        }


        /// <summary>
        /// When the base signals a change, both grids' column layouts are rebuilt from
        /// CurrentModuleId.
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.Changed)
            {
                InitGridView(dgvAll, this.CurrentModuleId, true, true);
                InitGridView(dgvSelected, this.CurrentModuleId, true, true);
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void OnChanged(OrderDataEventArgs e)
        {
            if (DataChanged != null) { this.DataChanged(e); }
        }


        /// <summary>
        /// Sets row-indicator width and the object lookup source, builds the grid layouts, and
        /// picks default filter values. It also puts the object id into cboObject.Tag and shows the
        /// object's name. CboSelectedIndex is still false here, so the combo defaults do not
        /// reload.
        /// </summary>
        protected void LoadDefaultData()
        {
            dgvAll.SetIndicatorWidth(40); dgvSelected.SetIndicatorWidth(40);
            ObjectType t = CurrentObjectType;
            switch (t)
            {
                case ObjectType.Customer:
                    DataControlHelper.SetDataGrid(cboObject, ModuleID.CustomerHelper);
                    break;
                case ObjectType.Supplier:
                    DataControlHelper.SetDataGrid(cboObject, ModuleID.SupplierHelper);
                    break;
                case ObjectType.Warehouse:
                    DataControlHelper.SetDataGrid(cboObject, ModuleID.WarehouseHelper);
                    break;
                default: break;
            }

            // Both money helper modules share a layout chosen by object type: customers get the
            // ReceiveMoneyOrderHelper columns and suppliers the PaymentMoneyOrderHelper ones.
            // Other object types build no layout here.
            if (new string[] { ModuleID.PaymentMoneyOrderHelper, ModuleID.ReceiveMoneyOrderHelper }.Contains(CurrentModuleId))
            {
                if (CurrentObjectType == ObjectType.Customer)
                {
                    InitGridView(dgvAll, ModuleID.ReceiveMoneyOrderHelper, true, true);
                    InitGridView(dgvSelected, ModuleID.ReceiveMoneyOrderHelper, true, true);
                }
                else if (CurrentObjectType == ObjectType.Supplier)
                {
                    InitGridView(dgvAll, ModuleID.PaymentMoneyOrderHelper, true, true);
                    InitGridView(dgvSelected, ModuleID.PaymentMoneyOrderHelper, true, true);
                }
            }
            else
            {
                InitGridView(dgvAll, CurrentModuleId, true, true);
                InitGridView(dgvSelected, CurrentModuleId, true, true);
            }

            // Default filter values for modules whose queries read the return-type or commodity
            // combo.
            switch (CurrentModuleId)//按输入类型进行检索
            {
                case ModuleID.CanSendCustomerHelper:
                case ModuleID.CustomerExchangeInProductHelper:
                    cboReturnType.SetSelectItem(RepairState.SendCust_ExChanged.GetValue());
                    break;
                case ModuleID.CustomerSendOrder:
                case ModuleID.SendCustomerOrderHelper:
                    cboReturnType.SetSelectItem(RepairState.SendCust.GetValue());
                    break;
                case ModuleID.SendSuppOrder:
                case ModuleID.SupplierReturnOrderHelper:
                    cboCommodityType.SetSelectItem(RepairState.SupplierReturn.GetValue());
                    break;
                default:
                    break;
            }
            //cboObject.Tag在加载完后,视修改内容,可能与ComboxEditItem中元素不同
            cboObject.Tag = ObjectId;

            // Sets the object label. When an id is known, it looks up the name and puts it in the
            // box, which arms the debounced load.
            switch (CurrentObjectType)
            {
                case ObjectType.Customer:
                    lblCategory.Text = "客户名:";
                    if (StrExt.HasValue(ObjectId))
                    {
                        VCustomer data = CustomerManager.Get(ObjectId.Value);
                        if (data != null) { cboObject.Text = data.CustomerName; }
                    }
                    break;
                case ObjectType.Supplier:
                    lblCategory.Text = "供应商名:";
                    if (StrExt.HasValue(ObjectId))
                    {
                        VSupplier data = SupplierManager.Get(ObjectId.Value);
                        if (data != null) { cboObject.Text = data.SupplierName; }
                    }
                    break;
                case ObjectType.Warehouse:
                    lblCategory.Text = "仓库名:";
                    if (StrExt.HasValue(ObjectId))
                    {
                        VWarehouse data = WarehouseManager.Get(ObjectId.Value);
                        if (data != null) { cboObject.Text = data.WarehouseName; }
                    }
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Resets to page 1, rebinds the selected grid and its caption, then refreshes the
        /// available grid. Every selection change and filter change passes through here.
        /// </summary>
        protected void LoadData()
        {
            this.PageIndex = 1;
            List<VFullOrderList> selectItems = SelectItems.OrderByDescending(e => e.ReceiveDt).ToList();
            gcSelected.DataSource = selectItems;
            gcSelected.RefreshDataSource();
            // Example: a maximum of 50 with 10 selected and 5 AddIds leaves 35, so the caption
            // shows 10 selected and 35 remaining in black. Below zero, the caption turns red and
            // shows only the selected count.
            if (CanAddCount >= 0)
            {
                gpSelected.Text = string.Format("已选{0}信息(你还能新增{1}个)", dgvSelected.RowCount, CanAddCount);
                gpSelected.ForeColor = Color.Black;
            }
            else
            {
                gpSelected.Text = string.Format("已选{0}信息", dgvSelected.RowCount, Math.Abs(CanAddCount));
                gpSelected.ForeColor = Color.Red;
            }
            // This must run after gcSelected is rebound, because GetDataList excludes serial
            // numbers read from dgvSelected.
            gcAll.DataSource = GetDataList(int.MaxValue); //全部数据
            gcAll.RefreshDataSource();
            gpAll.Text = string.Format("可用订单信息({0})", dgvAll.RowCount);
            // Returns focus to the search box so the user can keep typing after each move.
            this.txtQuery.Select();
            this.txtQuery.Focus();
        }

        /// <summary>
        /// Returns false and shows the capacity message when CanAddCount is zero or less. The
        /// result depends on CanAddCount alone.
        /// </summary>
        private bool IsMaxProductCount(int addRows)
        {
            if (CanAddCount <= 0)
            {
                MsgBox(string.Format(SR.MaxCountErrMsg, CanAddCount));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Remaining capacity equals the maximum minus the rows bound in the selected grid minus
        /// AddIds. For example, 50 - (12 + 3) = 35. It reads RowCount, so it reflects the last
        /// rebinding.
        /// </summary>
        private int CanAddCount
        {
            get
            {
                return ProductItem.OrderMaxProductCount - (dgvSelected.RowCount + AddIds.Count);
            }
        }

        /// <summary>
        /// Null hides the whole extra-filter panel. Otherwise every ComboBoxEdit in gcMore is
        /// hidden and only the given one is shown.
        /// </summary>
        private void SetMoreState(ComboBoxEdit cbo = null)
        {
            if (cbo == null)
            {
                gcMore.Visible = false; return;
            }
            foreach (var item in gcMore.Controls)
            {
                if (item is ComboBoxEdit) { ((ComboBoxEdit)item).Visible = false; }
            }
            gcMore.Visible = true;
            cbo.Visible = true;
        }

        /// <summary>
        /// Stacks the three extra combos at the same spot and size, since SetMoreState shows at
        /// most one. It makes them pick-only, fills their items, and hides them until a module
        /// needs one.
        /// </summary>
        private void SetMoreInit()
        {
            cboCommodityType.Location = new Point(5, 8);
            cboCommodityType.Size = new System.Drawing.Size(140, 20);
            cboReturnType.Location = new Point(5, 8);
            cboReturnType.Size = new System.Drawing.Size(140, 20);
            cboAllowShowZero.Location = new Point(5, 8);
            cboAllowShowZero.Size = new System.Drawing.Size(140, 20);
            cboCommodityType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboReturnType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboAllowShowZero.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            List<MyListItem> items = CommodityType.All.GetListItem(true);
            ZalbeRio.DevControlEx.ComboBoxEditHelper.LoadData(cboCommodityType, items);
            // The return-type combo offers only Default, Return and Exchanged, plus a "(不限退换)"
            // entry passed to LoadData.
            var okRepairStates = new List<int>() { OrderReturnType.Default.GetValue(), OrderReturnType.Return.GetValue(), OrderReturnType.Exchanged.GetValue() };
            var returnTypes = OrderReturnType.Default.GetListItem().Where(e => okRepairStates.Contains(e.Value)).ToList();
            ZalbeRio.DevControlEx.ComboBoxEditHelper.LoadData(cboReturnType, returnTypes, "(不限退换)");

            // Replaces the designer items with value-bearing ones: 0 shows only amounts above
            // zero, 1 also shows zero.
            List<MyListItem> showZero = new List<MyListItem> { new MyListItem(0, "只显示大于0"), new MyListItem(1, "显示大于或等于0") };
            ZalbeRio.DevControlEx.ComboBoxEditHelper.LoadData(cboAllowShowZero, showZero);
            cboCommodityType.Visible = false; cboReturnType.Visible = false; cboAllowShowZero.Visible = false;
        }


        /// <summary>
        /// Releases the designer container, which owns the bar manager and the timer, and then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderSelectHelperFrm));
            this.spcMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.gpAll = new DevExpress.XtraEditors.GroupControl();
            this.gcAll = new DevExpress.XtraGrid.GridControl();
            this.dgvAll = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.gcMore = new DevExpress.XtraEditors.GroupControl();
            this.cboAllowShowZero = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.cboReturnType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboCommodityType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtQuery = new DevExpress.XtraEditors.TextEdit();
            this.btnQueryAll = new DevExpress.XtraEditors.SimpleButton();
            this.cboObject = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.gpSelected = new DevExpress.XtraEditors.GroupControl();
            this.gcSelected = new DevExpress.XtraGrid.GridControl();
            this.dgvSelected = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tmrQuery = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).BeginInit();
            this.spcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpAll)).BeginInit();
            this.gpAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).BeginInit();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMore)).BeginInit();
            this.gcMore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAllowShowZero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReturnType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCommodityType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpSelected)).BeginInit();
            this.gpSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // spcMain
            // 
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.spcMain.Horizontal = false;
            this.spcMain.Location = new System.Drawing.Point(0, 0);
            this.spcMain.Name = "spcMain";
            this.spcMain.Panel1.Controls.Add(this.gpAll);
            this.spcMain.Panel1.Controls.Add(this.pnlQuery);
            this.spcMain.Panel1.Controls.Add(this.pnlMain);
            this.spcMain.Panel1.Text = "Panel1";
            this.spcMain.Panel2.Controls.Add(this.gpSelected);
            this.spcMain.Panel2.Text = "Panel2";
            this.spcMain.Size = new System.Drawing.Size(764, 553);
            this.spcMain.SplitterPosition = 350;
            this.spcMain.TabIndex = 0;
            this.spcMain.Text = "splitContainerControl1";
            // 
            // gpAll
            // 
            this.gpAll.Controls.Add(this.gcAll);
            this.gpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAll.Location = new System.Drawing.Point(0, 40);
            this.gpAll.Name = "gpAll";
            this.gpAll.Size = new System.Drawing.Size(764, 265);
            this.gpAll.TabIndex = 5;
            this.gpAll.Text = "可用数据信息";
            // 
            // gcAll
            // 
            this.gcAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAll.Location = new System.Drawing.Point(2, 21);
            this.gcAll.MainView = this.dgvAll;
            this.gcAll.Name = "gcAll";
            this.gcAll.Size = new System.Drawing.Size(760, 242);
            this.gcAll.TabIndex = 5;
            this.gcAll.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvAll,
            this.gridView2});
            this.gcAll.DoubleClick += new System.EventHandler(this.gcAll_DoubleClick);
            // 
            // dgvAll
            // 
            this.dgvAll.GridControl = this.gcAll;
            this.dgvAll.Name = "dgvAll";
            this.dgvAll.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcAll;
            this.gridView2.Name = "gridView2";
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.gcMore);
            this.pnlQuery.Controls.Add(this.txtQuery);
            this.pnlQuery.Controls.Add(this.btnQueryAll);
            this.pnlQuery.Controls.Add(this.cboObject);
            this.pnlQuery.Controls.Add(this.lblCategory);
            this.pnlQuery.Controls.Add(this.lblProduct);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new System.Drawing.Point(0, 0);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(764, 40);
            this.pnlQuery.TabIndex = 7;
            // 
            // gcMore
            // 
            this.gcMore.Controls.Add(this.cboAllowShowZero);
            this.gcMore.Controls.Add(this.cboReturnType);
            this.gcMore.Controls.Add(this.cboCommodityType);
            this.gcMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.gcMore.Location = new System.Drawing.Point(612, 2);
            this.gcMore.Name = "gcMore";
            this.gcMore.ShowCaption = false;
            this.gcMore.Size = new System.Drawing.Size(150, 36);
            this.gcMore.TabIndex = 7;
            this.gcMore.Text = "groupControl1";
            this.gcMore.Visible = false;
            // 
            // cboAllowShowZero
            // 
            this.cboAllowShowZero.Location = new System.Drawing.Point(104, 10);
            this.cboAllowShowZero.MenuManager = this.bmMain;
            this.cboAllowShowZero.Name = "cboAllowShowZero";
            this.cboAllowShowZero.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboAllowShowZero.Properties.Items.AddRange(new object[] {
            "只显示大于0",
            "显示大于或等于0"});
            this.cboAllowShowZero.Size = new System.Drawing.Size(41, 20);
            this.cboAllowShowZero.TabIndex = 4;
            this.cboAllowShowZero.SelectedIndexChanged += new System.EventHandler(this.cboMore_SelectedIndexChanged);
            // 
            // bmMain
            // 
            this.bmMain.AllowCustomization = false;
            this.bmMain.AllowMoveBarOnToolbar = false;
            this.bmMain.AllowQuickCustomization = false;
            this.bmMain.AllowShowToolbarsPopup = false;
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this.pnlMain;
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.MaxItemId = 12;
            this.bmMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit1,
            this.repositoryItemSpinEdit1});
            // 
            // barMain
            // 
            this.barMain.BarName = "选择主菜单";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "选择主菜单";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(2, 2);
            this.barDockControlTop.Size = new System.Drawing.Size(760, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(2, 43);
            this.barDockControlBottom.Size = new System.Drawing.Size(760, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(2, 22);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 21);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(762, 22);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 21);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.barDockControlLeft);
            this.pnlMain.Controls.Add(this.barDockControlRight);
            this.pnlMain.Controls.Add(this.barDockControlBottom);
            this.pnlMain.Controls.Add(this.barDockControlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMain.Location = new System.Drawing.Point(0, 305);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(764, 45);
            this.pnlMain.TabIndex = 2;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // cboReturnType
            // 
            this.cboReturnType.Location = new System.Drawing.Point(73, 5);
            this.cboReturnType.MenuManager = this.bmMain;
            this.cboReturnType.Name = "cboReturnType";
            this.cboReturnType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboReturnType.Size = new System.Drawing.Size(25, 20);
            this.cboReturnType.TabIndex = 5;
            this.cboReturnType.Visible = false;
            this.cboReturnType.SelectedIndexChanged += new System.EventHandler(this.cboMore_SelectedIndexChanged);
            // 
            // cboCommodityType
            // 
            this.cboCommodityType.Location = new System.Drawing.Point(22, 5);
            this.cboCommodityType.MenuManager = this.bmMain;
            this.cboCommodityType.Name = "cboCommodityType";
            this.cboCommodityType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCommodityType.Size = new System.Drawing.Size(45, 20);
            this.cboCommodityType.TabIndex = 6;
            this.cboCommodityType.SelectedIndexChanged += new System.EventHandler(this.cboMore_SelectedIndexChanged);
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(75, 10);
            this.txtQuery.MenuManager = this.bmMain;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(165, 20);
            this.txtQuery.TabIndex = 3;
            this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
            // 
            // btnQueryAll
            // 
            this.btnQueryAll.Image = ResImage.search;
            this.btnQueryAll.ImageIndex = 0;
            this.btnQueryAll.Location = new System.Drawing.Point(518, 9);
            this.btnQueryAll.Name = "btnQueryAll";
            this.btnQueryAll.Size = new System.Drawing.Size(80, 23);
            this.btnQueryAll.TabIndex = 2;
            this.btnQueryAll.Text = "查看全部";
            this.btnQueryAll.Click += new System.EventHandler(this.btnQueryAll_Click);
            // 
            // cboObject
            // 
            this.cboObject.Location = new System.Drawing.Point(315, 10);
            this.cboObject.MenuManager = this.bmMain;
            this.cboObject.Name = "cboObject";
            this.cboObject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboObject.Properties.DropDownRows = 10;
            this.cboObject.Size = new System.Drawing.Size(197, 20);
            this.cboObject.TabIndex = 1;
            this.cboObject.TextChanged += new System.EventHandler(this.cboObject_TextChanged);
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(255, 13);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(48, 14);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "供应商名:";
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(15, 13);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(48, 14);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Text = "产品检索:";
            // 
            // gpSelected
            // 
            this.gpSelected.Controls.Add(this.gcSelected);
            this.gpSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpSelected.Location = new System.Drawing.Point(0, 0);
            this.gpSelected.Name = "gpSelected";
            this.gpSelected.Size = new System.Drawing.Size(764, 198);
            this.gpSelected.TabIndex = 6;
            this.gpSelected.Text = "已选数据信息";
            // 
            // gcSelected
            // 
            this.gcSelected.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSelected.Location = new System.Drawing.Point(2, 21);
            this.gcSelected.MainView = this.dgvSelected;
            this.gcSelected.Name = "gcSelected";
            this.gcSelected.Size = new System.Drawing.Size(760, 175);
            this.gcSelected.TabIndex = 5;
            this.gcSelected.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvSelected});
            this.gcSelected.DoubleClick += new System.EventHandler(this.gcSelected_DoubleClick);
            // 
            // dgvSelected
            // 
            this.dgvSelected.GridControl = this.gcSelected;
            this.dgvSelected.Name = "dgvSelected";
            this.dgvSelected.OptionsView.ShowGroupPanel = false;
            // 
            // tmrQuery
            // 
            this.tmrQuery.Enabled = true;
            this.tmrQuery.Tick += new System.EventHandler(this.tmrQuery_Tick);
            // 
            // OrderSelectHelperFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 553);
            this.Controls.Add(this.spcMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderSelectHelperFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OrderSelectHelperFrm";
            this.Load += new System.EventHandler(this.OrderSelectHelperFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).EndInit();
            this.spcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpAll)).EndInit();
            this.gpAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMore)).EndInit();
            this.gcMore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboAllowShowZero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReturnType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCommodityType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpSelected)).EndInit();
            this.gpSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelected)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owner of bmMain and tmrQuery; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl spcMain;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraEditors.GroupControl gpSelected;
        private DevExpress.XtraGrid.GridControl gcSelected;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSelected;
        private DevExpress.XtraEditors.GroupControl gpAll;
        private DevExpress.XtraGrid.GridControl gcAll;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvAll;
        /// <summary>
        /// Registered in gcAll's view collection but not used as its main view.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Enabled from construction, so polling for debounced queries starts as soon as the form
        /// exists.
        /// </summary>
        private System.Windows.Forms.Timer tmrQuery;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.PanelControl pnlQuery;
        private DevExpress.XtraEditors.SimpleButton btnQueryAll;
        /// <summary>
        /// Its Tag carries the object id used as the query filter, apart from the displayed text.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboObject;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.LabelControl lblProduct;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.TextEdit txtQuery;
        private DevExpress.XtraEditors.ComboBoxEdit cboReturnType;
        private DevExpress.XtraEditors.ComboBoxEdit cboCommodityType;
        /// <summary>
        /// Right-docked host for the three extra filter combos, hidden until SetMoreState shows it.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl gcMore;
        private DevExpress.XtraEditors.ComboBoxEdit cboAllowShowZero;
    }
}
