using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data;

namespace RaldeRel
{
    /// <summary>
    /// 售后返修单窗体
    /// </summary>
    public partial class CustomerReturnOrderFrm : BaseOrderFrm
    {
        #region override
        protected override void LoadDefaultData()
        {
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.OptionsView.ColumnAutoWidth = false;
            this.dgv.OptionsView.ShowFooter = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.OptionsCustomization.AllowGroup = false;
            DataControlHelper.SetDataGrid(this.cboCustomer, ModuleID.CustomerHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboCustomerWebType, ModuleID.WebTypeHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboOrderUser, ModuleID.UserHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboShippingCompany, ModuleID.ShippingCompanyHelper, ComboboxEditStyle.SelectOnly);
            //初始设置
            DataControlHelper.SetDateEdit(this.txtOrderDt);
            DataControlHelper.SetDateFormat(this.txtOrderDt, "yyyy-MM-dd");
            DataControlHelper.SetTextAlignment(this.txtOrderCode, DevExpress.Utils.HorzAlignment.Center);
            DataControlHelper.SetReadOnly(this.txtCreatedUser);
            DataControlHelper.SetReadOnly(this.txtOrderCode);
            this.dgv.IndicatorWidth = 30;
            this.pnlButtom.Visible = true;
        }
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.Changed)
            {
                InitGridView(this.dgv,this.Text,true,true);
                if ((this.CurrentEditState == EditStatus.New))
                {
                    this.dgv.OptionsBehavior.Editable = true;
                    this.LoadCombobox();
                }
            }
        }
        #endregion
        #region 商品录入
        private void AddRow(OrderDataEventArgs e)
        {
            if ((e.Changed == false))
            {
                return;
            }
            List<ZalbeRio.Data.VProduct> list = e.ProductList;
            if (list == null)
            {
                return;
            }
            if ((list.Count == 0))
            {
                return;
            }
            MyListItem _aulItem = (MyListItem)ServerModule.ClientBll.GetGlobalData(ModuleID.ReceiveMode);
            MyListItem _reItem = (MyListItem)ServerModule.ClientBll.GetGlobalData(ModuleID.Warranty);
            VRepairState enumItem = ServerModule.ClientBll.GetRepairState(Convert.ToInt32(this.aul));
            if ((enumItem == null))
            {
                MessageBoxEx.WarningInformation(("缺少维修状态：" + (this.aul.ToString() + "，无法新增商品。")));
                return;
            }
            foreach (ZalbeRio.Data.VProduct pro in list)
            {
                if ((DetailItems.Count >= ProductItem.OrderMaxProductCount))
                {
                    MessageBoxEx.WarningInformation(("一次录入商品的品项超当前限制：" + (ProductItem.OrderMaxProductCount + "条")));
                    return;
                }
                ZalbeRio.BLL.VCustomerReturnOrderDetails item = new ZalbeRio.BLL.VCustomerReturnOrderDetails();
                item.ReturnDt = CommonHelper.GetServerTime().Date;
                item.ProductCode = pro.ProductCode;
                item.ProductName = pro.ProductName;
                item.Qty = 1;
                item.Price = pro.Price;
                item.CreatedDt = DateTime.Now;
                item.FaultType = 0;
                item.ProductNote = "";
                item.GoodType = ServerModule.ClientBll.GetGoodType(ZalbeRio.BLL.GoodType.Bad);
                if ((enumItem != null))
                {
                    item.NextStateId = enumItem.Value;
                    item.IsInRepair = enumItem.IsInRepair;
                    item.PlanCompleteDt = CommonHelper.GetPlanCompletedDt(Convert.ToInt32(this.aul), enumItem.Value);
                }
                else
                {
                    item.IsInRepair = false;
                    item.NextStateId = Convert.ToInt32(ZalbeRio.BLL.RepairState.Init);
                }
                if ((_reItem != null))
                {
                    item.Warranty = _reItem.Value;
                }
                if ((_aulItem != null))
                {
                    item.ReceiveMode = _aulItem.Value;
                }
                item.SaleDt = pro.SaleDt;
                item.ProductSn = pro.ProductSn;
                item.ExpirationDate = pro.ExpirationDate;
                DetailItems.Add(item);
            }
            this.gcMain.DataSource = this.DetailItems;
            this.gcMain.RefreshDataSource();
        }
        #endregion

        #region general
        private bool UpdateData()
        {
            ZalbeRio.Data.TCustomerReturnOrder info = new ZalbeRio.Data.TCustomerReturnOrder();
            if ((!OutValue.CheckObjectFilled(this.cboCustomer, this.lblCustomer)))
            {
                return false;
            }
            if ((!OutValue.CheckObjectFilled(this.cboWarehouse, this.lblWarehouse)))
            {
                return false;
            }
            if ((!OutValue.CheckObjectFilled(this.txtOrderDt, this.lblOrderDt)))
            {
                return false;
            }
            if ((!OutValue.CheckObjectFilled(this.txtOrderCode, this.lblOrderCode)))
            {
                return false;
            }
            if ((this.dgv.DataRowCount <= 0) || (this.DetailItems == null) || (this.DetailItems.Count == 0))
            {
                MessageBoxEx.WarningInformation("商品录入");
                return false;
            }
            this.dgv.CloseEditor();
            info.CustomerReturnOrderId = OutValue.IntValue(this.txtOrderCode.Tag, 0);
            info.CustomerReturnOrderCode = OutValue.StringNullValue(this.txtOrderCode);
            info.OrderDt = OutValue.DateTimeValue(this.txtOrderDt);
            info.ShippingCompanyId = OutValue.IntValue(this.cboShippingCompany.Tag, 0);

            info.ShippingOrderCode = CommonHelper.ToDBC(OutValue.StringNullValue(this.txtShippingOrderCode));
            info.CustomerId = OutValue.IntValue(this.cboCustomer.Tag, 0);
            info.CustomerName = OutValue.StringNullValue(this.cboCustomer);
            info.CustomerAddress = OutValue.StringNullValue(this.txtCustomerAddress);
            info.CustomerTel = OutValue.StringNullValue(this.txtCustomerTel);
            info.CustomerUser = OutValue.StringNullValue(this.txtCustomerUser);
            info.CustomerWebTypeId = OutValue.StringNullValue(this.cboCustomerWebType);
            info.CustomerWebId = OutValue.StringNullValue(this.txtCustomerWebId);
            info.WarehouseId = OutValue.IntValue(this.cboWarehouse.Tag, 0);
            info.WarehouseName = OutValue.StringNullValue(this.cboWarehouse);
            info.OrderUserId = OutValue.StringNullValue(this.cboOrderUser);
            
            info.Remark = OutValue.StringNullValue(this.txtRemark);
            if ((!IsVaildDetails()))
            {
                return false;
            }
            List<ZalbeRio.BLL.VCustomerReturnOrderDetails> list = new List<ZalbeRio.BLL.VCustomerReturnOrderDetails>();
            ZalbeRio.Common.ReturnInfo rtn = new ZalbeRio.Common.ReturnInfo(1, "");
            int customerId = -1;
            if ((this.CurrentEditState == EditStatus.New))
            {
                Guid extCustomerId = Guid.NewGuid();
                ZalbeRio.BLL.CustomerManager.Add(info.CustomerName, info.CustomerUser, info.CustomerWebTypeId, info.CustomerWebId, info.CustomerTel, info.CustomerAddress, out customerId, out extCustomerId);
                if ((customerId > 0))
                {
                    info.CustomerId = customerId;
                }
                list = GetDetails();
                rtn = ZalbeRio.BLL.CustomerReturnOrderManager.AddOrder(info, list);
            }
            if ((rtn.Result != 1))
            {
                MessageBoxEx.WarningInformation(rtn.ErrMsg);
                return false;
            }
            this.txtOrderCode.Tag = info.CustomerReturnOrderId;
            this.CurrentEditState = EditStatus.View;
            MessageBoxEx.WarningInformation(("保存成功：" + info.CustomerReturnOrderCode));
            DataEventArgs args = new DataEventArgs(true, null);
            this.OnChanged(args);
            return true;
        }
        private bool IsVaildDetails()
        {
            bool isCommonBarCode = Settings.GetValue<bool>(SettingName.BarCodeAllowEmpty, false);
            int rowIndex = 0;
            for (; rowIndex < this.dgv.DataRowCount; )
            {
                System.Nullable<DateTime> expirationDate = GridViewHelper.GetDateValue(this.dgv, rowIndex, "ExpirationDate");
                if ((!CommonHelper.IsValidDate(expirationDate)))
                {
                    MessageBoxEx.FeedbackGridViewFocusedCell(this.dgv, rowIndex, "ExpirationDate", "商品的有效期不允许为空");
                    return false;
                }
                System.Nullable<DateTime> saleDt = GridViewHelper.GetDateValue(this.dgv, rowIndex, "SaleDt");
                if ((saleDt.HasValue && !CommonHelper.IsValidDate(saleDt)))
                {
                    MessageBoxEx.FeedbackGridViewFocusedCell(this.dgv, rowIndex, "SaleDt", "商品的有效期不允许为空");
                    return false;
                }
                if ((GridViewHelper.GetIntValue(this.dgv, rowIndex, "ProductSn", 0) <= 0))
                {
                    MessageBoxEx.FeedbackGridViewFocusedCell(this.dgv, rowIndex, "ProductSn", "商品的序号不允许为空");
                    return false;
                }
                if ((GridViewHelper.GetIntValue(this.dgv, rowIndex, "IsInRepair", 0) <= 0))
                {
                    MessageBoxEx.FeedbackGridViewFocusedCell(this.dgv, rowIndex, "IsInRepair", "是否在维修期内不允许为空");
                    return false;
                }
                if ((GridViewHelper.GetIntValue(this.dgv, rowIndex, "FaultType", 0) <= 0))
                {
                    MessageBoxEx.FeedbackGridViewFocusedCell(this.dgv, rowIndex, "FaultType", "不良原因不允许为空");
                    return false;
                }
                if ((GridViewHelper.GetIntValue(this.dgv, rowIndex, "GoodType", 0) <= 0))
                {
                    MessageBoxEx.FeedbackGridViewFocusedCell(this.dgv, rowIndex, "GoodType", "商品的品质不允许为空");
                    return false;
                }
                if (!isCommonBarCode)
                {
                    if (String.IsNullOrEmpty(GridViewHelper.GetStringValue(this.dgv, rowIndex, "BarCode", "")))
                    {
                        MessageBoxEx.FeedbackGridViewFocusedCell(this.dgv, rowIndex, "BarCode", "商品的条码不允许为空");
                        return false;
                    }
                }
                //下一行
                rowIndex = (rowIndex + 1);
            }
            return true;
        }
        #endregion
    }
}
