/*
 * Edits one customer exchange order, with incoming products in dgvIn/InDetailItems and outgoing
 * products in dgvOut/OutDetailItems. The constructor stores the order id in txtOrderCode.Tag,
 * which PrimaryKeyValue reads back, and wires each report object to its own FetchRecord handler.
 * It then loads the bars and the order, and picks New or View state. On Load, a serial number
 * passed in for a new order selects its customer and adds the product. A barcode entered with
 * Enter goes through ProcessCmdKey, then LoadProduct, then AddRowIn. Save runs UpdateData and then
 * the post-save action from FormItem.UpdateLaterSendCustomerOrder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using grproLib;

using ZalbeRio.Data;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;


namespace RaldeRel
{
    public partial class SendExchangedCustomerOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// 用于触发父窗体中的查询事件
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// Incoming detail rows; created empty in the constructor so they are never null before the
        /// order loads.
        /// </summary>
        private List<VSendCustomerOrderDetails> InDetailItems;
        /// <summary>
        /// Outgoing detail rows; also created empty in the constructor.
        /// </summary>
        private List<VSendCustomerOrderDetails> OutDetailItems;
        /// <summary>
        /// Header of the order being edited.
        /// </summary>
        private VSendCustomerOrderHeader OrderItem;
        /// <summary>
        /// Serial number passed to the constructor; Load uses it only when the form opens in New
        /// state.
        /// </summary>
        public string SelectSerialNumber;
        /// <summary>
        /// Each of these three reports gets its own FetchRecord handler in the constructor,
        /// separate from the inherited Report.
        /// </summary>
        private GridppReport ReportProductGuid;
        private GridppReport ReportAllProductGuid;
        private GridppReport ReportExpressOrder;

        private IContainer components;
        private BarManager bmMain;
        private Bar barMain;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private ComboBoxEdit cboCustomer;
        private LabelControl lblCustomer;
        private TextEdit txtCustomerTel;
        private TextEdit txtCustomerUser;
        private LabelControl lblCustomerTel;
        private ComboBoxEdit cboCustomerWebType;
        private LabelControl lblCustomerUser;
        private TextEdit txtCustomerWebId;
        private LabelControl lblWebId;
        private TextEdit txtOrderCode;
        private LabelControl lblOrderCode;
        private DateEdit txtOrderDt;
        private LabelControl lblOrderDt;
        private LabelControl lblRemark;
        private TextEdit txtCreatedUser;
        private LabelControl lblCreatedUser;
        private PopupMenu popIn;
        private GroupControl gpTitle;
        private LabelControl lblOrderTitle;
        private BarStaticItem tsInfo;
        private PanelControl pnlButtom;
        private MemoEdit txtRemark;
        private LabelControl lblAddress;
        private TextEdit txtCustomerAddress;
        private ComboBoxEdit cboOrderUser;
        private LabelControl lblOrderUser;
        private LabelControl lblBarCodeTip;
        private TextEdit txtBarCode;
        private LabelControl lblOutWarehouse;
        private ComboBoxEdit cboOutWarehouse;
        private SplitContainerControl spcDetails;
        private GridControl gcIn;
        private GridView dgvIn;
        private GridControl gcOut;
        private GridView dgvOut;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn5;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private LabelControl lblInWarehouse;
        private ComboBoxEdit cboInWarehouse;
        private SimpleButton btnNewProductOut;
        private SimpleButton btnNewProductIn;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        private BarManager bmMainOut;
        private PopupMenu popOut;
        private BarLargeButtonItem tbtnNewProductOut;
        private BarLargeButtonItem tbtnDeleteProductOut;
        private LabelControl labelControl1;
        private TextEdit txtShippingOrderCode;
        private ComboBoxEdit cboShippingCompany;
        private LabelControl lblShippingCompany;

        //单据主键字段名
        protected override string PrimaryKeyName { get { return "OrderId"; } }
        //单据主键值
        protected override int PrimaryKeyValue { get { return txtOrderCode.Tag.ToInt(0); } }

        //当前模块编号
        protected override string CurrentModuleId { get { return ModuleID.SendExchangedCustomerOrder; } }

        /// <summary>
        /// 客户换货单
        /// </summary>
        /// <param name="orderId">单据ID，0为新增</param>
        /// <param name="serialNumber">新增时带入的待换货产品序列号</param>
        public SendExchangedCustomerOrderFrm(int orderId, string serialNumber)
        {
            // Must run before the Tag assignment below, because it creates txtOrderCode.
            InitializeComponent();
            // PrimaryKeyValue reads this through ToInt(0), so an id of 0 reads back as 0 and marks
            // an unsaved order.
            this.txtOrderCode.Tag = orderId;
            this.SelectSerialNumber = serialNumber;
            this.InDetailItems = new List<VSendCustomerOrderDetails>();
            this.OutDetailItems = new List<VSendCustomerOrderDetails>();
            this.Report = new GridppReportClass();
            this.Report.FetchRecord += ReportFetchRecord;
            this.ReportProductGuid = new GridppReportClass();
            this.ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            this.ReportAllProductGuid = new GridppReportClass();
            this.ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
            this.ReportExpressOrder = new GridppReportClass();
            this.ReportExpressOrder.FetchRecord += ReportFetchExpressOrder;
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popIn, bmMain, CurrentModuleId, BarType.Right);
            // Loads the order while the edit state is still unset; the state is chosen only on the
            // next line.
            LoadOrderItem();
            // For example, orderId 15 gives View, while 0 or any negative id gives New.
            CurrentEditState = orderId > 0 ? EditStatus.View : EditStatus.New;
        }

        private void SendExchangedCustomerOrderFrm_Load(object sender, EventArgs e)
        {
            // Applies the state chosen in the constructor before the grid and combos are set up.
            SetEditState(CurrentEditState);
            InitGridView(dgvIn, this.Name);
            SetFromInfo(this, CurrentModuleItem);
            {
                LoadCombobox();

                // Skipped when editing an existing order, even if a serial number was passed.
                if (!string.IsNullOrEmpty(SelectSerialNumber) && CurrentEditState == EditStatus.New)
                {
                    VFullOrderList tCustomer = null;
                    // Passes warehouse 0 and no customer, whereas the barcode path passes the
                    // current warehouse and customer selections.
                    tCustomer = OrderHelperManager.GetCanSendCustomerByCode(0, null, SelectSerialNumber);
                    if (tCustomer != null)
                    {
                        // A null CustomerId is stored as 0 in the combo's value.
                        cboCustomer.SetTextValue(tCustomer.CustomerName, tCustomer.CustomerId ?? 0);
                        // Customer data is loaded before the product row is added, matching the
                        // barcode path.
                        LoadCustomerData();
                        LoadProduct(tCustomer);
                    }
                }
            }
        }
        private void SendExchangedCustomerOrderFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 sends focus to the barcode box and selects its text, so the next scan replaces
            // it.
            if (e.KeyCode == Keys.F2)
            {
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter in the barcode box is handled here, and every branch returns false without
            // calling the base method.
            if (txtBarCode.Focused == true && keyData == Keys.Return)
            {
                // An empty barcode only sets the tip text.
                if (string.IsNullOrEmpty(txtBarCode.Text))
                {
                    lblBarCodeTip.Text = "条码不能为空！";
                    return false;
                }
                string code = txtBarCode.Text;
                // A code already present in the incoming grid is not added again.
                if (IsExistsBarCode(dgvIn, code, lblBarCodeTip) == true)
                {
                    return false;
                }
                VFullOrderList item;
                // Looks up by the out-warehouse and customer combo values; an unset value becomes
                // 0 through ToInt(0).
                item = OrderHelperManager.GetCanSendCustomerByCode(cboOutWarehouse.Tag.ToInt(0), cboCustomer.Tag.ToInt(0), code);
                // When nothing is found, the text is selected so a rescan overwrites it.
                if (item == null)
                {
                    lblBarCodeTip.Text = "返修授权单中未包含该条码的产品！";
                    txtBarCode.SelectAll();
                    return false;
                }
                // With no customer chosen yet, the scanned item's customer is adopted and its data
                // loaded before the row is added.
                if (cboCustomer.Tag.ToInt(0) <= 0 || string.IsNullOrEmpty(cboCustomer.Text))
                {
                    cboCustomer.SetTextValue(item.CustomerName, item.CustomerId ?? 0);
                    LoadCustomerData();
                    LoadProduct(item);
                }
                else if (cboCustomer.Tag.ToInt(0) != item.CustomerId)
                {
                    lblBarCodeTip.Text = ("客户“" + item.CustomerName + "”的返修授权单中未包含条码“" + cboCustomer.Text + "”的产品！");
                    txtBarCode.SelectAll();
                    return false;
                }
                else
                {
                    // Same customer as the one selected: only the row is added.
                    LoadProduct(item);
                }
                // After a successful add, the tip is cleared and the text selected for the next
                // scan.
                lblBarCodeTip.Text = "";
                txtBarCode.SelectAll();
                return false;
            }
            // All other keys, and Enter outside the barcode box, get the default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 添加产品
        /// </summary>
        /// <param name="item"></param>
        private void LoadProduct(VFullOrderList item)
        {
            // A null item adds nothing.
            if (item == null)
            {
                return;
            }
            // Wraps one item in a single-element list marked Changed, so it goes through the same
            // AddRowIn used for adding rows in bulk.
            OrderDataEventArgs args = new OrderDataEventArgs();
            args.Changed = true;
            args.FullOrderList = new List<VFullOrderList>() { item };
            AddRowIn(args);
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on an empty incoming grid opens the add-row action; once the grid has
            // rows, a double-click does nothing here.
            if (dgvIn.RowCount <= 0)
            {
                AddRow_ItemClick(null, null);
            }
        }
        private void dgvIn_MouseDown(object sender, MouseEventArgs e)
        {
            // The incoming menu passes ModuleID.ProductGuid; the outgoing menu call below passes
            // no module id.
            ShowPopMenuProduct(CurrentEditState, e, bmMain, dgvIn, popIn, ModuleID.ProductGuid);
        }
        #region 序号自增

        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            SetColumnWidth(this.Name, tsInfo, e);
        }
        private void dgvIn_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Shows 1-based row numbers: handle 0 displays "1". Negative handles keep their
            // default text.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }
        #endregion
        #region 出库明细
        private void gcOut_MouseDown(object sender, MouseEventArgs e)
        {
            ShowPopMenuProduct(CurrentEditState, e, bmMainOut, dgvOut, popOut);
        }
        private void dgvOut_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgvOut.RowCount <= 0)
            {
                // Same rule as the incoming grid: a double-click on an empty grid adds an outgoing
                // product.
                this.btnNewProductOut_Click(null, null);
            }
        }
        #endregion

        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Stops silently when the user may not create.
            if (!IsAuthorityAndList(this.Name, ActionType.New, true)) return;
            SetEditState(EditStatus.New);
        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (!IsAuthorityAndList(this.Name, ActionType.Delete, true)) return;
            // An order that was never saved (key 0) has nothing to delete.
            if (PrimaryKeyValue <= 0) return;
            if (BaseFrm.MsgBox(txtOrderCode.Text, MsgType.AskDelete) == false) return;
            try
            {
                // A Code above 0 means success; any other value shows info.Message.
                ReturnInfo info = SendCustOrderManager.DeleteOrder(PrimaryKeyValue);
                if (info.Code > 0)
                {
                    BaseFrm.MsgBox("客户“" + txtOrderCode.Text + "”的返修单已成功删除。", MsgType.Msg);
                    // The form closes first; logging and the change notice then still read
                    // txtOrderCode.Text.
                    this.Close();
                    LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Delete, "客户“" + txtOrderCode.Text + "”的返修单已成功删除");
                    DataEventArgs args = new DataEventArgs(true);
                    // Raises the change notice so the parent window can re-run its query.
                    OnChanged(args);
                }
                else
                {
                    BaseFrm.MsgBox(info.Message, MsgType.Msg);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the delete is shown in a message box instead of propagating.
                BaseFrm.MsgBox(ex);
            }
        }
        #region 保存 审核

        protected override void Update_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateLaterEvent eventType;
            // View state saves nothing.
            switch (CurrentEditState)
            {
                case EditStatus.View:
                    return;
                default:
                    // A failed UpdateData stops here, so no post-save action runs.
                    if (!UpdateData())
                    {
                        return;
                    }
                    // The post-save action comes from a setting, not from the button pressed.
                    eventType = FormItem.UpdateLaterSendCustomerOrder;
                    switch (eventType)
                    {
                        case UpdateLaterEvent.Close:
                            this.Close();
                            return;
                        case UpdateLaterEvent.CheckAndStop:
                            // Post-save actions call CheckYes(false), while the audit button calls
                            // CheckYes(true).
                            CheckYes(false);
                            return;
                        case UpdateLaterEvent.CheckAndClose:
                            CheckYes(false);
                            Close();
                            return;
                        case UpdateLaterEvent.CheckAndNew:
                            CheckYes(false);
                            // The audit has already run, so a refused New permission still leaves
                            // the order audited.
                            if (!IsAuthorityAndList(this.Name, ActionType.New, true)) return;
                            Add_ItemClick(null, null);
                            return;
                        case UpdateLaterEvent.CheckAndPrint:
                            CheckYes(false);
                            if (!IsAuthorityAndList(this.Name, ActionType.Print, true)) return;
                            // Re-runs the Load handler before printing, which reapplies state and
                            // combos and may add the serial product again if the state is still
                            // New.
                            SendExchangedCustomerOrderFrm_Load(null, null);
                            Print_ItemClick(null, null);
                            return;
                    }
                    // Any other setting value ends after the save.
                    return;
            }
        }
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {

            // The wait dialog is disposed as soon as CheckYes returns or throws.
            using (WaitDialog wait = new WaitDialog(DialogType.Check))
            {
                CheckYes(true);
            };
        }
        #endregion

    }
}
