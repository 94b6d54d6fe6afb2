/*
 * A WinForms document form for sending products to a supplier, built on BaseOrderFrm. The
 * constructors choose view or new state, keep the document id in txtOrderCode.Tag and a serial
 * number, then call LoadOrderItem. The Load handler then builds the toolbars, two GridppReport
 * objects, the grid and the combo boxes. If a serial number was passed, it preselects the supplier
 * of the matching order. Pressing Enter in the barcode box is caught in ProcessCmdKey, which
 * checks the input, looks up the item in the chosen warehouse and adds it as a grid row through
 * LoadProduct and AddRow. The toolbar handlers for approve, cancel approval, delete and express
 * printing act on PrimaryKeyValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// v6.0 发往供应商销售单
    /// </summary>
    public partial class SendSupplierOrderFrm : BaseOrderFrm
    {  
        /// <summary>
        /// 选中订单的单号
        /// </summary>
        public string SelectSerialNumber;

        /// <summary>
        /// v10.0 订单数据更改事件
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// 订单明细
        /// </summary>
        private List<VSendSupplierOrderDetails> DetailItems = new List<VSendSupplierOrderDetails>();

        /// <summary>
        /// 订单表头
        /// </summary>
        private VSendSupplierOrderHeader OrderItem;     

        /// <summary>
        /// v9.0显示值
        /// </summary>
        protected override string PrimaryKeyName
        {
            // A fixed column name handed to the base form as the key name; it stays the same
            // whatever document is loaded.
            get
            {
                return "OrderCode";
            } 
        }
      
        /// <summary>
        /// 主键值
        /// </summary>
        protected override int PrimaryKeyValue
        {
            get
            {
                // The document id lives in the Tag of the order code box, with 0 passed to ToInt
                // as the fallback. The delete and cancel-approval handlers return early when this
                // is 0 or less, so they do nothing for an unsaved document.
                return txtOrderCode.Tag.ToInt(0);
            }
        }

        /// <summary>
        /// v14.2 单据的模块ID
        /// </summary>
        protected override string CurrentModuleId
        {
            get
            {
                // This module id drives the toolbar items, grid layout, column width saving and
                // the permission checks in the handlers below.
                return ZalbeRio.BLL.ModuleID.SendSupplierOrder;
            }
        }
        
        /// <summary>
        /// v14.2 快递单报表对象
        /// </summary>
        private grproLib.GridppReport ReportExpressOrder;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// bmMain hosts both barMain and the popProduct context menu; the Load handler fills their
        /// items from CurrentModuleId.
        /// </summary>
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.ComboBoxEdit cboSupplier;
        private DevExpress.XtraEditors.LabelControl lblSupplier;
        private DevExpress.XtraEditors.TextEdit txtSupplierTel;
        private DevExpress.XtraEditors.TextEdit txtSupplierUser;
        private DevExpress.XtraEditors.LabelControl lblSupplierTel;
        private DevExpress.XtraEditors.LabelControl lblSupplierUser;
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
        private DevExpress.XtraEditors.TextEdit txtSupplierAddress;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrderUser;
        private DevExpress.XtraEditors.LabelControl lblOrderUser;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraEditors.LabelControl lblBarCodeTip;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.ComboBoxEdit cboWarehouse;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtShippingOrderCode;
        private DevExpress.XtraEditors.ComboBoxEdit cboShippingCompany;
        private DevExpress.XtraEditors.LabelControl lblShippingCompany;
       
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendSupplierOrderFrm()
        {
            // Must run before anything else, because the (orderId, serialNumber) constructor
            // chains here through this() and then writes to txtOrderCode.
            InitializeComponent();
        }

        /// <summary>
        /// 打开单据：orderId 大于 0 时查看该单据，否则新建
        /// </summary>
        /// <param name="orderId">单据ID</param>
        public SendSupplierOrderFrm(int orderId) : this(orderId, "")
        {
        }

        /// <summary>
        /// 打开单据：orderId 大于 0 时查看该单据，否则为选中的产品新建单据
        /// </summary>
        /// <param name="orderId">单据ID</param>
        /// <param name="serialNumber">选中产品的序列号</param>
        public SendSupplierOrderFrm(int orderId, string serialNumber) : this()
        {
            // Example: orderId 15 opens in View state; 0 or any negative id opens a New document.
            CurrentEditState = orderId > 0 ? EditStatus.View : EditStatus.New;
            // Set before LoadOrderItem so that PrimaryKeyValue already returns this id while the
            // document loads.
            txtOrderCode.Tag = orderId;
            // Read later by the Load handler, which runs after the constructor has finished.
            SelectSerialNumber = serialNumber;
            // Loading happens here in the constructor, before the Load handler has set up the
            // grid, combo boxes and edit state.
            LoadOrderItem();
        }
       
        /// <summary>
        /// 窗体载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendSupplierOrderFrm_Load(object sender, EventArgs e)
        {
            TSupplier supplier;
            // Without a module item, the handler returns before any toolbar, report, grid or combo
            // box setup.
            if (CurrentModuleItem != null)
            {
                SetFromInfo(this, CurrentModuleItem, null);
            }
            else
            {
                return;
            }
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popProduct, bmMain, CurrentModuleId, BarType.Right);
            // Report backs normal document printing through ReportFetchRecord. Express printing
            // uses its own ReportExpressOrder object and fetch handler, which
            // PrintExpressOrder_ItemClick passes to Print.
            Report = new grproLib.GridppReport();
            Report.FetchRecord += ReportFetchRecord;
            ReportExpressOrder = new grproLib.GridppReport();
            ReportExpressOrder.FetchRecord += ReportFetchExpressOrder;
            // 表格
            InitGridView(dgv, CurrentModuleId, true, true);
            LoadCombobox();
            // Applied after the combo boxes are loaded, so the state is set on populated controls.
            SetEditState(CurrentEditState);
            if(!string.IsNullOrEmpty(SelectSerialNumber))
            {
                // Finds the send-to-supplier order for the given serial number. If there is no
                // order, or its supplier is not found, the supplier box keeps whatever
                // LoadCombobox left in it.
                VSendSupplierOrderList lastOrder = OrderHelperManager.GetSendSupplierOrderBySerialNumber(this.SelectSerialNumber);
                supplier = lastOrder == null ? null : SupplierManager.Get(lastOrder.SupplierId);
                if (supplier != null)
                {
                    cboSupplier.SetTextValue(supplier.SupplierName, supplier.SupplierId);
                    // Called after both the text and the value are set, so the supplier's details
                    // are filled from the chosen supplier.
                    LoadSupplierData();
                }
            }
        }


        /// <summary>
        /// 处理键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendSupplierOrderFrm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }            
        }

        /// <summary>
        ///v14.2 处理F2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Repeats the form-level F2 handling when the key event reaches the barcode box,
            // putting focus there and selecting its text for the next scan.
            if (e.KeyCode == Keys.F2)
            {
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }

        /// <summary>
        /// v5.2 选择产品
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            string barCode;
            VFullOrderList item;
            // Only Enter while the barcode box has focus is intercepted; every other key, and
            // Enter anywhere else, goes to the base handling.
            if (!this.txtBarCode.Focused || keyData != Keys.Return)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Each failed check writes its reason to lblBarCodeTip and stops before any lookup.
            if (this.cboSupplier.Text == "")
            {
                this.lblBarCodeTip.Text = "请选择" + this.lblSupplier.Text;
                return false;
            }
            if (this.txtBarCode.Text == "")
            {
                this.lblBarCodeTip.Text = "请输入条码!";
                return false;
            }
            barCode = this.txtBarCode.Text;
            // A barcode already present in the grid is rejected; IsExistsBarCode sets the tip text
            // itself.
            if (IsExistsBarCode(dgv, barCode, lblBarCodeTip))
            {
                return false;
            }
            // The warehouse id comes from cboWarehouse.Tag, with 0 as the ToInt fallback.
            item = OrderHelperManager.GetCanSendSupplierByCode(this.cboWarehouse.Tag.ToInt(0), barCode);
            if (item == null)
            {
                //不存在条码
                this.lblBarCodeTip.Text = "不存在此条码:";
                return false;
            }
            // Empty supplier text has already returned above, so this branch only runs when text
            // is present but EditValue is null or empty. In that case the scanned item's supplier
            // fills the box.
            if (string.IsNullOrEmpty(this.cboSupplier.Text) || string.IsNullOrEmpty(Convert.ToString(this.cboSupplier.EditValue)))
            {
                //未选择供应商时取产品的供应商
                this.cboSupplier.EditValue = item.SupplierId;
                this.cboSupplier.Text = item.SupplierName;
                LoadSupplierData();
            }
            // Added after the supplier is settled, so the new row belongs to a document with a
            // supplier.
            LoadProduct(item);
            this.lblBarCodeTip.Text = "扫描成功!";
            // Keeps the scanned text selected so the next scan replaces it instead of appending.
            this.txtBarCode.SelectAll();
            return false;
        }

        /// <summary>
        /// 加载产品到表格
        /// </summary>
        /// <param name="item"></param>
        private void LoadProduct(VFullOrderList item)
        {
            OrderDataEventArgs odea;
            if(item == null)
            {
                return;
            }
            // Wraps the single item in the same event args used for multi-row additions, marked as
            // changed.
            odea = new OrderDataEventArgs();
            odea.Changed = true;
            odea.FullOrderList = new List<VFullOrderList> { item };
            AddRow(odea);
        }


        /// <summary>
        /// v14.2 双击表格是添加一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click opens the add-row path only when the grid has no data rows; with rows
            // present it does nothing.
            if (dgv.DataRowCount <= 0)
            {
                AddRow_ItemClick(null, null);
            }
        }

        /// <summary>
        /// v14.2单击右键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // The current edit state is passed so the product menu can vary with the document
            // state.
            ShowPopMenuProduct(CurrentEditState, e, bmMain, dgv, popProduct);
        }

        /// <summary>
        /// v14.2 设置表格列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            // Saves the new width under this module's id, with tsInfo used for status output.
            SetColumnWidth(CurrentModuleId, tsInfo, e);
        }

        #region 按钮事件   
        /// <summary>
        /// v6.3 打印快递订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void PrintExpressOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Returns early when the user lacks the express-print permission for this module.
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintExpressOrder, true))
            {
                return;
            }
            Print(ModuleID.ExpressOrder, ReportExpressOrder, new LoadRptDataEventHandler(LoadReportFetchExpressOrderData), true, 1, -1);
        }

        /// <summary>
        /// v12.0 审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait dialog opens before approval; the finally block closes it even if CheckYes
            // throws.
            WaitDialog wd = new WaitDialog(DialogType.Check);
            try
            {
                CheckYes(true);
            }
            finally
            {
                wd.Close();
            }
        }

        /// <summary>
        /// 反审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            WaitDialog wd;
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.CheckNo, true))
            {
                return;
            }
            // Nothing to cancel approval on for a document that has not been saved.
            if (PrimaryKeyValue <= 0)
            {
                return;
            }
            if (!MsgBox("发往供应商单据确定要取消审核吗?", MsgType.Ask))
            {
                return;
            }
            wd = new WaitDialog(DialogType.NoCheck);
            try
            {
                // Only Code 1 counts as success. Any other code shows the returned message and
                // returns before listeners are notified.
                ZalbeRio.Common.ReturnInfo ri = SendSuppOrderManager.CheckNo(PrimaryKeyValue);
                if (ri.Code == 1)
                {
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.CheckNo, string.Format("发往供应商,单号:{0},反审核!", txtOrderCode.Text));
                    // Reloads the header and details from storage, then returns the form to View
                    // state.
                    LoadOrderItem();
                    Refresh();
                    SetEditState(EditStatus.View);//设置控件状态
                }
                else
                {
                    MsgBox(ri.Message, MsgType.Msg);
                    return;
                }
                // Reached only on success, so DataChanged listeners never see a failed
                // cancel-approval.
                DataEventArgs dea = new DataEventArgs(true, null);
                OnChanged(dea);
            }
            finally
            {
                wd.Close();
            }
        }      

        /// <summary>
        /// 新建订单状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetEditState(EditStatus.New);
        }  

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Delete, true))
            {
                return;
            }
            if (PrimaryKeyValue <= 0)
            {
                return;
            }
            if (!MsgBox(txtOrderCode.Text, MsgType.AskDelete))
            {
                return;
            }
            try
            {
                // Success requires a non-null result with Code greater than 0.
                ZalbeRio.Common.ReturnInfo ri = SendSuppOrderManager.DeleteOrder(PrimaryKeyValue);
                if (ri != null && ri.Code > 0)
                {
                    DataEventArgs dea = new DataEventArgs(true, null);
                    OnChanged(dea);
                    // The order number is read for the message and the log before Close, while the
                    // form is still open.
                    MsgBox(string.Format("发往供应商:{0}{1}", txtOrderCode.Text, "删除成功!"), MsgType.Msg);
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.Delete, string.Format("发往供应商,单号{0}删除!", txtOrderCode.Text));
                    Close();
                }
                else
                {
                    MsgBox(ri.Message, MsgType.Msg);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the delete call are shown as a message and the form stays open.
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }
        #endregion 按钮事件
    }
}
