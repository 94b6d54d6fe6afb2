/*
 * A WinForms order form, built on BaseOrderFrm, that shows, creates, saves, checks, unchecks,
 * deletes and prints one order made of a header and a list of product detail rows. The constructor
 * either loads an existing order into OrderItem and DetailItems through StockOrderManager.GetOrder
 * or marks the form as New. The Load handler then builds the toolbars and grid and calls
 * SetEditState, which fills defaults for a new order through Add. Detail rows come from an
 * OrderSelectHelperFrm dialog whose DataChanged event feeds AddRow, and saving runs through
 * UpdateData, which validates, copies the rows with GetDetails, calls AddOutStock and then reloads
 * the order. Each successful save, delete, check or uncheck raises DataChanged so other forms can
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using RaldeRel;

namespace RaldeRel
{
    public class CKOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Raised through OnChanged with a DataEventArgs whose Changed flag is true, after a
        /// successful save, delete, check or uncheck.
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// Detail rows of the order, also assigned as gcMain.DataSource, so grid edits and the
        /// Add/Remove calls in this form act on the same list. It is reassigned through the out
        /// parameter of GetOrder after a save, check or uncheck.
        /// </summary>
        private List<VCRKOrderDetails> DetailItems;
        /// <summary>
        /// Header of the loaded order. It stays null for a new order until a save reloads it, which
        /// is why SetEditState tests it before reading CheckState.
        /// </summary>
        private VCRKOrderHeader OrderItem;
        /// <summary>
        /// Direction value passed to every StockOrderManager call that takes one; the constructor
        /// fixes it to CRK.Out.
        /// </summary>
        private CRK CurrentCRK;

        protected override string PrimaryKeyName
        {
            get { return "StockOrderId"; }
        }

        protected override int PrimaryKeyValue
        {
            // The key is kept in the Tag of the order-code box, not in its text. Add sets that Tag
            // to null for a new order, and the delete, check and uncheck paths stop when this
            // value is zero or below.
            get { return txtOrderCode.Tag.ToInt(); }
        }

        protected override string CurrentModuleId
        {
            get
            {
                // This id drives permission checks, toolbar loading, grid layout, saved column
                // widths, order-code generation and the report file.
                return ModuleID.CKOrder;
            }
        }
        public CKOrderFrm()
            : this(0)
        {
        }

        /// <summary>
        /// 打开出库单，单据ID为0时新建
        /// </summary>
        /// <param name="orderId">出库单ID</param>
        public CKOrderFrm(int orderId)
        {
            InitializeComponent();
            CurrentCRK = CRK.Out;
            DetailItems = new List<VCRKOrderDetails>();
            // An id above zero opens an existing order in View state; zero or a negative id starts
            // a new order.
            if (orderId > 0)
            {
                // Fills OrderItem and DetailItems. If OrderItem comes back null, LoadData later
                // shows a message and closes the form.
                StockOrderManager.GetOrder(orderId, out OrderItem, out DetailItems);
                CurrentEditState = EditStatus.View;
            }
            else
            {
                // Header defaults are not filled here; the Load handler's call to
                // SetEditState(New) runs Add.
                CurrentEditState = EditStatus.New;
            }
        }

        #region Load

        /// <summary>
        /// 载入窗口
        /// </summary>
        private void CKOrderFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, CurrentModuleItem.MenuTitle);
            // Toolbar, navigation and the right-click menu items are all loaded for this module
            // before the grid is set up.
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popProduct, bmMain, CurrentModuleId, BarType.Right);
            InitGridView(dgv, this.CurrentModuleId, true, true);
            LoadCombobox();
            // Must come last because for a new order it calls Add, which fills the controls
            // configured above.
            SetEditState(this.CurrentEditState);
        }
        #endregion

        #region 事件
        /// <summary>
        /// 当选择地点时，清空明细
        /// </summary>
        private void cboWarehouse_TextChanged(object sender, EventArgs e)
        {
            // LoadData sets the loaded flag in its finally block, so warehouse text set while
            // loading leaves the rows alone. Any later change of location empties the detail list,
            // since Edit opens the product picker for the chosen warehouse.
            if (IsLoadDataCompleted())
            {
                DetailItems.Clear();
                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
        }

        /// <summary>
        /// 明细为空时双击新增产品
        /// </summary>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // Opens the product picker only when the grid has no rows; double-clicking a filled
            // grid does nothing here.
            if (this.dgv.RowCount <= 0)
                AddRow_ItemClick(null, null);
        }

        /// <summary>
        /// 如果出现右键菜单，自动选中当前行
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            ShowPopMenuProduct(CurrentEditState, e, bmMain,dgv, popProduct);
        }

        /// <summary>
        /// 保存VCRKOrder用户设置的列宽
        /// </summary>
        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            // Stores the new width for this module, with tsInfo passed as the status item.
            SetColumnWidth(this.CurrentModuleId, tsInfo, e);
        }
        #endregion

        #region 处理Item
        /// <summary>
        /// 新增
        /// </summary>
        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Switches to New, which runs Add and discards any unsaved header values and rows.
            SetEditState(EditStatus.New);
        }

        /// <summary>
        /// 保存，并按设置执行后续操作
        /// </summary>
        protected override void Update_ItemClick(object sender, ItemClickEventArgs e)
        {
            // None of the follow-up actions run unless the save succeeded; UpdateData has already
            // switched the form to View.
            if (!UpdateData())
                return;

            // The follow-up action comes from a form setting. A value that none of the cases below
            // matches leaves the saved order open in View.
            UpdateLaterEvent updateLaterCKOrderEvent = FormItem.UpdateLaterCKOrder;

            switch (updateLaterCKOrderEvent)
            {
                case UpdateLaterEvent.CheckAndStop:
                    // Passing false skips the confirmation prompt, but CheckYes still tests the
                    // check permission and returns without a message if it is missing.
                    CheckYes(false);
                    break;
                case UpdateLaterEvent.Close:
                    this.Close();
                    break;
                case UpdateLaterEvent.CheckAndPrint:
                    CheckYes(false);
                    if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.Print))
                        return;
                    // Re-running the Load handler rebuilds toolbars and grid and re-applies the
                    // current (View) state before printing.
                    CKOrderFrm_Load(null, null);
                    Print_ItemClick(null, null);
                    break;
                case UpdateLaterEvent.CheckAndNew:
                    CheckYes(false);
                    // The next order starts only with New permission; without it, the checked
                    // order stays on screen.
                    if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.New))
                        return;
                    Add_ItemClick(null, null);
                    break;

                case UpdateLaterEvent.CheckAndClose:
                    CheckYes(false);
                    this.Close();
                    break;

            }
        }

        /// <summary>
        /// 删除本出库单
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Permission, a saved key and user confirmation are tested in that order; an unsaved
            // order is ignored without a message.
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.Delete))
                return;

            if (PrimaryKeyValue <= 0)
                return;

            if (!BaseFrm.MsgBox(txtOrderCode.Text, MsgType.AskDelete))
                return;
            try
            {
                ReturnInfo rv = StockOrderManager.DeleteOrder(CurrentCRK, PrimaryKeyValue);

                // Any positive code counts as deleted here, while check and uncheck accept only
                // code 1.
                if (rv.Code > 0)
                {
                    DataEventArgs de = new DataEventArgs(true);

                    // Listeners are notified before the success message and before the form
                    // closes.
                    this.OnChanged(de);

                    BaseFrm.MsgBox("CKOrder编号" + txtOrderCode.Text + "已经成功删除");

                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.Delete, "CKOrder编号" + txtOrderCode.Text);

                    this.Close();
                }
                else
                    BaseFrm.MsgBox(rv.Message);
            }
            catch (Exception excepiton)
            {
                // On an exception the message is shown and the form stays open.
                CommonHelper.ShowErrorMsg(excepiton.Message);
            }
        }

        /// <summary>
        /// 出库单审核，审核后不可修改
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This dialog is closed in the finally block even if CheckYes throws. CheckYes opens
            // its own AutoCheck dialog as well.
            WaitDialog dlg = new WaitDialog(DialogType.Check);
            try
            {
                // true makes CheckYes ask for confirmation first.
                CheckYes(true);

            }
            finally
            {
                dlg.Close();
            }
        }

        /// <summary>
        /// CKOrder反审核
        /// </summary>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.CheckNo))
                return;

            if (PrimaryKeyValue <= 0)
                return;

            if (!BaseFrm.MsgBox("确认要反审核吗？", MsgType.Ask))
                return;

            WaitDialog dlg = new WaitDialog(DialogType.NoCheck);
            try
            {
                ReturnInfo rv = StockOrderManager.CheckNo(CurrentCRK, PrimaryKeyValue);
                // Only code 1 counts as success; any other code shows the returned message and
                // leaves the form unchanged.
                if (rv.Code!=1)
                    BaseFrm.MsgBox(rv.Message);
                else
                {
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.CheckNo, "CKOrder编号" + txtOrderCode.Text);
                    // The order is reloaded so that OrderItem.CheckState reflects the unchecked
                    // state before the toolbar buttons are reset.
                    StockOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
                    SetOrderToolBarState(bmMain,EditStatus.View,OrderItem.CheckState);

                    DataEventArgs de = new DataEventArgs(true);
                    this.OnChanged(de);
                }
            }
            finally
            {
                dlg.Close();
            }
        }

        /// <summary>
        /// CKOrder打印预览
        /// </summary>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.Print))
                return;

            // Preview mode (true), with LoadRptData supplying the report file and the current grid
            // row count passed along.
            Print(this.CurrentModuleId, this.LoadRptData, true,dgv.RowCount,-1);
        }

        /// <summary>
        /// 打印
        /// </summary>
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.Print))
                return;
            // Same call as the preview but with false, so it prints without a preview.
            Print(this.CurrentModuleId, this.LoadRptData, false, dgv.RowCount, -1);
        }
        #endregion

        #region 处理右键菜单
        /// <summary>
        /// 新增行，打开新增行窗口
        /// </summary>
        private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Behaves exactly like the Add button below the grid.
            this.btnNewProduct_Click(null, null);


        }

        /// <summary>
        /// 删除选中的产品明细行
        /// </summary>
        private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!BaseFrm.MsgBox("确定删除选定的产品吗？", MsgType.Ask))
                return;
            //先将要删除客户提取到一个集合，不能直接foreach菜单客户来删除，会出错
            var ids = GridViewHelper.GetStringSelectRowsList(dgv, "SerialNumber");
            // Reads the grid's current data source back, so the removal acts on the list that is
            // displayed.
            DetailItems = gcMain.DataSource as List<VCRKOrderDetails>;
            // Rows are matched by SerialNumber, so every row sharing a selected serial number is
            // removed. The matches are gathered into a separate list first because removing from
            // DetailItems while enumerating it would throw.
            List<VCRKOrderDetails> delList = DetailItems.Where(p =>  ids.Contains(p.SerialNumber)).ToList();
            foreach (var info in delList)
            {
                DetailItems.Remove(info);
            }

            // Reassigning and refreshing makes the grid redraw after the in-place removals.
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }


        #endregion
        #region 窗口按钮事件
        /// <summary>
        /// 弹出窗口新增产品明细
        /// </summary>
        void btnNewProduct_Click(object sender, EventArgs e)
        {
            // A key of 0 asks Edit for a new row, which opens the product picker.
            this.Edit(0);
        }

        /// <summary>
        /// 复制选中行的单元格
        /// </summary>
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            object s = dgv.GetFocusedValue();
            // Copies the value of the focused cell, not the whole row.
            Clipboard.SetDataObject(s);
        }
        #endregion

        #region 系统公共事件
        /// <summary>
        /// 对CKOrder作出库表审核操作
        /// </summary>
        private void CheckYes(bool allowMsgbox = true)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.CheckYes))
                return;


            // An unsaved order cannot be checked; this returns without a message.
            if (PrimaryKeyValue <= 0)
                return;
            // Toolbar clicks pass true and get the prompt; the save follow-ups pass false.
            if (allowMsgbox == true)
            {
                if (!BaseFrm.MsgBox("CKOrder一经审核后将不可更改，确认要审核吗？ ", MsgType.Ask))
                    return;
            }
            WaitDialog dlg = new WaitDialog(DialogType.AutoCheck);

            try
            {
                ReturnInfo rv = StockOrderManager.CheckYes(CurrentCRK, PrimaryKeyValue);
                // Only code 1 is treated as success.
                if (rv.Code == 1)
                {
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.CheckYes, "CKOrder编号" + txtOrderCode.Text);
                    // Reloading refreshes CheckState so SetOrderToolBarState can disable editing
                    // for a checked order.
                    StockOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
                    SetOrderToolBarState(bmMain, EditStatus.View, OrderItem.CheckState);

                    DataEventArgs de = new DataEventArgs(true);
                    this.OnChanged(de);
                }
                else
                    BaseFrm.MsgBox(rv.Message);

            }
            finally
            {
                dlg.Close();
            }
        }

        /// <summary>
        /// 触发数据改变事件
        /// </summary>
        void OnChanged(DataEventArgs e)
        {
            // The event is invoked only when at least one handler is attached.
            if (DataChanged != null)
                DataChanged(e);
        }

        /// <summary>
        /// 设置窗口的状态
        /// </summary>
        protected override void SetEditState(EditStatus state)
        {
            this.CurrentEditState = state;
            // A new order has no OrderItem yet, so a null CheckState is passed to the toolbar
            // setup.
            SetOrderToolBarState(bmMain, state, OrderItem==null?null:OrderItem.CheckState);

            // View locks the header group and the grid and hides the Add button; New first resets
            // the form through Add and then unlocks them. Any other state changes only the toolbar
            // and the code box.
            if (state == EditStatus.View)
            {
                GroupControlHelper.SetReadonly(gcTitle, true);
                btnNewProduct.Visible = false;
                dgv.OptionsBehavior.Editable = false;
            }
            else if (state == EditStatus.New)
            {
                Add();
                GroupControlHelper.SetReadonly(gcTitle, false);
                btnNewProduct.Visible = true;
                dgv.OptionsBehavior.Editable = true;
            }

            // The order code stays read-only in every state because it is always generated or
            // loaded, never typed.
            txtOrderCode.SetReadonlyOn();
        }
        #endregion

        #region 数据处理函数
        /// <summary>
        /// 新增
        /// </summary>
        private void Add()
        {
            //自动获取当前用户名称和仓库名称
            ZalbeRio.Data.VUser LoginUserItem = UserManager.CurrentUser as VUser;
            // The warehouse defaults to the session's current warehouse. Setting Text here fires
            // cboWarehouse_TextChanged, which clears the rows once loading has finished; Add
            // clears them again below in any case.
            cboWarehouse.Tag = UserManager.CurrentWarehouse.WarehouseId;
            cboWarehouse.Text = UserManager.CurrentWarehouse.WarehouseName;

            // 清空出库类型
            cboCRKType.SelectedIndex = -1;

            //默认日期为当前日期
            txtOrderDt.Text = DateTime.Now.ToString("yyyy-MM-dd");

            // The order user defaults to the logged-in user, whose id goes into the Tag.
            cboOrderUser.Tag = LoginUserItem.UserId;
            cboOrderUser.Text = LoginUserItem.UserName;

            // 备注
            txtRemark.Text = "";

            // 自动生成CKOrder单号
            txtOrderCode.Tag = null;
            // A new code is generated on every call, and the null Tag above marks the order as not
            // yet saved.
            txtOrderCode.Text = StockOrderManager.GetNewOrderCode(CurrentModuleId, -1);

            // 清空详细列表
            DetailItems.Clear();
            // DetailItems is emptied in place and re-bound, so the grid and the list stay the same
            // object.
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }
        /// <summary>
        /// 载入数据窗口
        /// </summary>
        protected override void LoadData()
        {
            // 根据CKOrderId取得CKOrder主体信息,并显示在窗体头信息中
            try
            {
                // A new order has nothing to load, but the finally block still marks loading as
                // complete.
                if (CurrentEditState == EditStatus.New)
                {
                    return;
                }
                // Reached when GetOrder found no order for the id passed to the constructor.
                if (OrderItem == null)
                {
                    BaseFrm.MsgBox("没有找到对应的CKOrder数据");
                    this.Close();
                    return;
                }


                // Putting the id into the Tag is what makes PrimaryKeyValue non-zero for a loaded
                // order.
                txtOrderCode.Tag = OrderItem.OrderId;
                txtOrderCode.Text = OrderItem.OrderCode;
                cboOrderUser.Text = OrderItem.OrderUser;
                cboCRKType.SetSelectItem(OrderItem.CRKType, 0);
                cboWarehouse.SetTextValue(OrderItem.WarehouseName, OrderItem.WarehouseId);
                txtOrderDt.Text = OrderItem.OrderDt.ToString("yyyy-MM-dd");
                txtCreatedUser.Text = OrderItem.CreatedUser;

                txtRemark.Text = OrderItem.Remark;
                cboSupplier.SetTextValue(OrderItem.SupplierName, OrderItem.SupplierId);

                // 取得CKOrder详细信息, 并显示在DataGridView中
                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
            finally
            {
                // This runs on every exit path, including the early returns, so the
                // warehouse-change handler starts clearing rows only after this point.
                SetLoadDataCompleted();
            }
        }

        /// <summary>
        /// 载入窗体的默认数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            // Fills the type list with the CRK.Out types only and disables typing, so a value must
            // be picked from the list.
            LoadDataHelper.LoadDataForCRKType(cboCRKType, CRK.Out, "", DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor);
            // The supplier, warehouse and user boxes each get a select-only lookup grid from their
            // helper module.
            cboSupplier.SetDataGrid(ModuleID.SupplierHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown);
            cboWarehouse.SetDataGrid(ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown);
            cboOrderUser.SetDataGrid(ModuleID.UserHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown);

            // 数据控件初始化
            txtOrderDt.SetToday();
            txtOrderDt.SetFormatDate("yyyy-MM-dd");
            txtOrderCode.SetTextAlignment(DevExpress.Utils.HorzAlignment.Center);
            txtCreatedUser.SetReadonlyOn();
            txtOrderCode.SetReadonlyOn();

            // Leaves room in the row indicator column.
            dgv.IndicatorWidth = 30;
            // Makes the bottom panel, which holds the creator field, read-only.
            PanelControlHelper.SetReadonly(pnlButtom, true);
        }

        /// <summary>
        /// 当其他页面维护了供应商或地址类型后，可以同步更新本页面的下拉列表
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            // Runs only when another form reports a change. In New state, editing is switched back
            // on and the lookup lists reloaded after the grid is rebuilt so the new order stays
            // editable.
            if (e.Changed)
            {
                InitGridView(dgv, this.CurrentModuleId, true, true);

                if (CurrentEditState == EditStatus.New)
                {
                    dgv.OptionsBehavior.Editable = true;
                    LoadCombobox();
                }
            }
        }

        /// <summary>
        /// 载入其他窗口产品作为产品明细
        /// </summary>
        private void AddRow(OrderDataEventArgs e)
        {
            // Returns early when the picker reports no change, a null list or an empty list.
            if (!e.Changed)
                return;

            List<ZalbeRio.BLL.VFullOrderList> fullOrderList = e.FullOrderList;

            if (fullOrderList == null)
                return;

            if (fullOrderList.Count() == 0)
                return;

            foreach (var info in fullOrderList)
            {
                // The row limit is checked before each item. For example, with a limit of 50 and
                // 48 rows, picking 5 items adds 2, shows the message once, and drops the other 3.
                if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    BaseFrm.MsgBox("每次订单最多" + ProductItem.OrderMaxProductCount + "种产品，若要改变此限制，请修改CS.ini文件");
                    break;
                }

                VCRKOrderDetails details = new VCRKOrderDetails();
                details.ProductGuid = info.ProductGuid;
                details.SerialNumber = info.SerialNumber;
                details.ProductId = info.ProductId;
                details.ProductName = info.ProductName;
                details.BarCode = info.BarCode;
                // Every picked item starts with quantity 1 and the picker's price; the user can
                // change these in the grid.
                details.Quantity = 1;
                details.Price = info.Price;
                details.GoodType = info.GoodType;

                DetailItems.Add(details);
            }
            gcMain.DataSource = this.DetailItems;
            gcMain.RefreshDataSource();
        }

        /// <summary>
        /// Validates the header and rows, builds the header object, and saves it with the detail
        /// copy from GetDetails. Checks run in order and the first failure returns false, so later
        /// checks and the save are skipped.
        /// </summary>
        private bool UpdateData()
        {
            // 出库类型校验
            if (cboCRKType.IsNullOrEmpty(lblCRKType))
                return false;

            // A type whose value is zero or below is rejected.
            if (cboCRKType.GetValueToInt(0).Value <= 0)
                return false;

            // 地点校验
            if (cboWarehouse.IsNullOrEmpty(lblWarehouse))
                return false;

            // 日期校验
            if (txtOrderDt.IsNullOrEmpty(lblOrderDt))
                return false;

            if (txtOrderCode.IsNullOrEmpty(lblOrderCode))
                return false;

            //判断出库明细是否有数据
            if (dgv.RowCount <= 0 || DetailItems == null || DetailItems.Count == 0)
            {
                BaseFrm.MsgBox("出库明细不能为空");
                return false;

            }

            //判断是否领料不足
            ReturnInfo result = StockOrderManager.IsCanOutStock(GridViewHelper.GetStringList(dgv, "SerialNumber"));

            if (result.Code != 1)
            {
                BaseFrm.MsgBox(result.Message);
                return false;
            }

            // Ends any open cell edit so the edited value is written into the row before
            // GetDetails copies it.
            dgv.CloseEditor();

            // 取得出库单的数据
            TCRKOrder item = new TCRKOrder();
            item.OrderCode = txtOrderCode.Text.Trim();
            // For a new order this comes from the null Tag set by Add; for an existing one it is
            // the loaded id.
            item.OrderId = txtOrderCode.Tag.ToInt();
            item.WarehouseId = cboWarehouse.Tag.ToInt();
            item.WarehouseName = cboWarehouse.Text;
            item.CRKType = cboCRKType.GetValueToInt(0).Value;
            item.OrderUser = cboOrderUser.Text;
            item.OrderDt = txtOrderDt.DateTime;
            item.Remark = txtRemark.Text;
            // The supplier is optional, so its id is converted to a nullable int.
            item.SupplierId = cboSupplier.Tag.ToNullInt();
            item.SupplierName = cboSupplier.Text;

            if (!IsVaildDetails())
                return false;

            //获取列表数据
            var details = GetDetails();

            try
            {
                // Header and row copies are saved in one call; code 1 means success.
                ReturnInfo rv = StockOrderManager.AddOutStock(item, details);

                if (rv.Code == 1)
                {
                    // The id is read back from item after the call and used to reload the order,
                    // so the form shows the stored data.
                    txtOrderCode.Tag = item.OrderId;
                    StockOrderManager.GetOrder(item.OrderId, out OrderItem, out DetailItems);
                    // Switching to View locks the form; the save follow-ups in Update_ItemClick
                    // act on this state.
                    SetEditState(EditStatus.View);
                    BaseFrm.MsgBox("出库单已经成功保存:" + item.OrderCode);
                    DataEventArgs de = new DataEventArgs(true);

                    this.OnChanged(de);

                    return true;
                }
                else
                {
                    BaseFrm.MsgBox(rv.Message);
                    return false;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Entity validation failures are formatted by Utils.GetError before being shown;
                // other exceptions show their plain message.
                BaseFrm.MsgBox(Utils.GetError(ex));
                return false;
            }
            catch (Exception excepiton)
            {
                BaseFrm.MsgBox(excepiton.Message);
                return false;
            }
        }

        /// <summary>
        /// 弹出对话框提示出库无效产品
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="fieldName"></param>
        private void MsgGridVaildMsg(int rowIndex, string fieldName)
        {
            string vaildTag = "";
            // The column caption is used only if the field exists in the grid; otherwise the
            // message shows an empty name.
            if (GridViewHelper.Contains(dgv, fieldName))
                vaildTag = dgv.Columns[fieldName].Caption;

            // Row numbers are shown 1-based: index 2 appears as row 3.
            BaseFrm.MsgBox(string.Format("第{0}行 {1} 不符合出库要求 ,该产品在该地点没有合适库存", (rowIndex+1),vaildTag));

            if (GridViewHelper.Contains(dgv, fieldName))
                dgv.SelectCell(rowIndex, dgv.Columns[fieldName]);
        }

        /// <summary>
        /// 验证产品明细
        /// </summary>
        /// <returns></returns>
        private bool IsVaildDetails()
        {
            return true;
        }

        private List<VCRKOrderDetails> GetDetails()
        {
            // Reads the grid's data source rather than the field, so it copies exactly what is
            // bound and displayed.
            List<VCRKOrderDetails> formDetails = gcMain.DataSource as List<VCRKOrderDetails>;

            List<VCRKOrderDetails> details = new List<VCRKOrderDetails>();

            VCRKOrderDetails info;
            foreach (var vd in formDetails)
            {
                // Each row is copied into a new object. Text fields pass through ObjToString, and
                // PlanCompleteDt is always cleared to null.
                info = new VCRKOrderDetails();
                info.ProductGuid = vd.ProductGuid;
                info.SerialNumber = vd.SerialNumber;
                info.ProductId = vd.ProductId;
                info.ProductName = vd.ProductName.ObjToString();
                info.Quantity = vd.Quantity;
                info.Price = vd.Price;
                info.BuyDt = vd.BuyDt;
                info.SaleDt = vd.SaleDt;
                info.InvoiceNo = vd.InvoiceNo.ObjToString();
                info.BarCode = vd.BarCode.ObjToString();
                info.DetailsRemark = vd.DetailsRemark.ObjToString();
                info.PlanCompleteDt = null;
                info.GoodType = vd.GoodType;


                details.Add(info);
            }
            return details;

        }

        /// <summary>
        /// 编辑CKOrder
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            // Serial numbers already in the grid are handed to the picker along with the
            // warehouse.
            List<string> selectedSerialNumber = GridViewHelper.GetStringList(dgv, "SerialNumber");

            int? warehouseId= cboWarehouse.Tag.ToNullInt();
            // The warehouse needs both an id in the Tag and visible text; otherwise the user is
            // told the location is required and focus moves to that box.
            if (warehouseId.HasValue && cboWarehouse.Text.HasValue() )
            {
                OrderSelectHelperFrm proDiag = new OrderSelectHelperFrm(ModuleID.CKOrderHelper, warehouseId.Value, ObjectType.Warehouse, warehouseId, selectedSerialNumber);
                // Items confirmed in the picker come back through AddRow. The dialog is modal, so
                // rows are appended before Edit returns.
                proDiag.DataChanged += new OrderDetailsEditEventHandler(this.AddRow);

                proDiag.ShowDialog(this);
            }
            else
            {
                BaseFrm.MsgBox("[" + lblWarehouse.Text + "]不能为空");
                cboWarehouse.Focus();
            }
        }

        /// <summary>
        /// 加载报表数据
        /// </summary>
        protected override void LoadRptData()
        {
            // Loads this module's report layout into Report.
            ReportHelper.LoadReportFile(Report, this.CurrentModuleId);
        }

        /// <summary>
        /// 回调填充报表，用于预览时正常显示
        /// </summary>
        protected override void ReportFetchRecord()
        {
            // Report rows are fetched by the loaded order's id, so OrderItem must be set when this
            // runs, and are converted to a DataTable for the report.
            DataTable dt = StockOrderManager.GetOrderList(OrderItem.OrderId).ToDataTable();
            Utility.FillRecordToReport(Report,dt);

        }
        #endregion
        #region PrivateMethod
        /// <summary>
        /// 载入下拉列表
        /// </summary>
        void LoadCombobox()
        {
            // Fills the grid's good-type lookup used by the detail column.
            LoadDataHelper.LoadGoodTypeGridData_GoodFirst(dgv);
        }

        #endregion

        #region 系统自动生成代码
        private DevExpress.XtraBars.BarManager bmMain;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.TextEdit txtOrderCode;
        private DevExpress.XtraEditors.LabelControl lblOrderCode;
        private DevExpress.XtraEditors.DateEdit txtOrderDt;
        private DevExpress.XtraEditors.LabelControl lblOrderDt;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtCreatedUser;
        private DevExpress.XtraEditors.LabelControl lblCreatedUser;
        private DevExpress.XtraBars.PopupMenu popProduct;
        private DevExpress.XtraEditors.GroupControl gcTitle;
        private DevExpress.XtraEditors.LabelControl lblOrderTitle;
        /// <summary>
        /// Status bar item that SetColumnWidth receives when column widths change.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.SimpleButton btnNewProduct;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrderUser;
        private DevExpress.XtraEditors.LabelControl lblOrderUser;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraEditors.ComboBoxEdit cboCRKType;
        private DevExpress.XtraEditors.LabelControl lblCRKType;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.ComboBoxEdit cboWarehouse;
        private DevExpress.XtraEditors.LabelControl lblSupplier;
        private DevExpress.XtraEditors.ComboBoxEdit cboSupplier;

        /// <summary>
        ///  清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components, such as the bar manager and popup menu,
            // before the base class disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CKOrderFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            this.popProduct = new DevExpress.XtraBars.PopupMenu(this.components);
            this.gcTitle = new DevExpress.XtraEditors.GroupControl();
            this.lblSupplier = new DevExpress.XtraEditors.LabelControl();
            this.cboSupplier = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.cboCRKType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCRKType = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTitle)).BeginInit();
            this.gcTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCRKType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrderUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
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
            this.bmMain.MaxItemId = 21;
            this.bmMain.StatusBar = this.bar3;
            // 
            // barMain
            // 
            this.barMain.BarName = "工具栏2";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "工具栏2";
            // 
            // bar3
            // 
            this.bar3.BarName = "状态栏1";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tsInfo)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "状态栏1";
            this.bar3.Visible = false;
            // 
            // tsInfo
            // 
            this.tsInfo.Caption = "欢迎";
            this.tsInfo.Id = 20;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(794, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 495);
            this.barDockControlBottom.Size = new System.Drawing.Size(794, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 475);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(794, 20);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 475);
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblOrderCode.Location = new System.Drawing.Point(600, 50);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(24, 14);
            this.lblOrderCode.TabIndex = 4;
            this.lblOrderCode.Text = "单号:";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.EditValue = "(新单)";
            this.txtOrderCode.Location = new System.Drawing.Point(645, 50);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(120, 20);
            this.txtOrderCode.TabIndex = 4;
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.EditValue = null;
            this.txtOrderDt.Location = new System.Drawing.Point(441, 50);
            this.txtOrderDt.MenuManager = this.bmMain;
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Size = new System.Drawing.Size(120, 20);
            this.txtOrderDt.TabIndex = 2;
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblOrderDt.Location = new System.Drawing.Point(396, 50);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(24, 14);
            this.lblOrderDt.TabIndex = 4;
            this.lblOrderDt.Text = "日期:";
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(396, 106);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(24, 14);
            this.lblRemark.TabIndex = 4;
            this.lblRemark.Text = "备注:";
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Location = new System.Drawing.Point(645, 13);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(36, 14);
            this.lblCreatedUser.TabIndex = 4;
            this.lblCreatedUser.Text = "制单人";
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(690, 10);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Size = new System.Drawing.Size(75, 20);
            this.txtCreatedUser.TabIndex = 9;
            // 
            // popProduct
            // 
            this.popProduct.Manager = this.bmMain;
            this.popProduct.Name = "popProduct";
            // 
            // gcTitle
            // 
            this.gcTitle.Controls.Add(this.lblSupplier);
            this.gcTitle.Controls.Add(this.cboSupplier);
            this.gcTitle.Controls.Add(this.cboWarehouse);
            this.gcTitle.Controls.Add(this.lblWarehouse);
            this.gcTitle.Controls.Add(this.cboCRKType);
            this.gcTitle.Controls.Add(this.lblCRKType);
            this.gcTitle.Controls.Add(this.txtRemark);
            this.gcTitle.Controls.Add(this.lblOrderTitle);
            this.gcTitle.Controls.Add(this.txtOrderCode);
            this.gcTitle.Controls.Add(this.lblOrderDt);
            this.gcTitle.Controls.Add(this.txtOrderDt);
            this.gcTitle.Controls.Add(this.cboOrderUser);
            this.gcTitle.Controls.Add(this.lblRemark);
            this.gcTitle.Controls.Add(this.lblOrderUser);
            this.gcTitle.Controls.Add(this.lblOrderCode);
            this.gcTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcTitle.Location = new System.Drawing.Point(0, 20);
            this.gcTitle.Name = "gcTitle";
            this.gcTitle.ShowCaption = false;
            this.gcTitle.Size = new System.Drawing.Size(794, 132);
            this.gcTitle.TabIndex = 18;
            this.gcTitle.Text = "Appointment";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(30, 106);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(48, 14);
            this.lblSupplier.TabIndex = 19;
            this.lblSupplier.Text = "供应商:";
            // 
            // cboSupplier
            // 
            this.cboSupplier.Location = new System.Drawing.Point(90, 103);
            this.cboSupplier.MenuManager = this.bmMain;
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSupplier.Size = new System.Drawing.Size(255, 20);
            this.cboSupplier.TabIndex = 18;
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.Location = new System.Drawing.Point(90, 76);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.cboWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboWarehouse.Size = new System.Drawing.Size(255, 20);
            this.cboWarehouse.TabIndex = 1;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWarehouse.Location = new System.Drawing.Point(30, 76);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(24, 14);
            this.lblWarehouse.TabIndex = 17;
            this.lblWarehouse.Text = "地点:";
            // 
            // cboCRKType
            // 
            this.cboCRKType.Location = new System.Drawing.Point(90, 50);
            this.cboCRKType.Name = "cboCRKType";
            this.cboCRKType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.cboCRKType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboCRKType.Size = new System.Drawing.Size(255, 20);
            this.cboCRKType.TabIndex = 0;
            // 
            // lblCRKType
            // 
            this.lblCRKType.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCRKType.Location = new System.Drawing.Point(30, 50);
            this.lblCRKType.Name = "lblCRKType";
            this.lblCRKType.Size = new System.Drawing.Size(48, 14);
            this.lblCRKType.TabIndex = 17;
            this.lblCRKType.Text = "出库类型:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(441, 103);
            this.txtRemark.MenuManager = this.bmMain;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 500;
            this.txtRemark.Size = new System.Drawing.Size(324, 20);
            this.txtRemark.TabIndex = 5;
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.Location = new System.Drawing.Point(345, 10);
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Size = new System.Drawing.Size(69, 27);
            this.lblOrderTitle.TabIndex = 12;
            this.lblOrderTitle.Text = "出库单";
            // 
            // cboOrderUser
            // 
            this.cboOrderUser.Location = new System.Drawing.Point(441, 76);
            this.cboOrderUser.Name = "cboOrderUser";
            this.cboOrderUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboOrderUser.Size = new System.Drawing.Size(120, 20);
            this.cboOrderUser.TabIndex = 3;
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.Location = new System.Drawing.Point(396, 76);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Size = new System.Drawing.Size(36, 14);
            this.lblOrderUser.TabIndex = 4;
            this.lblOrderUser.Text = "销售员";
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnNewProduct);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 455);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(794, 40);
            this.pnlButtom.TabIndex = 23;
            // 
            // btnNewProduct
            // 
            this.btnNewProduct.Image = ResImage.AddRow;
            this.btnNewProduct.ImageIndex = 0;
            this.btnNewProduct.Location = new System.Drawing.Point(15, 10);
            this.btnNewProduct.Name = "btnNewProduct";
            this.btnNewProduct.Size = new System.Drawing.Size(80, 23);
            this.btnNewProduct.TabIndex = 6;
            this.btnNewProduct.Text = "添加";
            this.btnNewProduct.Click += new System.EventHandler(this.btnNewProduct_Click);
            // 
            // gcMain
            // 
            this.gcMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 152);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(794, 303);
            this.gcMain.TabIndex = 33;
            this.gcMain.TabStop = false;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            // 
            // CKOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 522);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.gcTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CKOrderFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CKOrderFrm";
            this.Load += new System.EventHandler(this.CKOrderFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTitle)).EndInit();
            this.gcTitle.ResumeLayout(false);
            this.gcTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCRKType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrderUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
