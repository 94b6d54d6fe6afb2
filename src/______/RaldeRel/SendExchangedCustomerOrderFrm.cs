using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public partial class SendExchangedCustomerOrderFrm : BaseOrderFrm
    {
        private void AddRowIn(OrderDataEventArgs e)
        {
            if (!e.Changed) return;
            List<VFullOrderList> lst = e.FullOrderList;
            if (lst == null) return;
            if (lst.Count == 0) return;
            VRepairState vState = (VRepairState)BLLHelper.GetModel(RepairState.Init);
            if (vState == null)
            {
                MsgBox(string.Format("未定义“{0}”状态", RepairState.Init));
                return;
            }
            List<string> repeatCode = new List<string>();

            foreach (VFullOrderList p in lst)
            {
                if (InDetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    MsgBox(string.Format("换机订单每次最多录入{0}行", ProductItem.OrderMaxProductCount));
                    return;
                }
                int cnt = InDetailItems.Where(x => x.OrderNo == p.OrderNo).Count();
                if (cnt > 0)
                {
                    repeatCode.Add(p.OrderNo);
                    continue;
                }
                VSendCustomerOrderDetails detail = new VSendCustomerOrderDetails();
                detail.NextStateId = vState.ID;
                DateTime dt = Utils.GetCurrentTimeByOracle();
                detail.PlanCompleteDt = dt.AddHours(vState.RequireHours);
                detail.OrderNo = p.OrderNo;

                MyListItem t = (MyListItem)BLLHelper.GetModel(ModuleID.CustomerGetType);
                if (t != null)
                    detail.CustomerGetTypeId = t.Value;

                detail.Quantity = 1;
                detail.Price = p.Price;
                detail.SaleDt = p.SaleDt;
                detail.ServiceLevel = p.ServiceLevel;
                detail.ReceiveDt = p.ReceiveDt;
                detail.OrderReturnTypeId = (int)OrderReturnType.Exchanged;

                detail.SaleShop = p.SaleShop;
                detail.DamageCategory = "";
                InDetailItems.Add(detail);
            }
            Utils.GridViewSetSource(gcIn, null);
            Utils.GridViewSetSource(gcIn, InDetailItems);
            Utils.GridViewAddOneRow(gcIn);
            if (repeatCode.Count > 0)
            {
                string sCode = Utils.ConvertListToString(repeatCode, true);
                MsgBox(string.Format("以下返修单因已经保存过，或可能与其它返修单有重码，系统忽略录入：\n{0}", sCode));
            }
        }

        private void AddRowOut(OrderDataEventArgs e)
        {
            if (!e.Changed) return;
            List<VFullOrderList> lst = e.FullOrderList;
            if (lst == null) return;
            if (lst.Count == 0) return;

            List<string> repeatCode = new List<string>();

            foreach (VFullOrderList p in lst)
            {
                if (OutDetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    MsgBox(string.Format("换机订单每次最多录入{0}行", ProductItem.OrderMaxProductCount));
                    return;
                }
                int cnt = OutDetailItems.Where(x => x.OrderNo == p.OrderNo).Count();
                if (cnt > 0)
                {
                    repeatCode.Add(p.OrderNo);
                    continue;
                }
                VSendCustomerOrderDetails detail = new VSendCustomerOrderDetails();
                detail.OrderNo = p.OrderNo;
                MyListItem t = (MyListItem)BLLHelper.GetModel(ModuleID.CustomerGetType);
                if (t != null)
                    detail.CustomerGetTypeId = t.Value;

                detail.Quantity = 1;
                detail.Price = p.Price;
                detail.SaleDt = p.SaleDt;
                detail.ServiceLevel = p.ServiceLevel;
                detail.ReceiveDt = p.ReceiveDt;

                detail.SaleShop = p.SaleShop;
                detail.DamageCategory = "";
                OutDetailItems.Add(detail);
            }
            Utils.GridViewSetSource(gcOut, null);
            Utils.GridViewSetSource(gcOut, OutDetailItems);
            Utils.GridViewAddOneRow(gcOut);
            if (repeatCode.Count > 0)
            {
                string sCode = Utils.ConvertListToString(repeatCode, true);
                MsgBox(string.Format("以下返修单因已经保存过，或可能与其它返修单有重码，系统忽略录入：\n{0}", sCode));
            }
        }

         private bool UpdateData()
        {
            if (DataValidate(cboCustomer, lblCustomer)) return false;

            if (DataValidate(txtOrderDt, lblOrderDt)) return false;

            if (DataValidate(cboInWarehouse, lblInWarehouse)) return false;

            if (DataValidate(cboOutWarehouse, lblOutWarehouse)) return false;

            if (dgvIn.RowCount <= 0 || InDetailItems == null || InDetailItems.Count == 0)
            {
                MsgBox("请选择换新产品");
                return false;
            }
            if (dgvOut.RowCount <= 0 || OutDetailItems == null || OutDetailItems.Count == 0)
            {
                MsgBox("请选择被换产品");
                return false;
            }
            dgvIn.CloseEditor();
            dgvOut.CloseEditor();

            TSendCustomerOrder order = new TSendCustomerOrder();
            order.OrderNo = txtOrderCode.Text;

            order.InWarehouseId = Utils.StrToInt(cboInWarehouse.EditValue, 0);
            order.InWarehouseName = cboInWarehouse.Text;
            order.OutWarehouseId = Utils.StrToInt(cboOutWarehouse.EditValue, 0);
            order.OutWarehouseName = cboOutWarehouse.Text;
            order.ID = Utils.StrToInt(txtOrderCode.EditValue, 0);

            order.CustomerId = Utils.StrToInt(cboCustomer.EditValue, 0);
            order.CustomerCompany = cboCustomer.Text;
            order.CustomerName = txtCustomerUser.Text;
            order.CustomerTelNo = txtCustomerTel.Text;
            order.ReceiveInfoWebsiteType = cboCustomerWebType.Text;
            order.ReceiveInfoWebsiteId = txtCustomerWebId.Text;
            order.CustomerAddress = txtCustomerAddress.Text;
            order.OrderUserName = cboOrderUser.Text;
            order.SaleDt = txtOrderDt.DateTime;
            order.Remark = txtRemark.Text;
            order.ShippingCompanyId = Utils.StrToInt(cboShippingCompany.EditValue, 0);
            order.ShippingOrderCode = txtShippingOrderCode.Text.Trim();
            if (!IsVaildDetails()) return false;
            List<VSendCustomerOrderDetails> details = GetAllDetails();
            ReturnInfo ret = SendCustOrderManager.AddOrder(order,details);
            if (ret.Code != 1)
            {
                MsgBox(ret.Description); return false;
            }
            txtOrderCode.EditValue = order.OrderNo;
            Model_ReadOnlyChange(this, EditStatus.View);
            MsgBox(string.Format("{0}", order.OrderNo));
            OnChanged(new DataEventArgs(true, null));
            return true;
        }
    }
}
