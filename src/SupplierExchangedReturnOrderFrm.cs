/*
 * Edits a supplier exchange or return order on top of BaseOrderFrm, with one grid for products
 * sent out and one for products taken in. The constructor chooses between viewing an existing
 * order and creating a new one, loads toolbar and popup items, sets up the report and loads the
 * order. The Load handler then fills the combo boxes, applies the edit state and, when a serial
 * number was passed in, presets the supplier from the matching send-to-supplier order. Scanning a
 * barcode and pressing Enter looks up a returnable product for the chosen out-warehouse and
 * supplier and appends it to the out grid. If no supplier is chosen yet, the scanned product's
 * supplier is adopted. Toolbar handlers override base-class hooks for new, delete, save and check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using DevExpress.XtraGrid.Columns;
using ZalbeRio.Common;
using ZalbeRio.Data;
using DevExpress.Skins;
using System.Reflection;

namespace RaldeRel
{
    public partial class SupplierExchangedReturnOrderFrm : BaseOrderFrm
    {
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// 厂商换货/退货单
        /// </summary>
        /// <param name="orderId">单据Id，0 为新建</param>
        /// <param name="serialNumber">新建时带出该序列号送修的厂商</param>
        public SupplierExchangedReturnOrderFrm(int orderId, string serialNumber)
        {
            // InitializeComponent must run first because the bar loading below passes bmMain,
            // barTop and popOut, which it creates.
            InitializeComponent();
            InDetailItems = new List<VSupplierReturnOrderDetails>();
            OutDetailItems = new List<VSupplierReturnOrderDetails>();
            SelectSerialNumber = serialNumber;
            if (orderId > 0)
            {
                // The order id is kept in txtOrderCode.Tag and PrimaryKeyValue reads it back, so a
                // new order leaves the tag unset and the key falls back to the 0 given to ToInt.
                txtOrderCode.Tag = orderId;
                CurrentEditState = EditStatus.View;
            }
            else
            {
                CurrentEditState = EditStatus.New;
            }
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barTop, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popOut, bmMain, CurrentModuleId, BarType.Right);
            Report = new grproLib.GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            LoadOrderItem();
        }
        protected override string PrimaryKeyName
        {
            get { return ("OrderId"); }
        }

        protected override int PrimaryKeyValue
        {
            get { return (txtOrderCode.Tag.ToInt(0)); }
        }

        protected override string CurrentModuleId
        {
            get { return (ZalbeRio.BLL.ModuleID.SupplierExchangedReturnOrder); }
        }

        // Fields
        private List<VSupplierReturnOrderDetails> InDetailItems = null;
        private List<VSupplierReturnOrderDetails> OutDetailItems = null;
        private VSupplierReturnOrderHeader OrderItem = null;
        public string SelectSerialNumber = "";

        /// <summary>
        /// Treats null, and any value whose text is empty, as missing; a Tag of 0 becomes "0" and
        /// still counts as present.
        /// </summary>
        private static bool HasValue(object value)
        {
            return (value != null) && (value.ToString() != "");
        }
        
        // Events
        private void SupplierExchangedReturnOrderFrm_Load(object sender, EventArgs e)
        {
            this.SetFromInfo(this, base.CurrentModuleItem.MenuTitle, null);
            this.InitGridView(this.dgvOut, this.GetType().ToString(), true, true);
            this.LoadCombobox();
            this.SetEditState(this.CurrentEditState);
            // The supplier is preset only when a serial number was supplied and a send-to-supplier
            // order is found for it; otherwise the combo stays as LoadCombobox left it.
            if (HasValue(SelectSerialNumber))
            {
                VSendSupplierOrderList vSendSuppOrderList = OrderHelperManager.GetSendSupplierOrderBySerialNumber(SelectSerialNumber);
                if (vSendSuppOrderList != null)
                {
                    this.cboSupplier.Tag = vSendSuppOrderList.SupplierId;
                    this.LoadSupplierData();
                }
            }
        }

        private void SupplierExchangedReturnOrderFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 moves to the barcode box and selects its text, so the next scan replaces it
            // instead of appending.
            if (e.KeyCode == Keys.F2)
            {
                this.txtBarCode.Select();
                this.txtBarCode.SelectAll();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            string text;
            ZalbeRio.BLL.VFullOrderList item;
            // Only Enter in the barcode box is handled here, and each of its paths returns false
            // without calling the base; all other keys go to base.ProcessCmdKey.
            if (this.txtBarCode.Focused && (keyData == Keys.Return))
            {
                if (this.IsEmptyBarCode(this.txtBarCode, this.lblBarCodeTip))
                {
                    this.lblBarCodeTip.Text = "条码";
                    return false;
                }
                text = this.txtBarCode.Text;
                // Duplicates are checked against the out grid only, so a barcode already in the in
                // grid is not caught here.
                if (this.IsExistsBarCode(this.dgvOut, text, this.lblBarCodeTip))
                {
                    return false;
                }
                // The lookup is keyed by the out-warehouse tag, the supplier tag and the barcode,
                // with 0 given to ToInt for a combo that has no tag yet.
                item = OrderHelperManager.GetCanSupplierRetunByCode(this.cboOutWarehouse.Tag.ToInt(0), this.cboSupplier.Tag.ToInt(0), text);
                if (item == null)
                {
                    this.lblBarCodeTip.Text = "未找到该条码可退换的产品.";
                    return false;
                }
                // A supplier counts as chosen only when both its Tag and its Text are non-empty.
                // In that case the scanned product must belong to it, or a mismatch message is
                // shown and the barcode stays selected for a rescan.
                if (HasValue(this.cboSupplier.Tag) && HasValue(this.cboSupplier.Text))
                {
                    if (this.cboSupplier.Tag.ToInt(0) != item.SupplierId)
                    {
                        this.lblBarCodeTip.Text = string.Concat(new string[] { "该产品属于【", item.SupplierName, "】，不属于所选供应商【", this.cboSupplier.Text, "】，请核对该产品是否购自所选供应商." });
                        this.txtBarCode.SelectAll();
                        return false;
                    }
                    this.LoadProduct(item);
                }
                else
                {
                    // With no supplier chosen, the product's supplier id and name are written to
                    // the combo before LoadSupplierData runs, so that call works with the new
                    // supplier; only then is the product added.
                    this.cboSupplier.Tag = item.SupplierId;
                    this.cboSupplier.EditValue = item.SupplierName;
                    this.LoadSupplierData();
                    this.LoadProduct(item);
                }
                // After a successful add, the tip is reset and the text selected so the next scan
                // overwrites it.
                this.lblBarCodeTip.Text = "条码";
                this.txtBarCode.SelectAll();
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    
        private void LoadProduct(ZalbeRio.BLL.VFullOrderList item)
        {
            if (item != null)
            {
                // A single item is wrapped as a one-element list with Changed set, so AddOutRow
                // gets the same argument shape it takes for several products.
                OrderDataEventArgs e = new OrderDataEventArgs();
                e.Changed = true;
                e.FullOrderList = new List<VFullOrderList>() { item };
                this.AddOutRow(e);
            }
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the out grid opens the add-row action only when no row is selected.
            if (this.dgvOut.GetSelectedRows().Length <= 0)
            {
                this.AddRow_ItemClick(null, null);
            }
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // Both grids use bmMain for their popup menus, but each passes its own grid and menu.
            this.ShowPopMenuProduct(this.CurrentEditState, e, this.bmMain, this.dgvOut, this.popOut);
        }

        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            this.SetColumnWidth(base.GetType().ToString(), this.tsInfo, e);
        }

        private void gcIn_MouseDown(object sender, MouseEventArgs e)
        {
            this.ShowPopMenuProduct(this.CurrentEditState, e, this.bmMain, this.dgvIn, this.popIn);
        }

        private void dgvIn_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the in grid with nothing selected goes to the same handler as the
            // new-product button for the in side.
            if (this.dgvIn.GetSelectedRows().Length <= 0)
            {
                this.btnNewProductIn_Click(null, null);
            }
        }

        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SetEditState(EditStatus.New);
        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deleting needs delete permission and a saved order with a key above 0; an unsaved
            // new order does nothing.
            if (base.IsAuthorityAndList(this.GetType().ToString(), ActionType.Delete, true) && (this.PrimaryKeyValue > 0))
            {
                if (!BaseFrm.MsgBox(this.txtOrderCode.Text, MsgType.AskDelete, null))
                {
                    return;
                }
                try
                {
                    ReturnInfo info = SuppReturnOrderManager.DeleteOrder(this.PrimaryKeyValue);
                    // A result code of 0 or less is a failure: its message is shown and the form
                    // stays open.
                    if (info.Code <= 0)
                    {
                        BaseFrm.MsgBox(info.Message, MsgType.Msg, null);
                    }
                    else
                    {
                        // Listeners are notified with a null entity before the success message,
                        // log entry and close.
                        DataEventArgs args = new DataEventArgs(true, (WBaseEntity)null);
                        this.OnChanged(args);
                        BaseFrm.MsgBox(("成功删除【" + this.txtOrderCode.Text + "】"), MsgType.Msg, null);
                        base.LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Delete, ("成功删除【" + this.txtOrderCode.Text));
                        this.Close();
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions are only logged; no message is shown and the form stays open.
                    log.Error(exception);
                }
            }
        }

        protected override void Update_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The follow-up action runs only when UpdateData reports success, and the FormItem
            // setting chooses which one.
            if (this.UpdateData())
            {
                UpdateLaterEvent updateLater = FormItem.UpdateLaterSupplierReturnOrder;
                switch (updateLater)
                {
                    case UpdateLaterEvent.Close:
                        this.Close();
                        return;
                    case UpdateLaterEvent.CheckAndNew:
                        this.CheckYes(false);
                        if (base.IsAuthorityAndList(this.GetType().ToString(), ActionType.New, true))
                        {
                            this.Add_ItemClick(null, null);
                        }
                        return;
                    case UpdateLaterEvent.CheckAndStop:
                        this.CheckYes(false);
                        return;
                    case UpdateLaterEvent.CheckAndPrint:
                        this.CheckYes(false);
                        if (base.IsAuthorityAndList(this.GetType().ToString(), ActionType.Print, true))
                        {
                            // The Load handler is run again so the combos and edit state are
                            // refreshed before printing.
                            this.SupplierExchangedReturnOrderFrm_Load(null, null);
                            this.Print_ItemClick(null, null);
                        }
                        return;
                    case UpdateLaterEvent.CheckAndClose:
                        this.CheckYes(false);
                        this.Close();
                        return;
                    default:
                        return;
                }
            }
        }

        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            WaitDialog waitDialog = new WaitDialog(DialogType.Check);
            try
            {
                this.CheckYes(true);
            }
            finally
            {
                // The wait dialog is closed in finally, so it goes away even if CheckYes throws.
                waitDialog.Close();
            }
        }

        /// <summary>
        /// 界面提示文字
        /// </summary>
        private static string GetString(int id)
        {
            // Returns a prompt fragment by id; an unknown id yields an empty string, so any text
            // built from it simply loses that part.
            switch (id)
            {
                case 4674: return "yyyy-MM-dd";
                case 23912: return "单据不存在或已删除";
                case 23942: return "返修阶段";
                case 23964: return "的下一流程未配置";
                case 23994: return "每张单据最多只能添加";
                case 24014: return "个产品";
                case 24022: return "以下产品已存在：";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 双击条码框：选择换出的产品
        /// </summary>
        private void txtBarCode_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }
    }
}
