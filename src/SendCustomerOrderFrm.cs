/*
 * A DevExpress WinForms order form, built on BaseOrderFrm, for customer send orders, where each
 * product row is added by scanning a barcode. The constructor stores the order id in
 * txtOrderCode.Tag, hooks a FetchRecord handler to each print report, loads the module's toolbar
 * and popup items, loads the order, and picks View or New state. On Load the grid and combo boxes
 * are set up. When a serial number was passed in for a new order, its customer and product row are
 * filled in. The toolbar handlers then delete, save with a configured follow-up action, check, or
 * print the order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using grproLib;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using DevExpress.XtraEditors;
using ZalbeRio.DevControlEx;
using System.Transactions;

namespace RaldeRel
{
    public partial class SendCustomerOrderFrm : BaseOrderFrm
    {

        #region 公开变量
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// 出频时由出现界面传入的用户对象。
        /// </summary>
        public string SelectSerialNumber;
        #endregion

        #region 私有变量
        /// <summary>
        /// Set to an empty list in the constructor, so it is not null once the form exists.
        /// </summary>
        private List<VSendCustomerOrderDetails> DetailItems;
        private VSendCustomerOrderHeader OrderItem;


        /// <summary>
        /// Each report gets its own FetchRecord handler in the constructor. ReportExpressOrder is
        /// the one printed by PrintExpressOrder_ItemClick.
        /// </summary>
        private GridppReport ReportProductGuid;
        private GridppReport ReportAllProductGuid;
        private GridppReport ReportExpressOrder;

        #endregion

        #region 界面控件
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
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.ComboBoxEdit cboOutWarehouse;
        private DevExpress.XtraEditors.ComboBoxEdit cboShippingCompany;
        private DevExpress.XtraEditors.LabelControl lblShippingCompany;
        private DevExpress.XtraEditors.TextEdit txtShippingOrderCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        #endregion

        protected override string PrimaryKeyName
        {
            get
            {
                return ("Id");
            }
        }

        /// <summary>
        /// Reads back the id the constructor put in txtOrderCode.Tag. An order opened with id 0
        /// gives 0, and Delete_ItemClick stops on any value of 0 or below.
        /// </summary>
        protected override int PrimaryKeyValue
        {
            get
            {
                return (int)(this.txtOrderCode.Tag.ToNullInt(0));
            }
        }

        protected override string CurrentModuleId
        {
            get
            {
                return ModuleID.SendCustomerOrder;
            }
        }

        #region 控件初始化

        /// <summary>
        /// 客户取回单
        /// </summary>
        /// <param name="orderId">单据ID，0为新增</param>
        /// <param name="serialNumber">新增时带入的待取回产品序列号</param>
        public SendCustomerOrderFrm(int orderId, string serialNumber)
        {
            // Must run first, because the next lines write to txtOrderCode.Tag and the reports are
            // wired to designer-created state.
            InitializeComponent();
            this.txtOrderCode.Tag = orderId;
            this.SelectSerialNumber = serialNumber;
            this.DetailItems = new List<VSendCustomerOrderDetails>();
            // Report belongs to the base form. Hooking the handlers here means they are in place
            // before any print command can fire.
            this.Report = new GridppReportClass();
            this.Report.FetchRecord += ReportFetchRecord;
            this.ReportProductGuid = new GridppReportClass();
            this.ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            this.ReportAllProductGuid = new GridppReportClass();
            this.ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
            this.ReportExpressOrder = new GridppReportClass();
            this.ReportExpressOrder.FetchRecord += ReportFetchExpressOrder;
            // Top-bar and right-click popup items are loaded by CurrentModuleId, so the available
            // commands follow the module configuration.
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popProduct, bmMain, CurrentModuleId, BarType.Right);
            // LoadOrderItem runs before CurrentEditState is set. The state is View only for a
            // positive id, so 0 or a negative id opens in New.
            LoadOrderItem();
            CurrentEditState = orderId > 0 ? EditStatus.View : EditStatus.New;
        }

        private void SendCustomerOrderFrm_Load(object sender, EventArgs e)
        {
            // Skips data access and grid setup while the form is hosted in the designer.
            if (!this.DesignMode)
            {
                SetFromInfo(this, CurrentModuleItem, null);
                base.InitGridView(dgv,this.Name,true,true);

                // Combo boxes are filled before SetEditState, so the state change works on
                // populated lists.
                LoadCombobox();
                this.SetEditState(CurrentEditState);

                // The prefill happens only for a new order that was given a serial number. An
                // opened order ignores SelectSerialNumber.
                if (!String.IsNullOrEmpty(SelectSerialNumber) && CurrentEditState == EditStatus.New)
                {
                    // Looks up with warehouse 0 and no customer filter, unlike the scan path,
                    // which passes the selected warehouse and customer.
                    VFullOrderList order = OrderHelperManager.GetCanSendCustomerByCode(0, null, SelectSerialNumber);
                    // If nothing matches, the form stays empty and shows no message.
                    if (order == null) return;
                    // A null CustomerId is stored as 0.
                    this.cboCustomer.SetTextValue(order.CustomerName, order.CustomerId ?? 0);
                    this.LoadCustomerData();
                    this.LoadProduct(order);
                }
            }

        }
        #endregion

        #region 界面事件

        /// <summary>
        /// F2 clears the barcode box and focuses it, ready for the next scan.
        /// </summary>
        private void SendCustomerOrderFrm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                txtBarCode.ResetText();
                txtBarCode.Focus();
            }
        }

        /// <summary>
        /// Handles Enter only while the barcode box has focus. Every branch returns false, so the
        /// key is not reported as processed. Any other key goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (txtBarCode.Focused && keyData == Keys.Return)
            {
                if (String.IsNullOrEmpty(txtBarCode.Text))//如果条码为空
                {
                    lblBarCodeTip.Text = "条码不能为空";
                    return false;
                }
                string strUniqeCode = txtBarCode.Text;
                // When IsExistsBarCode returns true, the scan stops before any lookup. It receives
                // the grid and the tip label.
                if (IsExistsBarCode(dgv, strUniqeCode, lblBarCodeTip))
                {
                    return false;
                }
                // The warehouse Tag falls back to 0 and the customer Tag may be null. Before a
                // customer is chosen, the lookup is therefore not limited to one customer.
                VFullOrderList order = OrderHelperManager.GetCanSendCustomerByCode(cboOutWarehouse.Tag.ToInt(0), cboCustomer.Tag.ToNullInt(), strUniqeCode);
                if (order == null)
                {
                    lblBarCodeTip.Text = "条码不存在或者出库仓库不存在";
                    return false;
                }

                // A customer counts as chosen only when both its Tag and its text are non-empty.
                // Otherwise the scanned order sets the customer.
                if (!String.IsNullOrEmpty(Convert.ToString(cboCustomer.Tag)) && !String.IsNullOrEmpty(cboCustomer.Text))
                {
                    // If the form's customer differs from the order's customer, the row is
                    // rejected and focus returns to the barcode box for another scan.
                    if ((int)cboCustomer.Tag.ToNullInt(0) != order.CustomerId)
                    {
                        lblBarCodeTip.Text = "条码：" + order.BarCode + "，不是客户：" + cboCustomer.Text + "的产品";
                        txtBarCode.Focus();
                        return false;
                    }
                }
                else
                {
                    // On the first scan, the customer comes from the scanned order, and its
                    // details are loaded before the row is added.
                    cboCustomer.SetTextValue(order.CustomerName, order.CustomerId ?? 0);
                    LoadCustomerData();
                }

                // The row is added only after the customer checks pass.
                LoadProduct(order);
                lblBarCodeTip.Text = "已送货，请继续扫描";
                txtBarCode.Focus();
                return false;
            }

            return base.ProcessCmdKey(ref  msg, keyData);

        }

        /// <summary>
        /// Wraps one order in OrderDataEventArgs marked Changed and passes it to AddRow. A null
        /// item adds nothing.
        /// </summary>
        private void LoadProduct(VFullOrderList item)
        {
            if (item != null)
            {
                OrderDataEventArgs data = new OrderDataEventArgs();
                data.Changed = true;
                data.FullOrderList = new List<VFullOrderList>{
                                                                    item
                                                                };
                this.AddRow (data);
            }
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the grid opens the add-row dialog only when no row is selected.
            if (this.dgv.GetSelectedRows().Length <= 0)
            {
                this.AddRow_ItemClick(null, null);
            }
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // The product popup menu depends on the current edit state and uses the ProductGuid
            // module for its items.
            this.ShowPopMenuProduct(this.CurrentEditState, e, this.bmMain, this.dgv, this.popProduct, ModuleID.ProductGuid);
        }

        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            SetColumnWidth(this.Name, this.tsInfo, e);
        }
        #endregion

        #region 菜单事件
        /// <summary>
        /// 送货单
        /// </summary>
        protected override void PrintExpressOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthorityAndList(this.Name, ActionType.PrintExpressOrder, true))//判断列表权限
            {
                return;
            }

            // Print receives the express-order module id, its report, and the method that loads
            // the report data.
            Print(ModuleID.ExpressOrder, ReportExpressOrder, LoadReportFetchExpressOrderData);
        }



        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (!this.IsAuthorityAndList(this.Name, ActionType.New, true))//判断列表权限
            {
                return;
            }
            this.SetEditState(EditStatus.New);

        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (!IsAuthorityAndList(this.Name, ActionType.Delete, true))//判断列表权限
            {
                return;
            }

            // An order that was never saved has no id to delete.
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }

            // Asks for confirmation, showing the order code. Declining leaves the order untouched.
            if (!BaseFrm.MsgBox(this.txtOrderCode.Text, MsgType.AskDelete, null))
            {
                return;
            }


            try
            {
                // A Code greater than 0 means the delete succeeded. Otherwise the message returned
                // with the result is shown and the form stays open.
                ReturnInfo info = SendCustOrderManager.DeleteOrder(this.PrimaryKeyValue);
                if (info.Code > 0)
                {
                    // Listeners are told of the change before the message, the log entry and
                    // Close. txtOrderCode.Text is still readable for the message because Close
                    // comes last.
                    DataEventArgs data = new DataEventArgs(true, null);
                    this.OnChanged(data);
                    BaseFrm.MsgBox("订单" + this.txtOrderCode.Text + "已成功删除!", ZalbeRio.Common.MsgType.Msg, null);
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.Delete, "订单" + this.txtOrderCode.Text);

                    this.Close();
                }
                else
                {
                    BaseFrm.MsgBox(info.Message, ZalbeRio.Common.MsgType.Msg, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception is only shown in a message box, and the form stays open.
                XtraMessageBox.Show(ex.Message);
            }

        }

        protected override void Update_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateLaterEvent UpdateLaterOperate;

            // The follow-up actions run only when UpdateData returns true.
            if (UpdateData())
            {
                // The action after saving comes from the FormItem setting for this order type, not
                // from the user's click.
                UpdateLaterOperate = FormItem.UpdateLaterSendCustomerOrder;
                switch (UpdateLaterOperate)
                {
                    case UpdateLaterEvent.CheckAndNew:
                        // The post-save check passes false, while the toolbar check button passes
                        // true.
                        CheckYes(false);
                        if (this.IsAuthorityAndList(this.Name, ActionType.New, true))//判断列表权限
                        {
                            Add_ItemClick(null, null);
                        }
                        break;
                    case UpdateLaterEvent.CheckAndPrint:
                        CheckYes(false);
                        if (this.IsAuthorityAndList(this.Name, ActionType.Print, true))//判断列表权限
                        {
                            // The Load handler runs again to refresh the grid and combo boxes
                            // before printing. The serial-number prefill is skipped here unless
                            // the state is New.
                            SendCustomerOrderFrm_Load(null, null);
                            Print_ItemClick(null, null);
                        }
                        break;
                    case UpdateLaterEvent.CheckAndClose:
                        CheckYes(false);
                        this.Close();
                        break;
                    case UpdateLaterEvent.CheckAndStop:
                        CheckYes(false);
                        break;
                    // Close alone skips the check step.
                    case UpdateLaterEvent.Close:
                        this.Close();
                        break;
                }
            }
        }
        #endregion

        #region 工具栏按钮触发
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait dialog is closed in finally, so it is dismissed even if CheckYes throws.
            WaitDialog frm = new WaitDialog(DialogType.Check);
            try
            {
                this.CheckYes(true);
            }
            finally
            {
                frm.Close();
            }
        }
        #endregion
    }
}
