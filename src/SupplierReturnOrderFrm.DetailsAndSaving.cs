/*
 * Sets up the supplier return order grid and header controls, turns picked product records into
 * return detail rows, and saves a new order. LoadDefaultData configures the grid view and lookups.
 * AddRow appends rows to DetailItems, which is bound to gcMain. UpdateData checks the header
 * fields, then checks each row through IsVaildDetails, copies the rows through GetDetails, and
 * passes the order and details to SuppReturnOrderManager.AddOrder when the form is in the New
 * state. A successful save switches the form to View and raises OnChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.Common;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SupplierReturnOrderFrm : BaseOrderFrm 
    {
        #region 视图操作
        /// <summary>
        /// 加载时事件
        /// </summary>
        protected override void LoadDefaultData()
        {
            dgv.OptionsView.ShowGroupPanel = false;

            // With auto width off, columns keep their own widths and the grid scrolls sideways, so
            // the widening below takes effect instead of being squeezed back to the grid width.
            dgv.OptionsView.ColumnAutoWidth = false;

            dgv.OptionsView.ShowIndicator = false;

            dgv.OptionsView.ShowGroupPanel = false;

            dgv.OptionsCustomization.AllowGroup = false;

            // Each header lookup is bound to its helper module with the SelectOnly style.
            DataControlHelper.SetDataGrid(cboInWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly);

            DataControlHelper.SetDataGrid(cboSupplier, ModuleID.SupplierHelper, ComboboxEditStyle.SelectOnly);

            DataControlHelper.SetDataGrid(cboOrderUser, ModuleID.UserHelper, ComboboxEditStyle.SelectOnly);

            DataControlHelper.SetDataGrid(cboShippingCompany,ModuleID.ShippingCompanyHelper,ComboboxEditStyle.SelectOnly);

            DateEditHelper.SetToday(txtOrderDt);

            // The order date starts at today and shows only the date part.
            DateEditHelper.SetFormatDate(txtOrderDt, "yyyy-MM-dd");

            TextEditHelper.SetTextAlignment(txtOrderCode, DevExpress.Utils.HorzAlignment.Center);

            TextEditHelper.SetReadonlyOn(txtCreatedUser);

            // The order code and creating user are display-only here; the code is read back from
            // the box when saving.
            TextEditHelper.SetReadonlyOn(txtOrderCode);

            // Every column is widened by 30, so a column 75 wide becomes 105.
            foreach (GridColumn column in dgv.Columns) { column.Width += 30; }

            pnlButtom.Enabled = false;
        }

        #region 数据操作

        /// <summary>
        /// 具体表操作(可发送消息及刷新)
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            // Nothing happens unless the event reports a change; in the New state the grid is also
            // made editable and its combo editors reloaded.
            if (e.Changed)
            {
                InitGridView(dgv, this.Name, true, true);

                if (CurrentEditState == EditStatus.New)
                {
                    dgv.OptionsBehavior.Editable = true;

                    LoadCombobox();
                }
            }
        }

        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="e">e</param>
        private void AddRow(OrderDataEventArgs e)
        {
            // Returns early when the event is unchanged or carries no records.
            List<VFullOrderList> fullOrderList = null;

            if (e.Changed)
            {
                fullOrderList = e.FullOrderList;

            }
            else
            {
                return;
            }
            if (fullOrderList == null) return;

            if (fullOrderList.Count == 0) return;

            // Serial numbers of records skipped because their product is already listed, reported
            // together after the loop.
            List<string> outSerialNumbers = new List<string>();

            foreach (var item in fullOrderList)
            {
                // The limit is checked before each record is added. With a limit of 10, 8 existing
                // rows and 5 picked records, two rows are added and the third record shows the
                // message and ends the method.
                if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    MessageBox.Show("每张单据最多只能添加" + ProductItem.OrderMaxProductCount + "个配件");

                    return;
                }

                // Duplicates are matched on ProductGuid, not serial number. Rows added earlier in
                // this same loop count too, so a product picked twice is added once.
                if (DetailItems.Where(x => x.ProductGuid == item.ProductGuid).Count() > 0)
                {
                    outSerialNumbers.Add(item.SerialNumber);
                    continue;
                }

                VSupplierReturnOrderDetails detail = new VSupplierReturnOrderDetails();

                // Every new row starts with the default return type, and its state comes from
                // mapping that type to a repair state.
                detail.ReturnType = (int)OrderReturnType.Default;

                detail.StateId = ((int)ReturnTypeToRepairState(detail.ReturnType).GetValue());

                // The default child state supplies the next step, the remind flag and the remind
                // hours; if it is missing, the message names the picked record's state and the
                // method stops.
                VRepairState repairState = RepairStateManager.GetChildrenDefaultState(detail.StateId);

                if (repairState == null)
                {
                    MessageBox.Show("返修阶段" + ((RepairState)item.StateId.Value).ToString() + "未配置");

                    return;
                }

                detail.SerialNumber = item.SerialNumber;

                detail.ProductId = item.ProductId;

                detail.ProductName = item.ProductName;

                // Each picked record becomes one row of quantity 1.
                detail.Quantity = 1;

                detail.Price = item.Price;

                detail.BuyDt = item.BuyDt;

                detail.SaleDt = item.SaleDt;

                detail.InvoiceNo = item.InvoiceNo;

                detail.BarCode = item.BarCode;

                detail.ProductAddend = item.ProductAddend;

                detail.ProductConfig = item.ProductConfig;

                detail.ProductProblems = item.ProductProblems;

                detail.DetailsRemark = string.Empty;

                detail.NextStateId = repairState.NextStateId;

                detail.IsRemind = repairState.IsRemind;    //计划完成时间设置

                // The planned finish time is now plus the remind hours, so 24 hours gives the same
                // time tomorrow.
                detail.PlanCompleteDt = DateTime.Now.AddHours(repairState.RemindHours);

                detail.ProductGuid = item.ProductGuid;

                detail.CommodityType = item.CommodityType;

                detail.GoodType = item.GoodType;

                DetailItems.Add(detail);
            }

            // The list is rebound and refreshed so the grid shows the new rows, and the combo
            // editors are reloaded for them.
            gcMain.DataSource = DetailItems;

            gcMain.RefreshDataSource();

            LoadCombobox();

            if (outSerialNumbers.Count > 0)
            {
                string serialNumbers = ZalbeRio.Common.Utils.ConvertListToString(outSerialNumbers, true);

                BaseFrm.MsgBox("以下序列号的配件已存在：" + serialNumbers, MsgType.Msg, null);
                return;
            }
        }
        #endregion
        #endregion

        #region 页面操作
        /// <summary>
        /// 更新数据
        /// </summary>
        private bool UpdateData()
        {
            TSupplierReturnOrder order = new TSupplierReturnOrder();

            // Each header check returns false without saving; an empty date fails with no message
            // here.
            if (cboSupplier.IsNullOrEmpty(lblSupplier))
            {
                return false;
            }

            if (cboInWarehouse.IsNullOrEmpty(lblWarehouse))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtOrderDt.Text))
            {
                return false;
            }

            // Both the visible grid rows and the bound list must be non-empty.
            if (dgv.RowCount <= 0)
            {
                MessageBox.Show("至少要添加一条明细记录！");

                return false;
            }

            if (DetailItems == null || DetailItems.Count == 0)
            {
                MessageBox.Show("至少要添加一条明细记录！");

                return false;
            }

            // Closing the editor commits a cell still being typed into, so validation and copying
            // see its value.
            dgv.CloseEditor();

            if (IsVaildDetails() == false) return false;

            List<VSupplierReturnOrderDetails> details = GetDetails();

            // The Tag holds the order id, giving 0 when absent; the shipping company may stay null
            // through ToNullInt.
            order.OrderId = txtOrderCode.Tag.ToInt(0);

            order.SupplierUser = txtSupplierUser.Text;

            order.SupplierId = cboSupplier.Tag.ToInt(0);

            order.SupplierName = cboSupplier.Text;

            order.SupplierMobile = txtSupplierTel.Text;

            order.SupplierAddress = txtSupplierAddress.Text;

            order.OrderCode = txtOrderCode.Text.ObjToString("");

            order.OrderDt = txtOrderDt.DateTime;

            order.InWarehouseId = cboInWarehouse.Tag.ToInt(0);

            order.InWarehouseName = cboInWarehouse.Text;

            order.Remark = txtRemark.Text;

            order.OrderUser = cboOrderUser.Text;
            
            order.ShippingOrderCode = txtShippingOrderCode.Text.ObjToString("");

            order.ShippingCompanyId = cboShippingCompany.Tag.ToNullInt();

            // The total is the number of detail rows, not the sum of their quantities.
            order.TotalQuantity = details.Count;

            order.CreatedUser = UserManager.CurrentUser.UserName;

            // Starts as success (code 1); only the New state replaces it with the result from
            // AddOrder.
            ReturnInfo ret = new ReturnInfo(1, "");

            if (CurrentEditState == EditStatus.New)
            {
                ret = SuppReturnOrderManager.AddOrder(order, details);
            }

            if (ret.Code == 1)
            {
                txtOrderCode.Tag = order.OrderId;

                SetEditState(EditStatus.View);

                MessageBox.Show("保存成功！单号：" + order.OrderCode);

                // The changed flag tells listeners of OnChanged to refresh.
                DataEventArgs e = new DataEventArgs(true, null);

                OnChanged(e);

                return true;
            }
            else
            {
                MessageBox.Show(ret.Message);

                return false;
            }
        }
        /// <summary>
        /// 明细项校验
        /// </summary>
        private bool IsVaildDetails()
        {
            dgv.CloseEditor();

            // Rows are checked in grid order and the first bad cell stops the check, with the
            // message shown at that cell. A missing value reads as 0, so it fails.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (GridViewHelper.GetIntValue(dgv, i, "Quantity", 0) <= 0)
                {
                    GridViewHelper.MsgBox(dgv, i, "Quantity", "数量为0,请检查");

                    return false;
                }

                if (GridViewHelper.GetIntValue(dgv, i, "ReturnType", 0) <= 0)
                {
                    GridViewHelper.MsgBox(dgv, i, "ReturnType", "返修类别，请检查");

                    return false;
                }

                if (GridViewHelper.GetIntValue(dgv, i, "NextStateId", 0) <= 0)
                {
                    GridViewHelper.MsgBox(dgv, i, "NextStateId", "下一流程，请检查");

                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 获取明细
        /// </summary>
        /// <returns></returns>
        private List<VSupplierReturnOrderDetails> GetDetails()
        {
            dgv.CloseEditor();

            // Reads back the list that AddRow bound to the grid.
            List<VSupplierReturnOrderDetails> details = gcMain.DataSource as List<VSupplierReturnOrderDetails>;

            // New objects are built so the saved details are separate from the rows bound to the
            // grid.
            List<VSupplierReturnOrderDetails> list = new List<VSupplierReturnOrderDetails>();

            foreach (var item in details)
            {
                VSupplierReturnOrderDetails detail = new VSupplierReturnOrderDetails();

                detail.ProductGuid = item.ProductGuid;

                detail.SerialNumber = item.SerialNumber;

                detail.ProductId = item.ProductId;

                detail.ProductName = item.ProductName.ObjToString("");

                detail.Quantity = item.Quantity;

                detail.Price = item.Price;

                detail.BuyDt = item.BuyDt;

                detail.SaleDt = item.SaleDt;

                detail.InvoiceNo = item.InvoiceNo.ObjToString("");

                detail.BarCode = item.BarCode.ObjToString("");

                detail.ReturnType = item.ReturnType;

                detail.DetailsRemark = item.DetailsRemark.ObjToString("");

                detail.WarrantyId = item.WarrantyId;

                detail.WarrantyName = item.WarrantyName;

                detail.ReceiveModeId = item.ReceiveModeId;

                detail.ReceiveModeName = item.ReceiveModeName;

                detail.ProductAddend = item.ProductAddend;

                detail.ProductConfig = item.ProductConfig;

                detail.ProductProblems = item.ProductProblems;

                detail.ServiceLevel = item.ServiceLevel;

                detail.SendDt = item.SendDt;

                // The state is recomputed from the row's current return type, which may have been
                // changed in the grid after AddRow set it.
                detail.StateId = ((int)ReturnTypeToRepairState(item.ReturnType).GetValue());

                detail.CommodityType = item.CommodityType;

                detail.NextStateId = item.NextStateId;

                detail.NextStateName = item.NextStateName;

                // Reminding is switched on exactly when a planned finish time is present.
                detail.IsRemind = item.PlanCompleteDt != null;  //计划完成时间设置

                detail.PlanCompleteDt = item.PlanCompleteDt;

                // The next state is looked up to copy its CheckCRK flag; IsVaildDetails has
                // already required the id to be above 0.
                TRepairState repairstate = RepairStateManager.Get(item.NextStateId);

                detail.CRK = repairstate.CheckCRK;

                detail.GoodType = item.GoodType;

                list.Add(detail);
            }

            return list;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 供应商 选择时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSupplier_TextChanged(object sender, EventArgs e)
        {
            // Each text change in the supplier box reloads the supplier data.
            LoadSupplierData();
        }
        #endregion
    }
}
