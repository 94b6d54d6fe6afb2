/*
 * Drives a form for orders that send repair products to a supplier. LoadDefaultData sets up
 * read-only fields, select-only lookup combos and grid appearance. LoadData fills the header from
 * OrderItem for existing orders and binds DetailItems to the grid. RefreshGrid rebuilds the grid
 * when a change is signalled. AddRow turns incoming order rows into detail rows, and UpdateData
 * validates and submits a new order. The methods share DetailItems, CurrentEditState and gcMain's
 * data source, and a successful save moves the form from New to View.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 发往供应商维修单
    /// </summary>
    public partial class SendSupplierOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// 显示数据
        /// </summary>
        protected override void LoadData()
        {
            // The finally block makes SetLoadDataCompleted run even on the early return for a null
            // OrderItem or on an exception, though in that case the grid is left unbound.
            try
            {
                // In New state the header keeps the defaults from LoadDefaultData, and only the
                // grid binding below runs.
                if (CurrentEditState != EditStatus.New)
                {
                    if (OrderItem == null)
                    {
                        return;
                    }
                    txtOrderCode.Text = OrderItem.OrderCode;
                    cboOrderUser.Text = OrderItem.OrderUser;
                    txtSupplierAddress.Text = OrderItem.SupplierAddress;
                    txtSupplierTel.Text = OrderItem.SupplierMobile;
                    txtOrderDt.Text = OrderItem.OrderDt.ToString(CommonFormater.FormatDateTime);
                    txtSupplierUser.Text = OrderItem.SupplierUser;
                    txtCreatedUser.Text = OrderItem.CreatedUser;
                    cboSupplier.SetTextValue(OrderItem.SupplierName, OrderItem.SupplierId);
                    txtRemark.Text = OrderItem.Remark;
                    txtShippingOrderCode.Text = OrderItem.ShippingOrderCode;
                    // ShippingCompanyId is nullable, so a missing shipping company is shown with
                    // value 0.
                    cboShippingCompany.SetTextValue(OrderItem.ShippingCompanyName, OrderItem.ShippingCompanyId ?? 0);
                    cboWarehouse.SetTextValue(OrderItem.WarehouseName, OrderItem.WarehouseId);
                }
                // DetailItems is bound in every state, so a new order starts with whatever rows
                // the list already holds.
                gcMain.DataSource = DetailItems;
            }
            finally
            {
                SetLoadDataCompleted();
            }
        }

        /// <summary>
        /// 显示默认数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            txtOrderCode.SetReadonlyOn();
            txtCreatedUser.SetReadonlyOn();
            // All four lookups are select-only, so users can pick from the helper list but not
            // type free text.
            DataControlHelper.SetDataGrid(cboSupplier, ModuleID.SupplierHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(cboWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(cboShippingCompany, ModuleID.ShippingCompanyHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(cboOrderUser, ModuleID.UserHelper, ComboboxEditStyle.SelectOnly);
            txtOrderDt.SetFormatDate(CommonFormater.FormatDateTime);
            // A new order defaults to the current time, and LoadData overwrites it for existing
            // orders.
            txtOrderDt.SetNow();

            // The grid starts read-only, and RefreshGrid makes it editable only in New state.
            dgv.OptionsBehavior.Editable = false;
            pnlButtom.Visible = true;
            dgv.OptionsView.AllowCellMerge = false;
            dgv.OptionsView.ColumnAutoWidth = false;
            dgv.OptionsView.EnableAppearanceEvenRow = false;
            // BestFitMaxRowCount limits best-fit column sizing to the first 30 rows.
            dgv.BestFitMaxRowCount = 30;
            txtOrderCode.SetTextAlignment(DevExpress.Utils.HorzAlignment.Center);
            dgv.OptionsView.AllowCellMerge = false;
        }

        /// <summary>
        /// 刷新Grid界面
        /// </summary>
        /// <param name="e"></param>
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.Changed)
            {
                // The grid is rebuilt only when the event reports a change, and LoadCombobox then
                // reloads the lookups after initialisation.
                InitGridView(dgv, this.Name, true, true);
                if (CurrentEditState == EditStatus.New)
                {
                    dgv.OptionsBehavior.Editable = true;
                }
                LoadCombobox();
            }            
        }

        #region 添加
        /// <summary>
        /// 添加数据
        /// </summary>
        private void AddRow(OrderDataEventArgs e)
        {
            List<VFullOrderList> orderInfoList = e.FullOrderList;
            VRepairState state;
            // Outside New state no rows are added; the grid is only rebound if the event reports a
            // change.
            if (CurrentEditState != EditStatus.New)
            {
                if (e.Changed)
                {
                    gcMain.DataSource = DetailItems;
                }
                return;
            }
            if (orderInfoList == null)
                return;
            else if (orderInfoList.Count == 0)
            {
                //返回至少有一行数据
                return;
            }
            else
            {
                // Every added row gets the default child state of the first incoming row's
                // NextStateId, even if later rows carry a different next state.
                state = RepairStateManager.GetChildrenDefaultState(orderInfoList[0].NextStateId.Value);
                if (state == null)
                {
                    // With no configured child state the whole batch is rejected before any row is
                    // added.
                    BaseFrm.MsgBox($"没有配置状态为：{orderInfoList[0].NextStateName} 的单据，请先进行配置");
                    return;
                }
                List<string> strsn = new List<string>();
                GridView check = gcMain.MainView as GridView;
                foreach (var p in orderInfoList)
                {
                    // The loop continues instead of breaking, so one message appears per surplus
                    // row. For example, with a maximum of 50, 48 existing rows and 5 incoming, 2
                    // rows are added and 3 messages are shown.
                    if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                    {
                        BaseFrm.MsgBox("不要添加太多单据，一次只能添加" + ProductItem.OrderMaxProductCount + "条", MsgType.Alarm);
                        continue;
                    }
                    // The serial number is checked against existing rows and rows added earlier in
                    // this batch; for a skipped duplicate its ProductGuid is what gets collected.
                    if (DetailItems.Where(i => i.SerialNumber == p.SerialNumber).Count() > 0)
                    {
                        strsn.Add(p.ProductGuid);
                        continue;
                    }
                    VSendSupplierOrderDetails ShipDetail = new VSendSupplierOrderDetails();
                    ShipDetail.ProductGuid = p.ProductGuid;
                    ShipDetail.ProductId = p.ProductId;
                    ShipDetail.ProductName = p.ProductName;
                    ShipDetail.ModelName = p.ModelName;
                    ShipDetail.SerialNumber = p.SerialNumber;
                    ShipDetail.BarCode = p.BarCode;
                    ShipDetail.InvoiceNo = p.InvoiceNo;
                    ShipDetail.Quantity = p.Quantity;
                    ShipDetail.CommodityType = p.CommodityType;
                    // Nullable warranty and receive-mode ids are stored as 0 when absent.
                    ShipDetail.WarrantyId = p.WarrantyId ?? 0;
                    ShipDetail.WarrantyName = p.WarrantyName;
                    ShipDetail.ReceiveModeId = p.ReceiveModeId ?? 0;
                    ShipDetail.ReceiveModeName = p.ReceiveModeName;
                    ShipDetail.ServiceLevel = p.ServiceLevel;
                    ShipDetail.ProductConfig = p.ProductConfig;
                    ShipDetail.ProductAddend = p.ProductAddend;
                    ShipDetail.ProductProblems = p.ProductProblems;
                    ShipDetail.DetailsRemark = p.DetailsRemark;
                    ShipDetail.SaleDt = p.SaleDt;
                    ShipDetail.ReceiveDt = p.ReceiveDt;
                    ShipDetail.BuyDt = p.BuyDt;
                    ShipDetail.NextStateName = state.StateName;
                    ShipDetail.NextStateId = state.StateId;
                    ShipDetail.Price = p.Price;
                    // The planned completion time is the current time plus the state's
                    // RemindHours. For example, 24 hours at 10:00 gives 10:00 the next day.
                    ShipDetail.PlanCompleteDt = DateTime.Now.AddHours(state.RemindHours);
                    ShipDetail.WarehouseId = p.WarehouseId;
                    ShipDetail.WarehouseName = p.WarehouseName;
                    DetailItems.Add(ShipDetail);
                }
                // The grid is rebound once after the loop, and duplicates are reported together in
                // a single message afterwards.
                gcMain.DataSource = DetailItems;
                if (strsn.Count > 0)
                {
                    string sn = Utils.ConvertListToString(strsn, true);
                    BaseFrm.MsgBox($"序列号为{sn}，已存在当前维修单中", MsgType.Msg);
                }
            }
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        private bool UpdateData()
        {
            TSendSupplierOrder item;
            // Header checks run in order: supplier, date, code, then warehouse. Each one is tied
            // to its label, and the first failure stops the save.
            if (cboSupplier.IsNullOrEmpty(lblSupplier))
            {
                return false;
            }
            if (txtOrderDt.IsNullOrEmpty(lblOrderDt))
            {
                return false;
            }
            if (txtOrderCode.IsNullOrEmpty(lblOrderCode))
            {
                return false;
            }
            if (cboWarehouse.IsNullOrEmpty(lblWarehouse))
            {
                return false;
            }
            // The save needs both visible grid rows and a non-empty DetailItems list.
            if (dgv.RowCount <= 0 || DetailItems == null || DetailItems.Count == 0)
            {
                BaseFrm.MsgBox("请先添加明细数据");
                return false;
            }
            // Closing the editor commits a cell still being edited before details are read.
            dgv.CloseEditor();
            item = new TSendSupplierOrder();
            item.OrderCode = txtOrderCode.Text.Trim();
            // Tags that are absent or not numeric become 0 through ObjToInt.
            item.OrderId = Utils.ObjToInt(txtOrderCode.Tag, 0);
            item.WarehouseId = Utils.ObjToInt(cboWarehouse.Tag, 0);
            item.WarehouseName = cboWarehouse.Text;
            item.SupplierId = Utils.ObjToInt(cboSupplier.Tag, 0);
            item.SupplierName = cboSupplier.Text;
            item.SupplierUser = txtSupplierUser.Text;
            item.SupplierMobile = txtSupplierTel.Text;
            item.SupplierAddress = txtSupplierAddress.Text;
            item.OrderUser = cboOrderUser.Text;
            item.OrderDt = txtOrderDt.DateTime;
            item.Remark = txtRemark.Text;
            item.ShippingCompanyId = Utils.ObjToInt(cboShippingCompany.Tag, 0);
            item.ShippingOrderCode = txtShippingOrderCode.Text.Trim();
            // Detail validation runs after the header is built, so on failure the header object is
            // simply discarded.
            if (!IsVaildDetails())
            {
                return false;
            }
            List<VSendSupplierOrderDetails> detailRows = GetDetails();
            DataEventArgs e;
            // backInfo starts with code 1 and is replaced only by AddOrder. Outside New state no
            // call is made and the success branch runs.
            ReturnInfo backInfo = new ReturnInfo(1, "");
            if (CurrentEditState == EditStatus.New)
            {
                backInfo = SendSuppOrderManager.AddOrder(item, detailRows);
            }
            if (backInfo.Code != 1)
            {
                BaseFrm.MsgBox(backInfo.Message);
                return false;
            }
            else
            {
                // The order id is written back to the code field's Tag, which is where the save
                // reads OrderId from.
                txtOrderCode.Tag = item.OrderId;
                this.CurrentEditState = EditStatus.View;
                BaseFrm.MsgBox(string.Format("保存成功，单号：{0}", item.OrderCode));
                e = new DataEventArgs(true);
                // Listeners are notified with Changed set once the form has switched to View.
                OnChanged(e);
                return true;
            }
        }
        #endregion

    }
}
