/*
 * Edits one repair quote order. The constructor wires grid and report events, reads the edit state
 * and order id, and builds the navigation and toolbar items for the module; the Load handler then
 * applies that edit state. The toolbar handlers check permissions with IsAuthorityAndList and call
 * RepairQuoteOrderManager using PrimaryKeyValue, which comes from the Tag of the order code
 * textbox. After a successful delete or check cancel, OnChanged is raised with
 * DataEventArgs(true). The save handler runs a configured after-save action, and printing passes
 * one of three report objects and its data loader to the base Print.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.XtraGrid.Views.Base;
using grproLib;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 送修报价单
    /// </summary>
    public partial class RepairQuoteOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Header and detail rows of the loaded order. LoadOrderItem replaces both through out
        /// parameters; until then they hold the empty instances created here.
        /// </summary>
        private ZalbeRio.BLL.VRepairQuoteOrderList OrderItem = new ZalbeRio.BLL.VRepairQuoteOrderList();
        private List<ZalbeRio.BLL.VRepairQuoteOrderDetails> OrderDetails = new List<ZalbeRio.BLL.VRepairQuoteOrderDetails>();
        public DataChangedEventHandler DataChanged;
        /// <summary>
        /// 产品标识码明细
        /// </summary>
        private GridppReport ReportProductGuid = new GridppReportClass();
        /// <summary>
        /// 产品标识码汇总
        /// </summary>
        private GridppReport ReportAllProductGuid = new GridppReportClass();

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;

        protected override string PrimaryKeyName
        {
            get { return "RepairInfoId"; }
        }
        protected override int PrimaryKeyValue
        {
            // The order id lives in the Tag of the code textbox, set from orderId in the
            // constructor. Handlers treat a value of 0 or less as no saved order and stop early.
            get { return txtOrderCode.Tag.ToInt(0); }
        }

        protected override string CurrentModuleId
        {
            get { return ZalbeRio.BLL.ModuleID.RepairQuoteOrder; }
        }

        /// <summary>
        /// 当前打开的页面
        /// </summary>
        private string CurrentPageName
        {
            get { return tabQuote.SelectedTabPage.Name; }
        }

        /// <summary>
        /// 新建报价单（菜单打开）
        /// </summary>
        public RepairQuoteOrderFrm() : this(EditStatus.New, null)
        {
        }

        /// <summary>
        /// 报价单
        /// </summary>
        /// <param name="state">编辑状态</param>
        /// <param name="serialNumber">返修流水号</param>
        /// <param name="orderId">报价单</param>
        public RepairQuoteOrderFrm(EditStatus state, string serialNumber, int? orderId = null)
        {
            // Must run first, because the lines below attach handlers to and set images on
            // controls the designer creates.
            InitializeComponent();
            SerialNumber = serialNumber;
            this.dgvRepairInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgvRepairInfo.CustomDrawRowIndicator += dgv_CustomDrawRowIndicator;
            this.btnAddDetails.Image = ResImage.AddRow;
            this.btnDeleteDetails.Image = ResImage.DeleteRow;
            // Each of the three reports gets its own FetchRecord handler, so each print call below
            // fills its report through its own callback.
            this.Report = new GridppReportClass();
            this.Report.FetchRecord += ReportFetchRecord;
            this.ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            this.ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;

            //在内存中加载当前状态查询条件
            this.State = ZalbeRio.BLL.RepairState.RepairQuote;
            // The edit state and order id are applied only at runtime, not when the form is hosted
            // in the designer.
            if (!this.DesignMode)
            {
                this.CurrentEditState = state;
                txtOrderCode.Tag = orderId;
                this.SerialNumber = serialNumber;
            }

            // Navigation and top bar items are built from the module id, which is a constant and
            // so is available inside the constructor.
            BarHelper.LoadNavItems(bmMain, this, this.CurrentModuleId);
            BarHelper.LoadBarItem(barMain, this.bmMain, this.CurrentModuleId, ZalbeRio.Common.BarType.Top);

            //加载完成状态查询条件
            this.State = ZalbeRio.BLL.RepairState.RepairQuote;
        }

        /// <summary>
        /// 窗体装载
        /// </summary>
        private void RepairQuoteOrderFrm_Load(object sender, EventArgs e)
        {
            // The edit state chosen in the constructor takes effect only here, after the form info
            // has been set.
            SetFromInfo(this, CurrentModuleItem);
            SetEditState(this.CurrentEditState);
        }

        /// <summary>
        /// 当前打开的页面修改后，页面显示状态改变
        /// </summary>
        private void tabQuote_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The add-row button is visible only while the repair info tab is selected; Equals
            // compares the page instance.
            btnAddDetails.Visible = tpRepairInfo.Equals(e.Page);
        }

        /// <summary>
        /// 新增
        /// </summary>
        protected override void Add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only New checks a permission here; the Modify and Cancel handlers switch state
            // directly.
            if (!IsAuthorityAndList(this.CurrentModuleId, ZalbeRio.BLL.ActionType.New))
                return;
            SetEditState(EditStatus.New);

        }
        /// <summary>
        ///  编辑
        /// </summary>
        protected override void Modify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetEditState(EditStatus.Modify);
        }

        /// <summary>
        ///  撤销
        /// </summary>
        protected override void Cancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetEditState(EditStatus.View);
        }

        /// <summary>
        /// 删除
        /// </summary>
        protected override void Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataEventArgs de;
            if (!IsAuthorityAndList(this.CurrentModuleId, ZalbeRio.BLL.ActionType.Delete))
                return;

            // An unsaved order has no key, so there is nothing to delete.
            if (PrimaryKeyValue <= 0)
                return;

            if (!BaseFrm.MsgBox(txtOrderCode.Text, ZalbeRio.Common.MsgType.AskDelete))
                return;

            try
            {
                ZalbeRio.Common.ReturnInfo Rvalue = ZalbeRio.BLL.RepairQuoteOrderManager.DeleteOrder(PrimaryKeyValue);
                // Any positive code counts as success. The code text is used in the message and
                // the log before Close, and listeners are notified first so they can refresh.
                if (Rvalue.Code > 0)
                {
                    de = new DataEventArgs(true);
                    OnChanged(de);
                    BaseFrm.MsgBox(ModuleID.RepairQuoteOrder + ":" + txtOrderCode.Text + "  已删除");
                    this.LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, ModuleID.RepairQuoteOrder + ":" + txtOrderCode.Text);
                    this.Close();
                }
                else
                    BaseFrm.MsgBox(Rvalue.Message, ZalbeRio.Common.MsgType.Msg);
            }
            catch (Exception ex)
            {
                BaseFrm.MsgBox(ex);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected override void Update_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!UpdateData())
                return;
            // The configured after-save action decides what follows a successful save; a value not
            // listed leaves the form open. For example, CheckAndPrint calls CheckYes(false), then,
            // if Print is permitted, reruns the Load handler and prints the product identification
            // codes.
            var update = FormItem.UpdateLaterRepairQuoteOrder;
            switch (update)
            {
                // Every Check case passes false to CheckYes, while the toolbar and button check
                // handlers pass true.
                case ZalbeRio.Common.UpdateLaterEvent.CheckAndStop: CheckYes(false); break;
                case ZalbeRio.Common.UpdateLaterEvent.CheckAndNew:
                    CheckYes(false);
                    if (IsAuthorityAndList(this.CurrentModuleId, ZalbeRio.BLL.ActionType.New))
                        Add_ItemClick(null, null);
                    break;
                case ZalbeRio.Common.UpdateLaterEvent.CheckAndPrint:
                    CheckYes(false);
                    if (IsAuthorityAndList(this.CurrentModuleId, ZalbeRio.BLL.ActionType.Print))
                    {
                        RepairQuoteOrderFrm_Load(null, null);
                        PrintProductGuid_ItemClick(null, null);
                    }
                    break;
                case ZalbeRio.Common.UpdateLaterEvent.CheckAndClose:
                    CheckYes(false);
                    this.Close();
                    break;
                case ZalbeRio.Common.UpdateLaterEvent.Close:
                    this.Close();
                    break;
            }
        }
        /// <summary>
        /// 复核返修
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The wait dialog stays up while CheckYes runs; finally closes it even if CheckYes
            // throws.
            WaitDialog dlg = new WaitDialog(DialogType.Check);
            try
            {
                CheckYes(true);
            }
            finally
            {
                dlg.Close();
            }
        }

        /// <summary>
        /// 取消复核返修
        /// </summary>
        protected override void CheckNo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WaitDialog dlg = null;
            DataEventArgs de;
            if (!IsAuthorityAndList(this.CurrentModuleId, ZalbeRio.BLL.ActionType.CheckNo))
                return;

            if (PrimaryKeyValue <= 0)
                return;

            if (!BaseFrm.MsgBox("确定取消复核返修流水申请单吗？", ZalbeRio.Common.MsgType.Ask))
                return;

            // The dialog is created only after the permission, key and confirmation checks pass,
            // so the finally block always has a dialog to close.
            dlg = new WaitDialog(DialogType.NoCheck);

            try
            {
                //更新报价单状态为已经存在的前上一个状态，撤销复合
                ZalbeRio.Common.ReturnInfo Rvalue = ZalbeRio.BLL.RepairQuoteOrderManager.CheckNo(PrimaryKeyValue);
                // Success here requires Code to equal 1 exactly, while delete accepts any positive
                // code.
                if (Rvalue.Code == 1)
                {
                    this.LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckNo, ModuleID.RepairQuoteOrder + ":" + txtOrderCode.Text);
                    // Reloads the order from the manager, then returns to view state and notifies
                    // listeners, in that order.
                    LoadOrderItem();
                    this.Refresh();

                    SetEditState(EditStatus.View);
                    de = new DataEventArgs(true);
                    OnChanged(de);
                }
                else
                    BaseFrm.MsgBox(Rvalue.Message, ZalbeRio.Common.MsgType.Msg);
            }
            finally
            {
                dlg.Close();
            }
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        protected override void PrintView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ZalbeRio.BLL.ActionType.Print))
                return;
            // Preview and print differ only in the boolean argument: true here, false in
            // Print_ItemClick. Both pass the grid row count and the order key.
            Print(CurrentModuleId, Report, LoadRptData, true, dgvRepairInfo.RowCount, PrimaryKeyValue);
        }

        /// <summary>
        /// 打印
        /// </summary>
        protected override void Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ZalbeRio.BLL.ActionType.Print))
                return;
            Print(CurrentModuleId, Report, LoadRptData, false, dgvRepairInfo.RowCount, PrimaryKeyValue);
        }

        /// <summary>
        /// 打印产品标识码
        /// </summary>
        protected override void PrintProductGuid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ZalbeRio.BLL.ActionType.PrintProductGuid))
                return;
            // Product identification code reports print under ModuleID.ProductGuid and pass -1
            // instead of the order key. The permission is still checked against this module's
            // PrintProductGuid action.
            Print(ModuleID.ProductGuid, ReportProductGuid, LoadReportProductGuidData, true, dgvRepairInfo.RowCount, -1);
        }
        /// <summary>
        /// 打印产品标识码全部
        /// </summary>
        protected override void PrintAllProductGuid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ZalbeRio.BLL.ActionType.PrintAllProductGuid))
                return;
            // Same as the single-code print, but uses the summary report and its loader and checks
            // the PrintAllProductGuid permission.
            Print(ModuleID.ProductGuid, ReportAllProductGuid, LoadReportAllProductGuidData, true, dgvRepairInfo.RowCount, -1);
        }

        /// <summary>
        /// 鼠标右键菜单
        /// </summary>
        private void dgv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A mouse down on the repair info grid may open the popRight context menu.
            ShowPopMenuList(e, bmMain, dgvRepairInfo, popRight);
        }

        /// <summary>
        /// 表格尺寸变化
        /// </summary>
        protected override void dgv_ColumnWidthChanged(object sender,  ColumnEventArgs e)
        {
            // Column widths are stored per module id.
            SetColumnWidth(this.CurrentModuleId, e);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The enum is cast to int for Edit.
            this.Edit((int)EditStatus.New);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }

        private void btnPrintView_Click(object sender, EventArgs e)
        {

        }

        private void btnCheckYes_Click(object sender, EventArgs e)
        {
            // Same call as the toolbar check handler, but without the wait dialog or a permission
            // check here.
            CheckYes(true);
        }

        private void btnCheckNo_Click(object sender, EventArgs e)
        {
            CheckNo();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 读取一个报价单
        /// </summary>
        private void LoadOrderItem()
        {
            // Without a positive key nothing is fetched, and OrderItem and OrderDetails keep their
            // previous values.
            if (PrimaryKeyValue > 0)
                ZalbeRio.BLL.RepairQuoteOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out OrderDetails);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            // The customer, order user and warehouse combos are bound to their helper module data
            // sources.
            DataControlHelper.SetDataGrid(cboCustomer, ZalbeRio.BLL.ModuleID.CustomerHelper);
            DataControlHelper.SetDataGrid(cboOrderUser, ZalbeRio.BLL.ModuleID.UserHelper);
            DataControlHelper.SetDataGrid(cboWarehouse, ZalbeRio.BLL.ModuleID.WarehouseHelper);

            txtOrderDt.SetFormatDate();
            txtOrderCode.SetTextAlignment(DevExpress.Utils.HorzAlignment.Center);
            txtCreatedUser.Text = UserManager.CurrentUser.UserName;
            txtOrderCode.Text = UserManager.CurrentUser.UserName;
            // The next-state dropdown is filled with the child states of State, which the
            // constructor sets to RepairQuote, so the options follow the repair quote stage.
            cboNextState.LoadData(RepairStateManager.GetChildrenStreamListItem(this.State.GetValue(), true), true); // 下拉选择框赋值
        }
    }
}
