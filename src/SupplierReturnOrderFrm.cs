/*
 * Drives the supplier return order form, which either opens an existing order for viewing or
 * starts a new one. The constructor decides the edit state from the order id and wires up the
 * toolbars and the report. The Load handler then prepares the grid and the combo boxes, and can
 * pre-select a supplier from a serial number. Pressing Enter in the barcode box looks up an item
 * that can be returned, filtered by the chosen warehouse and supplier. If no supplier is set yet,
 * the item's supplier is adopted before a row is added. Toolbar handlers delete, save, check and
 * uncheck the order, and GetString supplies the fixed prompt texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 供应商退货单
    /// </summary>
    public partial class SupplierReturnOrderFrm : BaseOrderFrm
    {
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// Starts as an empty list in the constructor.
        /// </summary>
        List<VSupplierReturnOrderDetails> DetailItems;
        VSupplierReturnOrderHeader OrderItem;

        /// <summary>
        /// Serial number passed to the constructor; when it is not blank, the Load handler looks up
        /// the supplier that item was sent to and pre-fills the supplier box.
        /// </summary>
        public string SelectSerialNumber;

        private System.ComponentModel.IContainer components;
        private BarManager bmMain;
        private Bar barMain;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private ComboBoxEdit cboSupplier;
        private LabelControl lblSupplier;
        private TextEdit txtSupplierTel;
        private TextEdit txtSupplierUser;
        private LabelControl lblSupplierTel;
        private LabelControl lblSupplierUser;
        private TextEdit txtOrderCode;
        private LabelControl lblOrderCode;
        private DateEdit txtOrderDt;
        private LabelControl lblOrderDt;
        private LabelControl lblRemark;
        private TextEdit txtCreatedUser;
        private LabelControl lblCreatedUser;
        private PopupMenu popProduct;
        private GroupControl gpTitle;
        private LabelControl lblOrderTitle;
        private BarStaticItem tsInfo;
        private PanelControl pnlButtom;
        private SimpleButton btnNewProduct;
        private MemoEdit txtRemark;
        private LabelControl lblAddress;
        private TextEdit txtSupplierAddress;
        private ComboBoxEdit cboOrderUser;
        private LabelControl lblOrderUser;
        private GridControl gcMain;
        private GridView dgv;
        private LabelControl lblBarCodeTip;
        private TextEdit txtBarCode;
        private LabelControl lblWarehouse;
        private ComboBoxEdit cboInWarehouse;
        private LabelControl labelControl1;
        private TextEdit txtShippingOrderCode;
        private ComboBoxEdit cboShippingCompany;
        private LabelControl lblShippingCompany;

        /// <summary>
        /// 厂商返回单
        /// </summary>
        /// <param name="orderId">单据Id，0 为新建</param>
        /// <param name="serialNumber">新建时带出该序列号送修的厂商</param>
        public SupplierReturnOrderFrm(int orderId, string serialNumber)
        {
            // Must run first, because the lines below use designer-created controls such as
            // txtOrderCode and bmMain.
            InitializeComponent();
            DetailItems = new List<VSupplierReturnOrderDetails>();
            SelectSerialNumber = serialNumber;
            // A positive id means an existing order: it is kept in txtOrderCode.Tag, which
            // PrimaryKeyValue reads back, and the form opens in View state. An id of zero or below
            // opens it in New state.
            if (orderId > 0)
            {
                txtOrderCode.Tag = orderId;
                CurrentEditState = EditStatus.View;
            }
            else
            {
                CurrentEditState = EditStatus.New;
            }
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popProduct, bmMain, CurrentModuleId, BarType.Right);
            // The report object and its FetchRecord handler are attached here, before the order is
            // loaded and before anything can be printed.
            Report = new grproLib.GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            LoadOrderItem();
        }

        /// <summary>
        /// 单据主键字段
        /// </summary>
        protected override string PrimaryKeyName
        {
            get { return "OrderID"; }
        }

        protected override int PrimaryKeyValue
        {
            // Converts the Tag with ToInt; the delete and uncheck handlers treat a value of 0 or
            // less as an order that has not been saved.
            get { return txtOrderCode.Tag.ToInt(); }
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.SupplierReturnOrder; }
        }

        private void SupplierReturnOrderFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, CurrentModuleItem.MenuTitle, null);
            #region 加载表格
            // Steps run in order: grid layout first, then combo lists, then edit state, and only
            // after that the optional supplier pre-fill from the serial number.
            InitGridView(dgv, this.Name, true, true);
            #endregion
            #region 加载单据
            LoadCombobox();
            #region 状态
            SetEditState(CurrentEditState);
            #endregion
            if (!string.IsNullOrWhiteSpace(SelectSerialNumber))
            {
                // If no record is found for the serial number, the supplier box is left as it is.
                var item = OrderHelperManager.GetOrderSendSupplierBySerialNumber(SelectSerialNumber);
                if (item != null)
                {
                    #region 供应商
                    // The supplier id lives in Tag and the display name in Text; the barcode logic
                    // reads Tag for comparisons and checks both to decide whether a supplier is
                    // chosen.
                    cboSupplier.Tag = item.SupplierId;
                    cboSupplier.Text = item.SupplierName;
                    #endregion
                    #region 加载基础数据
                    LoadSupplierData();
                    #endregion
                }
            }
            #endregion
        }

        private void SupplierReturnOrderFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 moves focus to the barcode box and selects its text, so the next scan replaces
            // the old code.
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Only Return pressed while the barcode box has focus is intercepted; every other key
            // goes to the base handler.
            if (txtBarCode.Focused)
            {
                if (keyData == System.Windows.Forms.Keys.Return)
                {
                    if (IsEmptyBarCode(txtBarCode, lblBarCodeTip))
                    {
                        ShowTip(lblBarCodeTip, GetString(23712));
                        return false;
                    }
                    string barCode = txtBarCode.Text;
                    // A barcode already present in the grid is not added a second time.
                    if (IsExistsBarCode(dgv, barCode, lblBarCodeTip))
                    {
                        return false;
                    }
                    // The warehouse id comes from cboInWarehouse.Tag and the supplier id is passed
                    // as a nullable int, so the lookup can run before any supplier is chosen.
                    var fullOrderItem = OrderHelperManager.GetCanSupplierRetunByCode(cboInWarehouse.Tag.ToInt(), ZalbeRio.Common.ObjectExt.ToNullInt(cboSupplier.Tag), barCode);
                    if (fullOrderItem == null)
                    {
                        ShowErrorTip(lblBarCodeTip, GetString(46100));
                        return false;
                    }
                    // With no supplier chosen (blank Tag or Text), the first scanned item sets the
                    // supplier. Supplier data is loaded before the row is added.
                    if (string.IsNullOrWhiteSpace(Convert.ToString(cboSupplier.Tag)) || string.IsNullOrWhiteSpace(cboSupplier.Text))
                    {
                        cboSupplier.Tag = fullOrderItem.SupplierId;
                        cboSupplier.Text = fullOrderItem.SupplierName;
                        LoadSupplierData();
                        LoadProduct(fullOrderItem);
                    }
                    else
                    {
                        // Once a supplier is set, an item belonging to a different supplier is
                        // rejected. Example message: 产品【 + barcode + 】不属于所选厂商【 + supplier name +
                        // the closing text.
                        if (cboSupplier.Tag.ToInt() != fullOrderItem.SupplierId)
                        {
                            ShowErrorTip(lblBarCodeTip, GetString(23798) + fullOrderItem.BarCode +
                                GetString(46124) + cboSupplier.Text + GetString(23826));
                            txtBarCode.SelectAll();
                            return false;
                        }
                        LoadProduct(fullOrderItem);
                    }
                    // On success the text is selected so the next scan overwrites it. Each handled
                    // Return path returns without calling the base method.
                    ShowTip(lblBarCodeTip, GetString(23834));
                    txtBarCode.SelectAll();
                    return false;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 加载商品
        /// </summary>
        /// <param name="item"></param>
        private void LoadProduct(VFullOrderList item)
        {
            // Wraps the single item in a one-element list flagged as changed; a null item passes
            // empty args to AddRow.
            OrderDataEventArgs args = new OrderDataEventArgs();
            if (item != null)
            {
                args.FullOrderList = new List<VFullOrderList>() { item };
                args.Changed = true;
            }
            AddRow(args);
        }

        #region 表格事件
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an empty grid adds a row; when the grid already has rows it does
            // nothing.
            if (dgv.RowCount <= 0)
            { AddRow_ItemClick(null, null); }
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // The product popup menu depends on the current edit state.
            ShowPopMenuProduct(CurrentEditState, e, bmMain, dgv, popProduct);
        }

        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // Column width changes are saved under this form's name, with tsInfo passed along for
            // status output.
            SetColumnWidth(this.Name, tsInfo, e);
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// 新增
        /// </summary>
        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetEditState(EditStatus.New);
        }

        /// <summary>
        /// 删除
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletion needs delete permission, a saved order (key above 0) and user confirmation;
            // if any of these fails, it returns silently.
            if (!IsAuthorityAndList(this.Name, ActionType.Delete, true) ||
                PrimaryKeyValue <= 0 || !BaseFrm.MsgBox(txtOrderCode.Text, MsgType.AskDelete, null)) { return; }
            try
            {
                ReturnInfo ri = SupplierReturnOrderManager.Delete(PrimaryKeyValue);
                // A Code above 0 counts as success: listeners are notified, the user is told, the
                // action is logged and the form closes. Otherwise the returned message is shown.
                if (ri.Code > 0)
                {
                    DataEventArgs args = new DataEventArgs(true);
                    OnChanged(args);
                    BaseFrm.MsgBox(GetString(19932) + txtOrderCode.Text + GetString(19974), MsgType.Msg);
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, GetString(19932) + txtOrderCode.Text);
                    this.Close();
                }
                else
                {
                    BaseFrm.MsgBox(ri.Message, MsgType.Msg);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the delete call is shown to the user rather than passed on.
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected override void Update_ItemClick(object sender, ItemClickEventArgs e)
        {
            // After a successful save, the follow-up action comes from the
            // UpdateLaterSupplierReturnOrder setting. The check routine is called with false here,
            // whereas the toolbar check passes true.
            if (UpdateData())
            {
                switch (FormItem.UpdateLaterSupplierReturnOrder)
                {
                    case UpdateLaterEvent.Close:
                        this.Close();
                        break;
                    case UpdateLaterEvent.CheckAndStop:
                        CheckYes(false);
                        break;
                    case UpdateLaterEvent.CheckAndClose:
                        CheckYes(false);
                        this.Close();
                        break;
                    case UpdateLaterEvent.CheckAndNew:
                        CheckYes(false);
                        // A new order is started only if the user also has permission to create
                        // one.
                        if (IsAuthorityAndList(this.Name, ActionType.New, true)) { Add_ItemClick(null, null); }
                        break;
                    case UpdateLaterEvent.CheckAndPrint:
                        CheckYes(false);
                        if (IsAuthorityAndList(this.Name, ActionType.Print, true))
                        {
                            // Re-runs the Load handler so the form reflects the saved and checked
                            // order before printing.
                            SupplierReturnOrderFrm_Load(null, null);
                            Print_ItemClick(null, null);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 审核
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait dialog is closed in finally, so it goes away even if the check throws.
            WaitDialog w = new WaitDialog(DialogType.Check);
            try
            { CheckYes(true); }
            finally
            { w.Close(); }
        }

        /// <summary>
        /// 反审
        /// </summary>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unchecking needs permission, a saved order and confirmation. Unlike delete, only a
            // Code of exactly 1 counts as success.
            if (!IsAuthorityAndList(this.Name, ActionType.CheckNo, true)
                || PrimaryKeyValue <= 0 || !BaseFrm.MsgBox(GetString(19942), MsgType.Ask, null)) { return; }
            WaitDialog w = new WaitDialog(DialogType.NoCheck);
            try
            {
                ReturnInfo ri = SupplierReturnOrderManager.CheckNo(PrimaryKeyValue);
                if (ri.Code == 1)
                {
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckNo, GetString(19932) + txtOrderCode.Text);
                    // On success the order is reloaded and the form is set back to View state
                    // before listeners are notified.
                    LoadOrderItem();
                    this.Refresh();
                    SetEditState(EditStatus.View);
                    DataEventArgs args = new DataEventArgs(true);
                    OnChanged(args);
                }
                else
                {
                    BaseFrm.MsgBox(ri.Message, MsgType.Msg);
                }
            }
            finally
            { w.Close(); }
        }
        #endregion

        /// <summary>
        /// 界面提示文字
        /// </summary>
        private static string GetString(int id)
        {
            // Maps numeric ids to fixed interface texts; an unknown id returns an empty string, so
            // the message concatenations still produce text.
            switch (id)
            {
                case 23712: return "请扫描或输入条码";
                case 23798: return "产品【";
                case 23826: return "】，请核对该产品是否送修至所选厂商";
                case 23834: return "条码";
                case 46100: return "未找到该条码待厂商返回的产品";
                case 46124: return "】不属于所选厂商【";
                case 19932: return "厂商返回单：";
                case 19974: return " 已删除";
                case 19942: return "您确认要取消审核吗？";
                default: return string.Empty;
            }
        }
    }
}
