/*
 * Edits one customer return order in a WinForms form built on BaseOrderFrm. The constructor
 * creates three Grid++ reports, each with its own record-fetch handler, stores the requested edit
 * state and order id, and loads the order. The Load handler builds the toolbars and grid, applies
 * the edit state and fills the drop-downs. Toolbar handlers check permissions with
 * IsAuthorityAndList, call CustomerReturnOrderManager to delete or un-check the order, and raise
 * OnChanged so listeners can refresh. The order id lives in txtOrderCode.Tag and is read back
 * through PrimaryKeyValue, so every command acts on whatever id that Tag holds.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ZalbeRio.BLL;
using DevExpress.XtraEditors;
using ZalbeRio.Common;
using ZalbeRio.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Transactions;
using ZalbeRio.Config;

namespace RaldeRel
{
    public partial class CustomerReturnOrderFrm : BaseOrderFrm
    {

        #region 字段

        /// <summary>
        /// Starts false; this form's shown code neither reads nor sets it.
        /// </summary>
        private bool IsLoadCustomer = false;
        /// <summary>
        /// Starts at DateTime.MinValue, because a parameterless DateTime is the minimum value.
        /// </summary>
        private DateTime LastLoadCustomerDt = new DateTime();

        /// <summary>
        /// Starts as an empty list rather than null, so code that walks the detail rows can run
        /// before any are loaded.
        /// </summary>
        private List<VCustomerReturnOrderDetails> DetailItems = new List<VCustomerReturnOrderDetails>();

        /// <summary>
        /// Null until an order header is assigned to it.
        /// </summary>
        private VCustomerReturnOrderHeader OrderItem;

        /// <summary>
        /// Report for the current row's product guid label, fed by ReportFetchCurrentRecordGuid;
        /// the main order report is the inherited Report.
        /// </summary>
        private grproLib.GridppReport ReportProductGuid;
        /// <summary>
        /// Report for the product guid labels of all rows, fed by ReportFetchAllRecordGuid.
        /// </summary>
        private grproLib.GridppReport ReportAllProductGuid;

        #endregion
        #region 控件

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomer;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.TextEdit txtCustomerTel;
        private DevExpress.XtraEditors.TextEdit txtCustomerUser;
        private DevExpress.XtraEditors.LabelControl lblCustomerTel;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerWebType;
        private DevExpress.XtraEditors.LabelControl lblCustomerUser;
        private DevExpress.XtraEditors.TextEdit txtCustomerWebId;
        private DevExpress.XtraEditors.LabelControl lblWebId;
        private DevExpress.XtraEditors.TextEdit txtOrderCode;
        private DevExpress.XtraEditors.LabelControl lblOrderCode;
        private DevExpress.XtraEditors.DateEdit txtOrderDt;
        private DevExpress.XtraEditors.LabelControl lblOrderDt;
        private DevExpress.XtraEditors.ComboBoxEdit cboWarehouse;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtCreatedUser;
        private DevExpress.XtraEditors.LabelControl lblCreatedUser;
        private DevExpress.XtraBars.PopupMenu popProduct;
        private DevExpress.XtraEditors.GroupControl gpTitle;
        private DevExpress.XtraEditors.LabelControl lblOrderTitle;
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.SimpleButton btnNewProduct;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtCustomerAddress;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrderUser;
        private DevExpress.XtraEditors.LabelControl lblOrderUser;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraEditors.LabelControl lblBarCodeTip;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private System.Windows.Forms.Timer tmrQuery;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtShippingOrderCode;
        private DevExpress.XtraEditors.ComboBoxEdit cboShippingCompany;
        private DevExpress.XtraEditors.LabelControl lblShippingCompany;

        #endregion
        #region 事件

        /// <summary>
        /// 在数据保存，修改和删除之后发送此事件
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        #endregion
        #region 加载、初始化数据
        /// <summary>
        /// 初始化窗件
        /// </summary>
        /// <param name="state"></param>
        /// <param name="orderId"></param>
        public CustomerReturnOrderFrm(EditStatus state = EditStatus.New, int? orderId = null)
        {
            // Must run first: the lines below write to txtOrderCode.Tag, which is created here.
            InitializeComponent();
            // Each of the three reports is wired to its own FetchRecord handler, so each printout
            // is filled only by the handler meant for it.
            Report = new grproLib.GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            ReportProductGuid = new grproLib.GridppReportClass();
            ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            ReportAllProductGuid = new grproLib.GridppReportClass();
            ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
            if (!this.DesignMode)
            {
                CurrentEditState = state;
                // A null orderId is stored as null; PrimaryKeyValue then turns it into 0, which
                // Delete and CheckNo treat as an order that was never saved.
                txtOrderCode.Tag = orderId;
            }

            // Runs whether or not the DesignMode guard applied the state and id, and always after
            // them.
            LoadOrderItem();
        }

        /// <summary>
        /// 窗件初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomerReturnOrderFrm_Load(object sender, EventArgs e)
        {
            // Skips all setup in the designer and when no user is logged in, so the menus and grid
            // are never built without a user's permissions.
            if (this.DesignMode) { return; }
            if (UserManager.CurrentUser == null) { return; }

            SetFromInfo(this, CurrentModuleItem, null);
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popProduct, bmMain, CurrentModuleId, BarType.Right);
            //初始化系统表格
            InitGridView(dgv, CurrentModuleId, true, true);

            // The TablePrice column is hidden unless the reminder type is Custom. The Contains
            // check stops the column indexer from being used on a grid layout that lacks that
            // column.
            if (ConfigManager.RemindType != RemindType.Custom.GetValue() && ZalbeRio.DevControlEx.GridViewHelper.Contains(dgv, "TablePrice"))
            {
                dgv.Columns["TablePrice"].Visible = false;
            }

            // The edit state is applied before the combo boxes get their data sources.
            SetEditState(CurrentEditState);
            //载入下拉框数据源
            LoadCombobox();
        }
        #endregion
        #region 命令区

        /// <summary>
        /// 处理界定按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomerReturnOrderFrm_KeyDown(object sender, KeyEventArgs e)
        {
                // F2 moves focus to the barcode box and selects its text, so the next scan
                // replaces the old code instead of adding to it.
                if (e.KeyCode == Keys.F2)
                {
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                }
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click adds a detail row only when the grid is empty; otherwise nothing
            // happens here.
            if (dgv.RowCount <= 0)
            {
                AddRow_ItemClick(null, null);
            }
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // The right-click product menu depends on the current edit state and uses the
            // ProductGuid module's items.
            ShowPopMenuProduct(CurrentEditState, e, bmMain, dgv, popProduct, ModuleID.ProductGuid);
        }

        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            // Stores the new width under this form's module id and reports through the tsInfo
            // status item.
            SetColumnWidth(CurrentModuleId, tsInfo, e);
        }
        #endregion

        #region 窗口操作 - 工具按钮事件
        protected override string PrimaryKeyName
        {
            get
            {
                // Fixed label passed to the base form as the key's display name.
                return "返修单号";
            }
        }

        protected override int PrimaryKeyValue
        {
            get
            {
                // ToInt(0) maps a null or non-numeric Tag to 0, so a new order reads as key 0.
                return txtOrderCode.Tag.ToInt(0);
            }
        }

        protected override string CurrentModuleId
        {
            get
            {
                return ModuleID.CustomerReturnOrder;
            }
        }

        /// <summary>
        /// 添加按钮命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            // New needs permission, but Modify and Cancel below switch state without any
            // permission check of their own.
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.New)) { return; }
            SetEditState(EditStatus.New);
        }

        /// <summary>
        /// 修改窗件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Modify_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetEditState(EditStatus.Modify);
        }

        /// <summary>
        /// 取消编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Cancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetEditState(EditStatus.View);
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Delete))//如果没有删除权限不让删除
            { return; }

            // A key of 0 means the order was never saved, so there is nothing to delete; after
            // that the user must confirm by order code.
            if (PrimaryKeyValue <= 0) { return; }
            if (!BaseFrm.MsgBox(txtOrderCode.Text, MsgType.AskDelete)) { return; }

            try
            {
                ReturnInfo rs = CustomerReturnOrderManager.DeleteOrder(PrimaryKeyValue);
                // Any positive Code counts as success. Listeners are notified, the user is told,
                // the action is logged with the order code and the form is closed, in that order.
                // Any other Code shows the manager's message.
                if (rs.Code > 0)
                {
                    DataEventArgs args = new DataEventArgs(true);
                    OnChanged(args);
                    BaseFrm.MsgBox("单据：" + txtOrderCode.Text + "已经删除成功！", MsgType.Msg);
                    LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Delete, "单据：" + txtOrderCode.Text);
                    Close();
                }
                else
                {
                    BaseFrm.MsgBox(rs.Message, MsgType.Msg);
                }
            }
            catch (Exception exp)
            {
                // Exceptions from the delete are shown as an error message and the form stays
                // open.
                CommonHelper.ShowErrorMsg(exp.Message);
            }
        }
        
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Update_ItemClick(object sender, ItemClickEventArgs e)
        {
            // When UpdateData returns false, nothing follows. Otherwise the saved setting chooses
            // the next step, and any value not listed in the switch leaves the form open in its
            // new state.
            if (UpdateData())
            {
                UpdateLaterEvent status = FormItem.UpdateLaterCustomerReturnOrder;

                switch (status)
                {
                    case UpdateLaterEvent.Close: Close(); return;
                    // Save paths pass false to CheckYes, while the toolbar check command passes
                    // true.
                    case UpdateLaterEvent.CheckAndStop: CheckYes(false); return;
                    case UpdateLaterEvent.CheckAndClose: CheckYes(false); Close(); return;
                    case UpdateLaterEvent.CheckAndPrint:
                        CheckYes(false);
                        if (IsAuthorityAndList(CurrentModuleId, ActionType.Print))
                        {
                            // Runs the whole Load setup again before the preview; PrintView then
                            // checks the print permission a second time.
                            CustomerReturnOrderFrm_Load(null, null);
                            PrintView_ItemClick(null, null);
                        }
                        return;
                    case UpdateLaterEvent.CheckAndNew:
                        CheckYes(false);
                        if (IsAuthorityAndList(CurrentModuleId, ActionType.New))
                        {
                            // Add_ItemClick checks the New permission again before switching the
                            // form to a blank order.
                            Add_ItemClick(null, null);
                        }
                        return;
                }
            }
        }

        /// <summary>
        /// 审核订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait dialog is closed in finally, so it goes away even if CheckYes throws.
            WaitDialog wtDialog = new WaitDialog(DialogType.Check);
            try
            {
                CheckYes(true);
            }
            finally
            {
                wtDialog.Close();
            }
        }

        /// <summary>
        /// 反审核订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.CheckNo))//如果没有反审核权限不让反审核
            { return; }
            // Un-checking needs a saved order (key above 0) and an explicit confirmation.
            if (PrimaryKeyValue <= 0) { return; }
            if (!BaseFrm.MsgBox("反审核是指让已经审核过的订单返回到未审核状态\r\n\r\n请问：确认要反审核吗？", MsgType.Ask))
            {
                return;
            }

            WaitDialog wtDialog = new WaitDialog(DialogType.NoCheck);
            try
            {
                ReturnInfo rs = CustomerReturnOrderManager.CheckNo(PrimaryKeyValue);
                // Only Code 1 counts as success, which is stricter than delete's Code > 0. On
                // success the header and details are reloaded, the form returns to view mode and
                // listeners are told. There is no catch, so an exception passes on after the
                // dialog closes.
                if (rs.Code == 1)
                {
                    LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckNo, "单据：" + txtOrderCode.Text);
                    LoadOrderItem();
                    LoadData();
                    SetEditState(EditStatus.View);
                    DataEventArgs args = new DataEventArgs(true);
                    OnChanged(args);
                }
                else
                {
                    BaseFrm.MsgBox(rs.Message, MsgType.Msg);
                }

            }
            finally
            {
                wtDialog.Close();
            }
        }

        /// <summary>
        /// 打印当前订单，预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print))//如果没有打印权限不让打印
            { return; }
            // true asks for a preview; the row count and the order key go to the base Print with
            // the main report.
            Print(CurrentModuleId, Report, LoadRptData, true, dgv.RowCount, PrimaryKeyValue);
        }

        /// <summary>
        /// 打印当前订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print))//如果没有打印权限不让打印
            { return; }
            // Same as the preview path, but false prints directly.
            Print(CurrentModuleId, Report, LoadRptData, false, dgv.RowCount, PrimaryKeyValue);
        }

        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintProductGuid))//如果没有打印权限不让打印
            { return; }
            // Uses the ProductGuid module's layout rather than this form's, with -1 as the key,
            // and always previews.
            Print(ModuleID.ProductGuid, ReportProductGuid, LoadReportProductGuidData, true, dgv.RowCount, -1);
        }

        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintAllProductGuid))//如果没有打印权限不让打印
            { return; }
            // Same flow as above, but fills the report from all rows through
            // LoadReportAllProductGuidData.
            Print(ModuleID.ProductGuid, ReportAllProductGuid, LoadReportAllProductGuidData, true, dgv.RowCount, -1);
        }
        #endregion
        
        /// <summary>
        /// 右键添加明细；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Edit(0) adds a detail row; the empty-grid double-click also lands here.
            Edit(0);
        }
    }
}
