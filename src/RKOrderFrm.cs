/*
 * Edits one stock-in order: a header with type, warehouse, date, order user, supplier and remark,
 * above a grid of product rows. The constructor either loads an existing order through
 * StockOrderManager.GetOrder into OrderItem and DetailItems or starts in New state, and
 * SetEditState switches the header and grid between read-only and editable. Products chosen in
 * ProductSelectHelperFrm come back through AddRow, which appends rows to DetailItems, the list
 * bound to gcMain. Saving validates the header and quantities, copies the rows through GetDetails,
 * calls AddInStock, reloads the order and raises DataChanged. Approval and rejection reload the
 * order after the call, while deletion raises DataChanged and closes the form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Skins;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// Stock-in order form built on BaseOrderFrm; CurrentCRK stays CRK.In, so every
    /// StockOrderManager call that takes a direction treats the order as inbound.
    /// </summary>
    public class RKOrderFrm : BaseOrderFrm
    {    
        #region 事件定义

        /// <summary>
        /// Combined delegate behind DataChanged. The accessors below replace it atomically, and
        /// OnChanged invokes it.
        /// </summary>
        private DataChangedEventHandler bdm;

        /// <summary>
        /// Product rows shown in gcMain. GetOrder replaces this list on each reload, and DeleteRow
        /// reassigns it from the grid's data source, so code that changes rows must rebind gcMain
        /// afterwards.
        /// </summary>
        private List<VCRKOrderDetails> DetailItems;
        /// <summary>
        /// Loaded order header. It is null until GetOrder succeeds, so SetEditState passes a null
        /// check state for a new form and LoadData closes the form when it is still null outside
        /// New.
        /// </summary>
        private VCRKOrderHeader OrderItem;
        /// <summary>
        /// Direction passed to DeleteOrder, CheckYes and CheckNo; it is set once in the
        /// constructor.
        /// </summary>
        private CRK CurrentCRK;

        /// <summary>
        /// 保存修改事件
        /// </summary>
        public event DataChangedEventHandler DataChanged
        {
            // Lock-free subscribe: read bdm, build the combined delegate, and store it only if bdm
            // still holds the value that was read; if another thread changed bdm in between,
            // CompareExchange returns the newer value and the loop retries with it.
            add
            {
                DataChangedEventHandler dataChangedEventHandler;
                DataChangedEventHandler dataChangedEventHandler2 = this.bdm;
                do
                {
                    dataChangedEventHandler = dataChangedEventHandler2;
                    DataChangedEventHandler value2 = (DataChangedEventHandler)System.Delegate.Combine(dataChangedEventHandler, value);
                    dataChangedEventHandler2 = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref this.bdm, value2, dataChangedEventHandler);
                }
                while (dataChangedEventHandler2 != dataChangedEventHandler);
            }
            // Same retry loop as add, but Delegate.Remove drops the handler; removing a handler
            // that was never added leaves the delegate as it was, and the loop ends on the first
            // pass.
            remove
            {
                DataChangedEventHandler dataChangedEventHandler;
                DataChangedEventHandler dataChangedEventHandler2 = this.bdm;
                do
                {
                    dataChangedEventHandler = dataChangedEventHandler2;
                    DataChangedEventHandler value2 = (DataChangedEventHandler)System.Delegate.Remove(dataChangedEventHandler, value);
                    dataChangedEventHandler2 = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref this.bdm, value2, dataChangedEventHandler);
                }
                while (dataChangedEventHandler2 != dataChangedEventHandler);
            }
        }
        #endregion

        /// <summary>
        /// 新建入库单
        /// </summary>
        public RKOrderFrm()
            : this(0)
        {
        }

        /// <summary>
        /// 打开入库单，单据ID为0时新建
        /// </summary>
        /// <param name="orderId">入库单ID</param>
        public RKOrderFrm(int orderId)
        {
            InitializeComponent();
            CurrentCRK = CRK.In;
            DetailItems = new List<VCRKOrderDetails>();
            // Any id above 0 opens that order read-only; 0 or a negative id starts a blank order.
            // GetOrder fills both out parameters, so the empty list created above is replaced.
            if (orderId > 0)
            {
                StockOrderManager.GetOrder(orderId, out OrderItem, out DetailItems);
                CurrentEditState = EditStatus.View;
            }
            else
            {
                CurrentEditState = EditStatus.New;
            }
        }

        #region 重载定义  
        ///针对视图表名称的实现,模块之间采用主键方式引用
        protected override string PrimaryKeyName
        {
            get
            {
                // Key column name the base form uses to refer to this module's records.
                return "OrderId";
            }
        }
        ///针对视图表主键值的实现,模块之间采用主键方式引用
        protected override int PrimaryKeyValue
        {
            get
            {
                // The order id lives in txtOrderCode.Tag: LoadData and a successful save set it,
                // and Add clears it, so an unsaved order yields the fallback 0 and every guard
                // that checks PrimaryKeyValue <= 0 skips it.
                return txtOrderCode.Tag.ToInt(0);
            }
        }
        ///针对模块编号的实现,可以为不同的模块编写相应的处理
        protected override string CurrentModuleId
        {
            get
            {
                return ZalbeRio.BLL.ModuleID.RKOrder;
            }
        }
        #endregion 

        #region 模块事件定义
        //自定义加载处理
        private void RKOrderFrm_Load(object sender, EventArgs e)
        {
            //加载模块信息
            SetFromInfo(this, CurrentModuleItem.MenuTitle);
            // Builds the navigation items, the top toolbar and the right-click popup menu from
            // this module's configuration.
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popProduct, bmMain, CurrentModuleId, BarType.Right);

            //网格初始化
            InitGridView(dgv, CurrentModuleId, true, true);
            // Good-type choices for the grid must be loaded before SetEditState applies the state
            // chosen in the constructor, which for New also resets the header through Add.
            LoadCombobox();
            SetEditState(CurrentEditState);
        }

        //仓库切换成功后，清空明细数据
        private void cboWarehouse_TextChanged(object sender, EventArgs e)
        {
            // Switching warehouse discards rows picked for the previous one; the load check keeps
            // the clear from running before SetLoadDataCompleted marks loading as finished.
            if (IsLoadDataCompleted())
            {
                DetailItems.Clear();
                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
        }
        //双击明细部分增加
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-click opens the product picker only when the grid has no rows; with rows
            // present it does nothing.
            if (dgv.RowCount <= 0)
            {
                AddRow_ItemClick(null, null);
            }
        }

        //鼠标事件
        private void dgv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Lets the base helper decide, from the current edit state, whether the product popup
            // menu opens at the mouse position.
            ShowPopMenuProduct(CurrentEditState, e, this.bmMain, dgv, popProduct);
        }

        //记录布局改变
        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // Remembers the new column width for this module and reports it in the status item
            // tsInfo.
            SetColumnWidth(CurrentModuleId, this.tsInfo, e);
        }
        #endregion

        #region biaMainMenu菜单事件处理
        //明细 Del
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletion needs the delete right, a saved order (key above 0) and a confirmed prompt;
            // any failed check returns without a message from this method.
            if (!IsAuthority(CurrentModuleId, ActionType.Delete))
            {
                return;
            }
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            if (BaseFrm.MsgBox(txtOrderCode.Text, MsgType.AskDelete) != true)
            {
                return;
            }
            try
            {
                ReturnInfo ri = StockOrderManager.DeleteOrder(CurrentCRK, this.PrimaryKeyValue);
                // Deletion counts any positive code as success, while approval and rejection below
                // require exactly 1.
                if (ri.Code > 0)
                {
                    DataEventArgs e1 = new DataEventArgs(true);
                    // Listeners are notified before the form closes, so lists that show this order
                    // can drop it.
                    OnChanged(e1);
                    BaseFrm.MsgBox("订单“" + txtOrderCode.Text + "”成功！", MsgType.Msg);
                    //记录操作日志
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, "订单“" + txtOrderCode.Text);
                    //关闭窗体
                    this.Close();
                }
                else
                {
                    BaseFrm.MsgBox(ri.Message, MsgType.Msg);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }

        //主表 审核通过
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait dialog is closed in finally, so it goes away even if CheckYes throws;
            // CheckYes(true) still asks for confirmation first.
            WaitDialog l = new WaitDialog(DialogType.Check);
            try
            {
                CheckYes(true);
            }
            finally
            {
                l.Close();
            }
        }

        //主表 审核不通过
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.CheckNo))
            {
                return;
            }
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            if (BaseFrm.MsgBox("您确定不审批这个主表吗？", MsgType.Ask) != true)
            {
                return;
            }
            // The wait dialog opens only after the rights, key and confirmation checks pass; an
            // early return inside the try still reaches the finally that closes it.
            WaitDialog l = new WaitDialog(DialogType.NoCheck);
            try
            {
                ReturnInfo ri = StockOrderManager.CheckNo(CurrentCRK, this.PrimaryKeyValue);
                if (ri.Code != 1)
                {
                    BaseFrm.MsgBox(ri.Message, MsgType.Msg);
                    return;
                }
                //记录操作日志
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckNo, "订单“" + txtOrderCode.Text);
                // Reloading gives the new CheckState, which decides which toolbar buttons
                // SetOrderToolBarState enables.
                StockOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
                SetOrderToolBarState(bmMain, EditStatus.View, OrderItem.CheckState);
                DataEventArgs e1 = new DataEventArgs(true);
                OnChanged(e1);
            }
            finally
            {
                l.Close();
            }
        }

        //新增
        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            // SetEditState(New) runs Add, which resets the header, generates a new order code and
            // empties the rows.
            SetEditState(EditStatus.New);
        }
        //修改
        protected override void Update_ItemClick(object sender, ItemClickEventArgs e)
        {
            // After a failed save the form stays in its current state with the user's input in
            // place.
            if (!UpdateData())
            {
                return;
            }
            UpdateLaterEvent fut = FormItem.UpdateLaterRKOrder;
            // The follow-up action after a successful save comes from the UpdateLaterRKOrder
            // setting; a value not listed here leaves the saved order open in View state.
            switch (fut)
            {
                case UpdateLaterEvent.Close:
                    Close();
                    break;
                case UpdateLaterEvent.CheckAndStop:
                    // false skips the approval prompt; CheckYes still checks the approval right
                    // and the saved key.
                    CheckYes(false);
                    return;
                case UpdateLaterEvent.CheckAndNew:
                    CheckYes(false);
                    // A new blank order starts only if the user also has the New right; otherwise
                    // the approved order stays on screen.
                    if (!IsAuthorityAndList(CurrentModuleId, ActionType.New))
                        return;
                    Add_ItemClick(null, null);
                    break;
                case UpdateLaterEvent.CheckAndClose:
                    CheckYes(false);
                    Close();
                    break;
                case UpdateLaterEvent.CheckAndPrint:
                    CheckYes(false);
                    if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print))
                        return;
                    // Reruns the load handler, which rebuilds the bars, grid layout and good-type
                    // choices and reapplies CurrentEditState, and then prints without preview.
                    RKOrderFrm_Load(null, null);
                    this.Print_ItemClick(null, null);
                    break;
            }
        }

        //放弃
        protected override void Cancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only switches to View: the fields are not reloaded from OrderItem, so unsaved edits
            // stay visible but read-only.
            SetEditState(EditStatus.View);
        }
                 
        //主表 打印-查看
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print))
            {
                return;
            }
            // Preview and direct print differ only in the flag passed to Print: true here and
            // false in Print_ItemClick; the row count comes from the grid.
            Print(CurrentModuleId, new LoadRptDataEventHandler(LoadRptData), true, dgv.RowCount);
        }

        //主表 打印
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print))
            {
                return;
            }
            Print(CurrentModuleId, new LoadRptDataEventHandler(LoadRptData), false, dgv.RowCount);
        }
        #endregion 

        #region popPupMenu 菜单事件处理

        //增行
        private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnNewProduct_Click(null, null);
        }

        //删除行
        private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (BaseFrm.MsgBox("您确定删除选中明细吗吗？", MsgType.Ask) != true)
            {
                return;
            }
            // Rows are matched by SerialNumber. AddRow gives each new row a fresh Guid string, so
            // the match removes just the selected rows.
            List<string> ids = dgv.GetStringSelectRowsList("SerialNumber");
            // Takes the list actually bound to the grid, so the removal changes what the grid
            // shows.
            DetailItems = gcMain.DataSource as List<VCRKOrderDetails>;
            // ToList takes a snapshot of the matching rows, because removing from DetailItems
            // while enumerating its Where query would throw.
            foreach (var p in DetailItems.Where(d => ids.Contains(d.SerialNumber)).ToList())
            {
                DetailItems.Remove(p);
            }
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }
        #endregion

        #region 自定义事件处理

        //打开对话框
        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            Edit();
        }

        //复制
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Puts the focused cell's value on the clipboard.
            System.Windows.Forms.Clipboard.SetDataObject(dgv.GetFocusedValue());
        }

        //审核通过一个主表 每个表实现单独的审核
        private void CheckYes(bool allowMsgbox = true)
        {
            // Shared by the approve button and the after-save actions. It needs the approval right
            // and a saved order, and it shows the prompt only when allowMsgbox is true.
            if (!IsAuthority(CurrentModuleId, ActionType.CheckYes))
            {
                return;
            }

            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }

            if (allowMsgbox && BaseFrm.MsgBox("您确定审批这个主表吗？吗？", MsgType.Ask) != true)
            {
                return;
            }
            WaitDialog l = new WaitDialog(DialogType.AutoCheck);
            try
            {
                // Only code 1 counts as approved; any other code shows the service message and
                // leaves the form unchanged.
                ReturnInfo ri = StockOrderManager.CheckYes(CurrentCRK, this.PrimaryKeyValue);
                if (ri.Code != 1)
                {
                    BaseFrm.MsgBox(ri.Message, MsgType.Msg);
                    return;
                }
                //记录操作日志
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, "订单“" + txtOrderCode.Text);
                // Reloads the order so that OrderItem.CheckState, and with it the toolbar,
                // reflects the approval.
                StockOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
                SetOrderToolBarState(bmMain, EditStatus.View, OrderItem.CheckState);
                DataEventArgs e1 = new DataEventArgs(true);
                OnChanged(e1);
            }
            finally
            {
                l.Close();
            }
        }

        //触发修改事件
        private
 void OnChanged(DataEventArgs e)
        {
            // Invokes every subscribed handler; with none subscribed nothing happens.
            if (bdm != null)
            {
                bdm(e);
            }
        }
        protected override void SetEditState(EditStatus state)
        {
            // Stays null until an order is loaded, so a new form gets a toolbar for an unchecked
            // order.
            bool? chkstate = null;

            if (OrderItem != null)
            {
                chkstate = OrderItem.CheckState;
            }
            CurrentEditState = state;
            SetOrderToolBarState(this.bmMain, state, chkstate);
            // Only View and New change the controls; any other state just updates CurrentEditState
            // and the toolbar.
            switch (state)
            {
                case EditStatus.View:
                    gcTitle.SetReadonly(true);
                    btnNewProduct.Visible = false;
                    dgv.OptionsBehavior.Editable = false;
                    break;
                case EditStatus.New:
                    // Add runs before the controls are unlocked, so the user starts from reset
                    // defaults.
                    Add();
                    gcTitle.SetReadonly(false);
                    btnNewProduct.Visible = true;
                    dgv.OptionsBehavior.Editable = true;
                    break;
            }
            // The order code stays read-only in every state because Add generates it.
            txtOrderCode.SetReadonlyOn();
        }

        //新增 
        private void Add()
        {
            VUser u = UserManager.CurrentUser;
            // A new order defaults to the session's current warehouse and user; Tag carries the id
            // and Text the display name.
            cboWarehouse.Tag = UserManager.CurrentWarehouse.WarehouseId;
            cboWarehouse.Text = UserManager.CurrentWarehouse.WarehouseName;
            cboCRKType.SelectedIndex = -1;
            txtOrderDt.Text = DateTime.Now.ToString("yyyy-MM-dd");
            cboOrderUser.Tag = u.UserId;
            cboOrderUser.Text = u.UserName;
            txtRemark.Text = "";
            // A null Tag makes PrimaryKeyValue 0, and UpdateData then sends OrderId 0 for an order
            // that has not been saved yet.
            txtOrderCode.Tag = null;
            txtOrderCode.Text = StockOrderManager.GetNewOrderCode(this.CurrentModuleId, -1);
            cboSupplier.Tag = null;
            cboSupplier.Text = "";
            // Clears the existing list instead of creating a new one, so the grid stays bound to
            // DetailItems.
            DetailItems.Clear();
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        //基本信息赋值
        protected override void LoadData()
        {
            try
            {
                // A new order has nothing to load; only View and other states fill the header from
                // OrderItem.
                if (this.CurrentEditState != EditStatus.New)
                {
                    // GetOrder left OrderItem null, so the form shows a message and closes rather
                    // than show an empty order.
                    if (OrderItem == null)
                    {
                        BaseFrm.MsgBox("无法获取订单信息");
                        this.Close();
                        return;
                    }
                    SetEditState(this.CurrentEditState);
                    // Storing the id in Tag is what makes PrimaryKeyValue, and with it delete,
                    // approve and reject, work for this order.
                    txtOrderCode.Tag = OrderItem.OrderId;
                    txtOrderCode.Text = OrderItem.OrderCode;
                    cboOrderUser.Text = OrderItem.OrderUser;
                    ZalbeRio.DevControlEx.ComboBoxEditHelper.SetSelectItem(cboCRKType, OrderItem.CRKType, 0);
                    // Sets the warehouse's text and id together; the text change reaches
                    // cboWarehouse_TextChanged, which the load check keeps from clearing the rows
                    // loaded here.
                    ZalbeRio.DevControlEx.ComboBoxEditHelper.SetTextValue(cboWarehouse, OrderItem.WarehouseName, OrderItem.WarehouseId);
                    txtOrderDt.Text = OrderItem.OrderDt.ToString("yyyy-MM-dd");
                    txtCreatedUser.Text = OrderItem.CreatedUser;
                    txtRemark.Text = OrderItem.Remark;
                    ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboSupplier, OrderItem.SupplierName, OrderItem.SupplierId);
                    //重新加载明细数据 
                    gcMain.DataSource = DetailItems;
                    gcMain.RefreshDataSource();
                }
            }
            finally
            {
                // Marked complete in finally, even when the form closes or a step throws, so later
                // warehouse changes clear the rows as intended.
                SetLoadDataCompleted();
            }
        }
       
        //默认值
        protected override void LoadDefaultData()
        {
            //公共属性
            LoadDataHelper.LoadDataForCRKType(cboCRKType, ZalbeRio.BLL.CRK.In, "", TextEditStyles.DisableTextEditor);

            //数据绑定类型
            DataControlHelper.SetDataGrid(cboSupplier, ZalbeRio.BLL.ModuleID.SupplierHelper, ComboboxEditStyle.SelectOnly, ButtonPredefines.Redo);
            // Warehouse and order user use the same select-only grid picker setup as supplier,
            // each fed by its own helper module.
            DataControlHelper.SetDataGrid(cboWarehouse, ZalbeRio.BLL.ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly, ButtonPredefines.Redo);
            DataControlHelper.SetDataGrid(cboOrderUser, ZalbeRio.BLL.ModuleID.UserHelper, ComboboxEditStyle.SelectOnly, ButtonPredefines.Redo);
            txtOrderDt.SetToday();
            txtOrderDt.SetFormatDate("yyyy-MM-dd");
            txtOrderCode.SetTextAlignment(DevExpress.Utils.HorzAlignment.Center);
            txtCreatedUser.SetReadonlyOn();
            txtOrderCode.SetReadonlyOn();
            //明细行数
            this.dgv.IndicatorWidth = 30;
            // The bottom panel holding the creator name is read-only whatever the edit state.
            pnlButtom.SetReadonly(true);
        }
        //获取基本信息
        protected override void RefreshGrid(DataEventArgs e)
        {
            // Ignores null events and events that report no change.
            if (e == null || !e.Changed)
            {
                return;
            }
            InitGridView(dgv, CurrentModuleId, true, true);
            // After the grid is rebuilt, editing and the good-type choices are restored only for a
            // new order; a viewed order stays read-only.
            if (this.CurrentEditState == EditStatus.New)
            {
                dgv.OptionsBehavior.Editable = true;
                LoadCombobox();
            }
        }

        /// <summary>
        /// 处理选择的明细货物数据
        /// </summary>
        /// <param name="e"></param>
        private void AddRow(OrderDataEventArgs e)
        {
            // The picker sends nothing to add when unchanged, when its list is null or when the
            // list is empty.
            if (!e.Changed)
            {
                return;
            }
            List<VProduct> products = e.ProductList;
            if (products == null)
            {
                return;
            }
            if (products.Count == 0)
            {
                return;
            }
            foreach (VProduct item in products)
            {
                // The row cap is checked before each product, so a partial batch is kept. With a
                // cap of 50, 48 existing rows and 5 picked products, 2 rows are added and then the
                // message is shown.
                if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    BaseFrm.MsgBox("超过单个订单明细数量" + ProductItem.OrderMaxProductCount + "，不能添加。");
                    break;
                }
                VCRKOrderDetails i = new VCRKOrderDetails();
                // Each row gets its own product guid from StockManager, so the same product picked
                // twice yields two distinct rows.
                i.ProductGuid = StockManager.CreateNewProductGuid(ProductItem.RegeditCustomerID);
                // A fresh Guid string identifies the row for DeleteRow.
                i.SerialNumber = Guid.NewGuid().ToString();
                i.ProductId = item.ProductId;
                i.ProductName = item.ProductName;
                //数量默认为1
                i.Quantity = 1;
                // The buy price is the default unit price, and the quantity starts at 1 so the row
                // passes IsVaildDetails without edits.
                i.Price = (decimal)item.BuyPrice;
                i.DetailsRemark = "";
                i.BarCode = "";
                // Every new row starts with the Good type; the grid's good-type choices let the
                // user change it.
                i.GoodType = GoodType.Good.GetValue();
                DetailItems.Add(i);
            }
            // Rebinding and refreshing makes the grid show the rows appended to the same list.
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }
        //保存修改的数据
        private bool UpdateData()
        {
            // Header checks run in order, and the first empty required field stops the save.
            if (cboCRKType.IsNullOrEmpty(lblCRKType))
            {
                return false;
            }
            // An order type that does not parse to a positive value (fallback 0) stops the save
            // with no message from this method.
            if (cboCRKType.GetValueToInt(0).Value <= 0)
            {
                return false;
            }
            if (cboWarehouse.IsNullOrEmpty(this.lblWarehouse))
            {
                return false;
            }
            if (txtOrderDt.IsNullOrEmpty(this.lblOrderDt))
            {
                return false;
            }
            if (txtOrderCode.IsNullOrEmpty(this.lblOrderCode))
            {
                return false;
            }
            // The grid and the list must both have rows; an empty order is refused with a message.
            if (this.dgv.RowCount <= 0 || DetailItems == null || DetailItems.Count == 0)
            {
                BaseFrm.MsgBox("没有选择货物。");
                return false;
            }
            // Closing the active cell editor saves its pending value into the bound row before
            // GetDetails copies the rows.
            dgv.CloseEditor();
            //保存订单主表
            TCRKOrder tOrder = new TCRKOrder();
            tOrder.OrderCode = txtOrderCode.Text.Trim();
            // 0 for a new order, otherwise the id of the loaded order.
            tOrder.OrderId = this.txtOrderCode.Tag.ToInt(0);
            tOrder.WarehouseId = cboWarehouse.Tag.ToInt(0);
            tOrder.WarehouseName = cboWarehouse.Text;
            tOrder.CRKType = cboCRKType.GetValueToInt(0).Value;
            tOrder.OrderUser = cboOrderUser.Text;
            tOrder.OrderDt = txtOrderDt.DateTime;
            tOrder.Remark = txtRemark.Text;
            // The supplier is optional: ToNullInt gives a nullable id for an empty picker.
            tOrder.SupplierId = cboSupplier.Tag.ToNullInt();
            tOrder.SupplierName = cboSupplier.Text;
            // Row checks run after the header object is built but before any service call, so a
            // bad quantity sends nothing.
            if (!IsVaildDetails())
            {
                return false;
            }
            List<VCRKOrderDetails> details = GetDetails();
            ReturnInfo ri = new ReturnInfo(1, "内部错误"); ;
            try
            {
                // AddInStock saves the header and rows; on code 1 the OrderId read from tOrder
                // afterwards becomes the key for the reload.
                ri = StockOrderManager.AddInStock(tOrder, details);
                if (ri.Code == 1)
                {

                    txtOrderCode.Tag = tOrder.OrderId;
                    StockOrderManager.GetOrder(tOrder.OrderId, out OrderItem, out DetailItems);
                    // Reloads the saved order and switches to View, so the form shows what was
                    // stored and Update_ItemClick can approve it by key.
                    SetEditState(EditStatus.View);
                    BaseFrm.MsgBox("订单保存“" + tOrder.OrderCode);
                    DataEventArgs e1 = new DataEventArgs(true);
                    OnChanged(e1);
                    return true;
                }
                else
                {
                    BaseFrm.MsgBox(ri.Message);
                    return false;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException i)
            {
                BaseFrm.MsgBox(ZalbeRio.Common.Utils.GetError(i));
                return false;
            }

            catch (Exception ex)
            {

                BaseFrm.MsgBox(ex.Message);
                return false;
            }
        }

        //提示VaildMsg
        private void MsgGridVaildMsg(int rowIndex, string fieldName)
        {
            // Uses the column caption when the field is a grid column, and otherwise an empty
            // caption.
            string caption = "";
            if (dgv.Contains(fieldName))
            {
                caption = dgv.Columns[fieldName].Caption.ToString();
            }
            else
            {
                caption = "";
            }
            // Row numbers are shown from 1: rowIndex 0 is reported as row 1.
            BaseFrm.MsgBox(string.Format("第{0}行的“{1}”不能为空或无效数据！", rowIndex + 1, caption), MsgType.Msg);
            if (dgv.Contains(fieldName))
            {
                // Moves the selection to the failing cell only when the column exists.
                dgv.SelectCell(rowIndex, dgv.Columns[fieldName]);
            }

        }

        //检查明细数据
        private bool IsVaildDetails()
        {
            int rowIndex = 0;
            // Walks every grid row and stops at the first quantity that is 0, negative or
            // unreadable (fallback 0). For quantities 2, 0 and 3 it stops at index 1 and returns
            // false.
            while (rowIndex < dgv.RowCount)
            {
                //购买数量: Quantity
                if (dgv.GetIntValue(rowIndex, "Quantity", 0) <= 0)
                {
                    dgv.MsgBox(rowIndex, "Quantity", "");
                    return false;
                }
                rowIndex++;
            }
            return true;
        }

        //获取明细数据
        private List<VCRKOrderDetails> GetDetails()
        {
            // Copies each bound row into a new object, turning the text fields into strings
            // through ObjToString, so the list sent to the service is separate from the grid's
            // rows.
            List<VCRKOrderDetails> ds = gcMain.DataSource as List<VCRKOrderDetails>;
            List<VCRKOrderDetails> model = new List<VCRKOrderDetails>();
            foreach (VCRKOrderDetails p in ds)
            {
                VCRKOrderDetails d = new VCRKOrderDetails();
                d.ProductGuid = p.ProductGuid;
                d.SerialNumber = p.SerialNumber;
                d.ProductId = p.ProductId;
                d.ProductName = p.ProductName.ObjToString();
                d.Quantity = p.Quantity;
                d.Price = p.Price;
                d.BuyDt = p.BuyDt;
                d.SaleDt = p.SaleDt;
                d.InvoiceNo = p.InvoiceNo.ObjToString();
                d.BarCode = p.BarCode.ObjToString();
                d.DetailsRemark = p.DetailsRemark.ObjToString();
                d.GoodType = p.GoodType;
                model.Add(d);
            }
            return model;
        }
        //虚方法
        protected override void Edit(int primaryKeyValue = 0)
        {
            // Passes the current row count to the picker; ShowDialog is modal, so AddRow has run
            // for any picked products before Edit returns.
            ProductSelectHelperFrm frm = new ProductSelectHelperFrm(dgv.RowCount);
            frm.DataChanged += new OrderDetailsEditEventHandler(AddRow);
            frm.ShowDialog(this);
        }
        //加载报表数据 
        protected override void LoadRptData()
        {
            // Loads this module's report layout into Report; if no file loads, nothing else is
            // done here.
            if (!ReportHelper.LoadReportFile(this.Report, CurrentModuleId))
                return;
        }
        protected override void ReportFetchRecord()
        {
            // Fetches the order's rows by OrderItem.OrderId and turns them into a table for the
            // report.
            var ds = StockOrderManager.GetOrderList(OrderItem.OrderId).ToDataTable();
            Utility.FillRecordToReport(Report, ds);
        }

        //加载下拉框
        private void LoadCombobox()
        {
            // Fills the grid's good-type choices, with Good listed first.
            LoadDataHelper.LoadGoodTypeGridData_GoodFirst(dgv);
        }
        #endregion

        #region "c# Windows 窗体设计器生成的代码"
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, not during finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls: the header group at the top, the product grid filling the middle,
        /// the bottom panel with the add button, and the bar manager with its toolbar, hidden
        /// status bar and popup menu; it also wires Load and the add button's Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RKOrderFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gcTitle = new DevExpress.XtraEditors.GroupControl();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblCRKType = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplier = new DevExpress.XtraEditors.LabelControl();
            this.lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.cboCRKType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.cboWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            this.cboSupplier = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.popProduct = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTitle)).BeginInit();
            this.gcTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCRKType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrderUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).BeginInit();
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
            this.bmMain.MaxItemId = 22;
            this.bmMain.StatusBar = this.bar3;
            // 
            // barMain
            // 
            this.barMain.BarName = "Tools";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Tools";
            // 
            // bar3
            // 
            this.bar3.BarName = "Custom 3";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tsInfo)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Custom 3";
            this.bar3.Visible = false;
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 535);
            this.barDockControlBottom.Size = new System.Drawing.Size(794, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 515);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(794, 20);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 515);
            // 
            // gcTitle
            // 
            this.gcTitle.Controls.Add(this.lblOrderTitle);
            this.gcTitle.Controls.Add(this.lblCRKType);
            this.gcTitle.Controls.Add(this.lblWarehouse);
            this.gcTitle.Controls.Add(this.lblSupplier);
            this.gcTitle.Controls.Add(this.lblOrderUser);
            this.gcTitle.Controls.Add(this.lblOrderDt);
            this.gcTitle.Controls.Add(this.lblOrderCode);
            this.gcTitle.Controls.Add(this.lblRemark);
            this.gcTitle.Controls.Add(this.cboCRKType);
            this.gcTitle.Controls.Add(this.txtOrderCode);
            this.gcTitle.Controls.Add(this.txtOrderDt);
            this.gcTitle.Controls.Add(this.cboWarehouse);
            this.gcTitle.Controls.Add(this.cboSupplier);
            this.gcTitle.Controls.Add(this.cboOrderUser);
            this.gcTitle.Controls.Add(this.txtRemark);
            this.gcTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcTitle.Location = new System.Drawing.Point(0, 20);
            this.gcTitle.Name = "gcTitle";
            this.gcTitle.ShowCaption = false;
            this.gcTitle.Size = new System.Drawing.Size(794, 132);
            this.gcTitle.TabIndex = 18;
            this.gcTitle.Text = "订单信息";
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.Location = new System.Drawing.Point(345, 10);
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Size = new System.Drawing.Size(69, 27);
            this.lblOrderTitle.TabIndex = 12;
            this.lblOrderTitle.Text = "入库订单";
            // 
            // lblCRKType
            // 
            this.lblCRKType.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCRKType.Location = new System.Drawing.Point(30, 53);
            this.lblCRKType.Name = "lblCRKType";
            this.lblCRKType.Size = new System.Drawing.Size(48, 14);
            this.lblCRKType.TabIndex = 17;
            this.lblCRKType.Text = "完整性：";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWarehouse.Location = new System.Drawing.Point(30, 77);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(24, 14);
            this.lblWarehouse.TabIndex = 17;
            this.lblWarehouse.Text = "仓库：";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(30, 107);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(48, 14);
            this.lblSupplier.TabIndex = 21;
            this.lblSupplier.Text = "供应商：";
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.Location = new System.Drawing.Point(404, 80);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Size = new System.Drawing.Size(36, 14);
            this.lblOrderUser.TabIndex = 4;
            this.lblOrderUser.Text = "送货人：";
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblOrderDt.Location = new System.Drawing.Point(404, 53);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(24, 14);
            this.lblOrderDt.TabIndex = 4;
            this.lblOrderDt.Text = "日期：";
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblOrderCode.Location = new System.Drawing.Point(599, 50);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(24, 14);
            this.lblOrderCode.TabIndex = 4;
            this.lblOrderCode.Text = "单号：";
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(405, 107);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(24, 14);
            this.lblRemark.TabIndex = 4;
            this.lblRemark.Text = "备注：";
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Location = new System.Drawing.Point(645, 13);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(36, 14);
            this.lblCreatedUser.TabIndex = 4;
            this.lblCreatedUser.Text = "创建人";
            // 
            // cboCRKType
            // 
            this.cboCRKType.Location = new System.Drawing.Point(90, 50);
            this.cboCRKType.Name = "cboCRKType";
            this.cboCRKType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)});
            this.cboCRKType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboCRKType.Size = new System.Drawing.Size(255, 20);
            this.cboCRKType.TabIndex = 16;
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.EditValue = "";
            this.txtOrderCode.Location = new System.Drawing.Point(644, 50);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(120, 20);
            this.txtOrderCode.TabIndex = 10;
            this.txtOrderCode.Tag = "";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.EditValue = null;
            this.txtOrderDt.Location = new System.Drawing.Point(449, 50);
            this.txtOrderDt.MenuManager = this.bmMain;
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Size = new System.Drawing.Size(120, 20);
            this.txtOrderDt.TabIndex = 6;
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.Location = new System.Drawing.Point(90, 77);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)});
            this.cboWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboWarehouse.Size = new System.Drawing.Size(255, 20);
            this.cboWarehouse.TabIndex = 18;
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(690, 10);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Size = new System.Drawing.Size(75, 20);
            this.txtCreatedUser.TabIndex = 10;
            this.txtCreatedUser.TabStop = false;
            // 
            // cboSupplier
            // 
            this.cboSupplier.Location = new System.Drawing.Point(90, 104);
            this.cboSupplier.MenuManager = this.bmMain;
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSupplier.Size = new System.Drawing.Size(255, 20);
            this.cboSupplier.TabIndex = 20;
            // 
            // cboOrderUser
            // 
            this.cboOrderUser.Location = new System.Drawing.Point(449, 80);
            this.cboOrderUser.Name = "cboOrderUser";
            this.cboOrderUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboOrderUser.Size = new System.Drawing.Size(120, 20);
            this.cboOrderUser.TabIndex = 5;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(450, 104);
            this.txtRemark.MenuManager = this.bmMain;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 500;
            this.txtRemark.Size = new System.Drawing.Size(314, 20);
            this.txtRemark.TabIndex = 13;
            // 
            // gcMain
            // 
            this.gcMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 152);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(794, 343);
            this.gcMain.TabIndex = 33;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnNewProduct);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 495);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(794, 40);
            this.pnlButtom.TabIndex = 23;
            // 
            // btnNewProduct
            // 
            this.btnNewProduct.Image = global::RaldeRel.ResImage.AddRow;
            this.btnNewProduct.ImageIndex = 0;
            this.btnNewProduct.Location = new System.Drawing.Point(15, 10);
            this.btnNewProduct.Name = "btnNewProduct";
            this.btnNewProduct.Size = new System.Drawing.Size(80, 23);
            this.btnNewProduct.TabIndex = 11;
            this.btnNewProduct.Text = "添加商品";
            this.btnNewProduct.Click += new System.EventHandler(this.btnNewProduct_Click);
            // 
            // popProduct
            // 
            this.popProduct.Manager = this.bmMain;
            this.popProduct.Name = "popProduct";
            // 
            // tsInfo
            // 
            this.tsInfo.Caption = "系统提示";
            this.tsInfo.Id = 20;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // RKOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 562);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.gcTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RKOrderFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RKOrderFrm";
            this.Load += new System.EventHandler(this.RKOrderFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTitle)).EndInit();
            this.gcTitle.ResumeLayout(false);
            this.gcTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCRKType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrderUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Shows the generated order code; its Tag carries the order id that PrimaryKeyValue reads.
        /// </summary>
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
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.SimpleButton btnNewProduct;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrderUser;
        private DevExpress.XtraEditors.LabelControl lblOrderUser;
        private DevExpress.XtraGrid.GridControl gcMain;
        /// <summary>
        /// Grid view for the product rows; its RowCount drives the validation loops, the
        /// double-click rule and the print calls.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraEditors.ComboBoxEdit cboCRKType;
        private DevExpress.XtraEditors.LabelControl lblCRKType;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        /// <summary>
        /// Its Tag holds the warehouse id that UpdateData sends; its text change clears the detail
        /// rows once loading has finished.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboWarehouse;
        private DevExpress.XtraEditors.LabelControl lblSupplier;
        /// <summary>
        /// Its Tag holds the optional supplier id, read through ToNullInt when saving.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboSupplier;
        #endregion
    }
}
