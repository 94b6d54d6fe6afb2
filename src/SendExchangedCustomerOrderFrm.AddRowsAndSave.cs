/*
 * Builds and saves a customer exchange order from two detail lists: the "in" list shown in gcIn
 * and the "out" list shown in gcOut. AddRowIn and AddRowOut turn the rows carried by an
 * OrderDataEventArgs into VSendCustomerOrderDetails entries. Each appends to the form's shared
 * InDetailItems or OutDetailItems, capped at ProductItem.OrderMaxProductCount and keyed by
 * SerialNumber. UpdateData reads the header controls and checks that both lists are non-empty. It
 * then passes the order and GetAllDetails() to SendCustOrderManager.AddOrder, and on success
 * reloads the form in view mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.Data;

namespace RaldeRel
{
    public partial class SendExchangedCustomerOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Appends one "in" detail per incoming row and rebinds gcIn. It does nothing unless the
        /// event reports a change with at least one row.
        /// </summary>
        private void AddRowIn(OrderDataEventArgs e)
        {
            if (!e.Changed) return;
            List<VFullOrderList> lst = e.FullOrderList;
            if (lst == null) return;
            if (lst.Count == 0) return;
            // The next state and planned completion time come from the default child state of
            // SendCust_ExChanged. Without it no row is added at all.
            VRepairState vState = RepairStateManager.GetChildrenDefaultState(RepairState.SendCust_ExChanged.GetValue());
            if (vState == null)
            {
                MsgBox(string.Format("未定义“{0}”状态", RepairState.SendCust_ExChanged.GetStreamName()));
                return;
            }
            List<string> repeatCode = new List<string>();

            foreach (VFullOrderList p in lst)
            {
                // The cap counts rows already in the list, so with a cap of 10 and 8 existing rows
                // only the first 2 new rows are added. The break then drops the rest without
                // reporting them as duplicates.
                if (InDetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    MsgBox(string.Format("换机订单每次最多录入{0}行", ProductItem.OrderMaxProductCount));
                    break;
                }
                // The check covers rows added earlier in this same loop, so a serial number
                // repeated within one batch is also skipped. The skipped row's ProductGuid is
                // collected for the message shown at the end.
                int cnt = InDetailItems.Where(x => x.SerialNumber == p.SerialNumber).Count();
                if (cnt > 0)
                {
                    repeatCode.Add(p.ProductGuid);
                    continue;
                }
                VSendCustomerOrderDetails detail = new VSendCustomerOrderDetails();
                detail.NextStateId = vState.StateId;
                // The time is read once per row, so rows in one batch can differ slightly in
                // RetrieveDt.
                DateTime dt = Utils.GetCurrentTimeByOracle();
                // For example, with RemindHours = 48 and a current time of 10:00, the plan date
                // falls two days later at 10:00.
                detail.PlanCompleteDt = dt.AddHours(vState.RemindHours);
                detail.StateId = RepairState.SendCust_ExChanged.GetValue();
                detail.RetrieveDt = dt;
                detail.SerialNumber = p.SerialNumber;

                // RetrievalMode is only set when a default list item exists for CustomerGetType;
                // otherwise the property keeps its initial value.
                MyListItem t = BaseInfoManager.GetDefaultItem(ModuleID.CustomerGetType);
                if (t != null)
                    detail.RetrievalMode = t.Value;

                detail.Quantity = 1;
                detail.Price = p.Price;
                detail.SaleDt = p.SaleDt;
                detail.ServiceLevel = p.ServiceLevel;
                detail.ReceiveDt = p.ReceiveDt;
                detail.ReturnType = (int)OrderReturnType.Exchanged;

                detail.ShopName = p.ShopName;
                detail.ProductName = p.ProductName;
                detail.ProductGuid = p.ProductGuid;
                detail.ProductId = p.ProductId;
                detail.BarCode = p.BarCode;
                detail.InvoiceNo = p.InvoiceNo;
                detail.BuyDt = p.BuyDt;
                detail.GoodType = p.GoodType;
                detail.WarehouseId = p.WarehouseId;
                detail.WarehouseName = p.WarehouseName;
                detail.ReceiveModeId = p.ReceiveModeId;
                InDetailItems.Add(detail);
            }
            // Setting DataSource to null before reassigning the same list instance makes the grid
            // rebind to it, so the new rows appear.
            gcIn.DataSource = null;
            gcIn.DataSource = InDetailItems;
            gcIn.RefreshDataSource();
            // The duplicates are reported once after the grid refresh, not once per row.
            if (repeatCode.Count > 0)
            {
                string sCode = Utils.ConvertListToString(repeatCode, true);
                MsgBox(string.Format("以下返修单因已经保存过，或可能与其它返修单有重码，系统忽略录入：\n{0}", sCode));
            }
        }

        /// <summary>
        /// Mirrors AddRowIn for the "out" list, with the same cap and SerialNumber duplicate rule.
        /// It sets no state, plan date, retrieve date or return type, and needs no repair-state
        /// lookup.
        /// </summary>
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
                    break;
                }
                int cnt = OutDetailItems.Where(x => x.SerialNumber == p.SerialNumber).Count();
                if (cnt > 0)
                {
                    repeatCode.Add(p.ProductGuid);
                    continue;
                }
                VSendCustomerOrderDetails detail = new VSendCustomerOrderDetails();
                detail.SerialNumber = p.SerialNumber;
                MyListItem t = BaseInfoManager.GetDefaultItem(ModuleID.CustomerGetType);
                if (t != null)
                    detail.RetrievalMode = t.Value;

                detail.Quantity = 1;
                detail.Price = p.Price;
                detail.SaleDt = p.SaleDt;
                detail.ServiceLevel = p.ServiceLevel;
                detail.ReceiveDt = p.ReceiveDt;

                detail.ShopName = p.ShopName;
                detail.ProductName = p.ProductName;
                detail.ProductGuid = p.ProductGuid;
                detail.ProductId = p.ProductId;
                detail.BarCode = p.BarCode;
                detail.InvoiceNo = p.InvoiceNo;
                detail.BuyDt = p.BuyDt;
                detail.GoodType = p.GoodType;
                detail.WarehouseId = p.WarehouseId;
                detail.WarehouseName = p.WarehouseName;
                detail.ReceiveModeId = p.ReceiveModeId;
                OutDetailItems.Add(detail);
            }
            gcOut.DataSource = null;
            gcOut.DataSource = OutDetailItems;
            gcOut.RefreshDataSource();
            if (repeatCode.Count > 0)
            {
                string sCode = Utils.ConvertListToString(repeatCode, true);
                MsgBox(string.Format("以下返修单因已经保存过，或可能与其它返修单有重码，系统忽略录入：\n{0}", sCode));
            }
        }

         /// <summary>
         /// Returns false on the first failed check or a failed save, so no later step runs. The
         /// required header fields are checked in order: customer, order date, in warehouse, out
         /// warehouse.
         /// </summary>
         private bool UpdateData()
        {
            if (cboCustomer.IsNullOrEmpty(lblCustomer)) return false;

            if (txtOrderDt.IsNullOrEmpty(lblOrderDt)) return false;

            if (cboInWarehouse.IsNullOrEmpty(lblInWarehouse)) return false;

            if (cboOutWarehouse.IsNullOrEmpty(lblOutWarehouse)) return false;

            // Both the grid row count and the backing list must be non-empty. The "in" list is
            // checked before the "out" list, so only the first missing side is reported.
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
            // Open cell editors are closed before the details are validated and collected.
            dgvIn.CloseEditor();
            dgvOut.CloseEditor();

            TSendCustomerOrder order = new TSendCustomerOrder();
            order.OrderCode = txtOrderCode.Text;

            // Tag values that cannot be read as integers become 0. The shipping company instead
            // uses a nullable conversion, so it may be saved as null.
            order.InWarehouseId = cboInWarehouse.Tag.ToInt(0);
            order.InWarehouseName = cboInWarehouse.Text;
            order.OutWarehouseId = cboOutWarehouse.Tag.ToInt(0);
            order.OutWarehouseName = cboOutWarehouse.Text;
            order.OrderId = txtOrderCode.Tag.ToInt(0);

            order.CustomerId = cboCustomer.Tag.ToInt(0);
            order.CustomerName = cboCustomer.Text;
            order.CustomerUser = txtCustomerUser.Text;
            order.CustomerMobile = txtCustomerTel.Text;
            order.CustomerWebType = cboCustomerWebType.Text;
            order.CustomerWebId = txtCustomerWebId.Text;
            order.CustomerAddress = txtCustomerAddress.Text;
            order.OrderUser = cboOrderUser.Text;
            order.OrderDt = txtOrderDt.DateTime;
            order.Remark = txtRemark.Text;
            order.ShippingCompanyId = cboShippingCompany.Tag.ToNullInt();
            order.ShippingOrderCode = txtShippingOrderCode.Text.Trim();
            // Header fields are filled before detail validation, but nothing is saved if
            // IsVaildDetails fails.
            if (!IsVaildDetails()) return false;
            List<VSendCustomerOrderDetails> details = GetAllDetails();
            ReturnInfo ret = SendCustOrderManager.AddOrder(order,details);
            // Only a Code of 1 counts as success; any other code shows the returned message and
            // keeps the form in its current state.
            if (ret.Code != 1)
            {
                MsgBox(ret.Message); return false;
            }
            // The OrderId read back from the order object after AddOrder is stored in the Tag, so
            // LoadOrderItem reloads that order.
            txtOrderCode.Tag = order.OrderId;
            LoadOrderItem();
            SetEditState(EditStatus.View);
            MsgBox(string.Format("保存成功，单号：{0}", order.OrderCode));
            // Listeners are notified only after a successful save and reload.
            OnChanged(new DataEventArgs(true, null));
            return true;
        }
    }
}
