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
            try
            {
                if (CurrentEditState != EditStatus.New)
                {
                    if (OrderItem == null)
                    {
                        return;
                    }
                    txtOrderCode.Text = OrderItem.Code;
                    cboOrderUser.SetTextValue(OrderItem.CreatedUserCHN, OrderItem.CreatedUserId);
                    txtSupplierAddress.Text = OrderItem.SupplierAddress;
                    txtSupplierTel.Text = OrderItem.SupplierTel;
                    txtOrderDt.Text = OrderItem.OrderDt.ToString(GlobalDefine.GeneralDateHMFormatter);
                    txtSupplierUser.Text = OrderItem.SupplierUser;
                    txtCreatedUser.Text = OrderItem.CreatedUserCHN;
                    cboSupplier.SetTextValue(OrderItem.SupplierCHN, OrderItem.SupplierId);
                    txtRemark.Text = OrderItem.Remark;
                    txtShippingOrderCode.Text = OrderItem.ShippingOrderCode;
                    cboShippingCompany.SetTextValue(OrderItem.ShippingCompanyCHN, OrderItem.ShippingCompanyId);
                    cboWarehouse.SetTextValue(OrderItem.WarehouseChn, OrderItem.WarehouseId);
                }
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
            txtOrderCode.SetEditReadonly();
            txtCreatedUser.SetEditReadonly();
            DataControlHelper.SetDataGrid(cboSupplier, ModuleID.SupplierHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(cboWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(cboShippingCompany, ModuleID.ShippingCompanyHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(cboOrderUser, ModuleID.UserHelper, ComboboxEditStyle.SelectOnly);
            txtOrderDt.SetDateEditStyle();
            txtOrderDt.SetDate(GlobalDefine.GeneralDateHMFormatter);

            dgv.OptionsBehavior.Editable = false;
            pnlButtom.Visible = true;
            dgv.OptionsView.AllowCellMerge = false;
            dgv.OptionsView.ColumnAutoWidth = false;
            dgv.OptionsView.EnableAppearanceEvenRow = false;
            dgv.BestFitMaxRowCount = 30;
            txtOrderCode.SetHorzAlignment(DevExpress.Utils.HorzAlignment.Center);
            dgv.OptionsView.AllowCellMerge = false;
        }

        /// <summary>
        /// 刷新Grid界面
        /// </summary>
        /// <param name="e"></param>
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.PageIndexChanged)
            {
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
                state = (VRepairState)RepairStateHelper.GetEntityByID(orderInfoList[0].NextStateId.Value);
                if (state == null)
                {
                    MessageHelper.ShowMessageBox($"没有配置状态为：{orderInfoList[0].NextStateRemark} 的单据，请先进行配置");
                    return;
                }
                MyListItem ReceiveMode = (MyListItem)ComListWithDBHelper.GetEntityByID(ModuleID.ReceiveMode);
                MyListItem ServiceLevel = (MyListItem)ComListWithDBHelper.GetEntityByID(ModuleID.Warranty);
                List<string> strsn = new List<string>();
                GridView check = gcMain.MainView as GridView;
                foreach (var p in orderInfoList)
                {
                    if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                    {
                        MessageHelper.ShowMessageBox("不要添加太多单据，一次只能添加" + ProductItem.OrderMaxProductCount + "条", MessageBoxIcon.Warning);
                        continue;
                    }
                    if (DetailItems.Where(i => i.ProductSN == p.ProductSN).Count() > 0)
                    {
                        strsn.Add(p.ProductSN);
                        continue;
                    }
                    VSendSupplierOrderDetails ShipDetail = new VSendSupplierOrderDetails();
                    ShipDetail.ProductColor = p.ProductColor;
                    ShipDetail.ProductName = p.ProductName;
                    ShipDetail.ProductModel_CHN = p.ProductModel_CHN;
                    ShipDetail.ProductSN = p.ProductSN;
                    ShipDetail.ReceiveMode = p.ReceiveModeId;
                    ShipDetail.ReceiveModeChn = ReceiveMode?.Value;
                    ShipDetail.ServiceLevel = p.ServiceLevel;
                    ShipDetail.ServiceLevelChn = ServiceLevel?.Value;
                    ShipDetail.TransitNo = p.TransitNo;
                    ShipDetail.CustomerDescribe = p.CustomerDescribe;
                    ShipDetail.ServiceDescribe = p.ServiceDescribe;
                    ShipDetail.SaleDt = p.SaleDt;
                    ShipDetail.ReceiveDt = p.ReceiveDt;
                    ShipDetail.BuyDt = p.BuyDt;
                    ShipDetail.DayInProductAge = ServiceManager.GetOrderDayInProductAge(p.BuyDt, p.ReceiveDt);
                    ShipDetail.State = state.Description;
                    ShipDetail.StateId = state.StateId;
                    ShipDetail.StateChn = state.Value;
                    ShipDetail.NextStateRemark = state.Description;
                    ShipDetail.NextStateId = (int)RepairState.Init;
                    ShipDetail.Attachments = p.Attachments;
                    ShipDetail.IsStop = false;
                    ShipDetail.Price = p.Price;
                    ShipDetail.PlanCompleteDt = GlobalDefine.CurrentDateTime.AddHours(state.TimeLimit);
                    ShipDetail.LeftWarehouseHandleTime = 0;
                    ShipDetail.RightWarehouseHandleTime = 0;
                    ShipDetail.LeftMaintainHandleTime = 0;
                    ShipDetail.RightMaintainHandleTime = 0;
                    ShipDetail.OrderId = p.orderId;
                    DetailItems.Add(ShipDetail);
                }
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
            if (IsNull(cboSupplier, lblSupplier))
            {
                return false;
            }
            if (IsNull(txtOrderDt, lblOrderDt))
            {
                return false;
            }
            if (IsNull(txtOrderCode, lblOrderCode))
            {
                return false;
            }
            if (IsNull(cboWarehouse, lblWarehouse))
            {
                return false;
            }
            if (dgv.RowCount <= 0 || DetailItems == null || DetailItems.Count == 0)
            {
                MessageHelper.ShowMessageBox("请先添加明细数据");
                return false;
            }
            dgv.CloseEditor();
            item = new TSendSupplierOrder();
            item.Code = txtOrderCode.Text.Trim();
            item.Id = Utils.ObjToInt(txtOrderCode.Tag, 0);
            item.WarehouseId = Utils.ObjToInt(cboWarehouse.Tag, 0);
            item.WarehouseChn = cboWarehouse.Text;
            item.SupplierId = Utils.ObjToInt(cboSupplier.Tag, 0);
            item.SupplierCHN = cboSupplier.Text;
            item.SupplierUser = txtSupplierUser.Text;
            item.SupplierTel = txtSupplierTel.Text;
            item.SupplierAddress = txtSupplierAddress.Text;
            item.OrderUser = cboOrderUser.Text;
            item.OrderDt = txtOrderDt.GetDate();
            item.Remark = txtRemark.Text;
            item.ShippingCompanyId = Utils.ObjToInt(cboShippingCompany.Tag, 0);
            item.ShippingOrderCode = txtShippingOrderCode.Text.Trim();
            if (!IsVaildDetails())
            {
                return false;
            }
            List<VSendSupplierOrderDetails> detailRows = GetDetails();
            DataEventArgs e;
            ReturnInfo backInfo = new ReturnInfo(1, "");
            if (CurrentEditState == EditStatus.New)
            {
                backInfo = SendSuppOrderManager.AddOrder(item, detailRows);
            }
            if (backInfo.Status != 1)
            {
                MessageHelper.ShowMessageBox(backInfo.Message);
                return false;
            }
            else
            {
                txtOrderCode.Tag = item.Id;
                this.CurrentEditState = EditStatus.View;
                MessageHelper.ShowMessageBox(string.Format("保存成功，单号：{0}", item.Code));
                e = new DataEventArgs(true);
                OnChanged(e);
                return true;
            }
        }
        #endregion

    }
}
