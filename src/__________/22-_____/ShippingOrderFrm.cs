using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using NPOI.HSSF.UserModel;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    public partial class ShippingOrderFrm : BaseOrderFrm
    {
        private void LoadSendCompanyData(ObjectType objectType)
        {
            if (SelectItem == null)
            {
                return;
            }
            if (SelectItem.Item == null)
            {
                return;
            }
            cboSendCompany.Tag = SelectItem.Item.Code;
            int companyID = cboSendCompany.Tag.ToInt(0);
            if (companyID <= 0)
            {
                return;
            }
            if (objectType == ObjectType.Customer)
            {
                VCustomer item = CustomerManager.GetCustomer(companyID);
                if (item == null)
                {
                    return;
                }
                cboSendCompany.Tag = item.CustomerID;
                cboSendCompany.SetText(item.CustomerName);
                txtSendUser.SetText(item.LinkMan);
                txtSendTel.SetText(item.CompTel);
                txtSendAddress.SetText(item.Address);
            }
            else if (objectType == ObjectType.Supplier)
            {
                VSupplier item = SupplierManager.GetSupplier(companyID);
                if (item == null)
                {
                    return;
                }
                cboSendCompany.Tag = item.SupplierID;
                cboSendCompany.SetText(item.SupplierName);
                txtSendUser.SetText(item.LinkMan);
                txtSendTel.SetText(item.CompTel);
                txtSendAddress.SetText(item.CompAddr);
            }
        }
        private void GetData(SelectEventArgs e)
        {
            if (e.Changed)
            {
                SelectItem = e;
            }
            else
            {
                SelectItem.Item = null;
            }
        }
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.ReLoadData)
            {
                InitGridView(dgv, TableName, true, true);
                if (CurrentEditState == EditStatus.New)
                {
                    dgv.OptionsBehavior.Editable = true;
                    LoadCombobox();
                }
            }
        }
        private void AddRow(OrderDataEventArgs e)
        {
            if (!e.Changed)
            { return; }
            List<VFullOrderList> oh = e.FullOrderList;
            if (oh == null) { return; }
            if (oh.Count == 0)
            {
                return;
            }
            foreach (var item in oh)
            {
                if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    ShowMsg("一张出库单信息数量请不要超过" + ProductItem.OrderMaxProductCount.ToString() + "行！");
                    return;
                }
                VShippingOrderDetails detailItem = new VShippingOrderDetails();
                detailItem.ProductID = item.ProductID;
                detailItem.SerialNumber = item.SerialNumber;
                detailItem.ProductCode = item.ProductCode;
                detailItem.ProductName = item.ProductName;
                detailItem.NewPrice = item.PriceA;
                detailItem.DtlQty = 1;
                detailItem.DetailsRemark = "";
                DetailItems.Add(detailItem);
            }
            gcMain.DataSource = null;
            gcMain.DataSource = DetailItems;
        }
        private bool UpdateData()
        {
            if (IsEmptyTxtWithLabel(txtOrderDt, lblOrderDt))
            {
                return false;
            }
            if (IsEmptyTxtWithLabel(txtOrderCode, lblOrderCode))
            {
                return false;
            }
            if (IsEmptyControlWithLabel(cboCompanyName, lblCompanyName))
            {
                return false;
            }
            if (IsEmptyControlWithLabel(cboReceiveCompany, lblReceiveCompany))
            {
                return false;
            }
            if (IsEmptyTxtWithLabel(txtReceiveUser, lblReceiveUser))
            {
                return false;
            }
            if (IsEmptyTxtWithLabel(txtReceiveTel, lblReceiveTel))
            {
                return false;
            }
            if (IsEmptyTxtWithLabel(txtReceiveAddress, lblReceiveAddress))
            {
                return false;
            }
            if (IsEmptyControlWithLabel(cboSendCompany, lblSendCompany))
            {
                return false;
            }
            if (IsEmptyTxtWithLabel(txtSendUser, lblSendUser))
            {
                return false;
            }
            if (IsEmptyTxtWithLabel(txtSendTel, lblSendTel))
            {
                return false;
            }
            if (IsEmptyTxtWithLabel(txtSendAddress, lblSendAddress))
            {
                return false;
            }
            if (dgv.RowCount <= 0)
            {
                ShowMsg("订单明细不能为空！");
                return false;
            }
            if (DetailItems == null || DetailItems.Count == 0)
            {
                ShowMsg("订单明细不能为空！");
                return false;
            }
            dgv.CloseEditor();
            VShippingOrderHeader orderItem = new VShippingOrderHeader();
            orderItem.ShopName = cboCompanyName.GetText();
            orderItem.ShopID = cboCompanyName.Tag.ToInt(0);
            orderItem.OrderCode = txtOrderCode.GetText();
            orderItem.OrderDt = txtOrderDt.DateTime;
            orderItem.ShipOrderCode = txtShipOrderCode.GetText();
            orderItem.OrderType = CurrentObjectType.ToString();
            orderItem.ReceiveCompanyID = cboReceiveCompany.Tag.ToInt(0);
            orderItem.ReceiveCompany = cboReceiveCompany.GetText();
            orderItem.ReceiveUser = txtReceiveUser.GetText();
            orderItem.ReceiveAddress = txtReceiveAddress.GetText();
            orderItem.ReceiveMobile = "";
            orderItem.ReceiveTel = txtReceiveTel.GetText();
            orderItem.SendCompanyID = cboSendCompany.Tag.ToInt(0);
            orderItem.SendCompany = cboSendCompany.GetText();
            orderItem.SendUser = txtSendUser.GetText();
            orderItem.SendTel = txtSendTel.GetText();
            orderItem.SendMobile = "";
            orderItem.SendAddress = txtSendAddress.GetText();
            orderItem.TotalMoney=0;
            orderItem.CheckState = null;
            orderItem.CheckUser = string.Empty;
            orderItem.CheckDt = null;
            orderItem.IsValid = true;
            orderItem.OrderRemark = txtRemark.GetText();
            if (!IsVaildDetails())
            {
                return false;
            }
            List<VShippingOrderDetails> details = GetDetails();
            var c = BLL.ShippingOrderManager.AddOrder(orderItem, details);
            if (c.Code != 1)
            {
                ShowMsg(c.Info);
                return false;
            }
            LogHelper.WriteLog(orderItem.OrderCode);
            txtOrderCode.Tag = orderItem.OrderID;
            LockControls();
            CurrentEditState = EditStatus.View;
            ShowMsg(string.Format("{0}", orderItem.OrderCode));
            DataEventArgs d = new DataEventArgs(true, null);
            OnChanged(d);
            return true;
        }
        private bool IsVaildDetails()
        {
            for (int rowIndex = 0; rowIndex < dgv.RowCount; rowIndex++)
            {
                if (!Validator.IsNotNullOrEmpty(dgv.GetCellText(rowIndex, FlagColumn, "")))
                {
                    dgv.SetRowCellValue(rowIndex, FlagColumn, "");
                    return false;
                }
            }
            return true;
        }
        private List<VShippingOrderDetails> GetDetails()
        {
            List<VShippingOrderDetails> li = gcMain.DataSource as List<VShippingOrderDetails>;
            List<VShippingOrderDetails> ls = new List<VShippingOrderDetails>();
            var user = UserManager.CurrentUser;
            var shopID = user.ShopId;
            var uerName = user.UserName;
            foreach (VShippingOrderDetails item in li)
            {
                VShippingOrderDetails detailItem = new VShippingOrderDetails();
                detailItem.SerialNumber = item.SerialNumber;
                detailItem.DetailsRemark = item.DetailsRemark.Trim();
                ls.Add(detailItem);
            }
            return ls;
        }
        private void cboReceiveCompany_TextChanged(object sender, EventArgs e)
        {

        }
        protected override void Edit(int primaryKeyValue = 0)
        {
            OrderSelectHelperFrm orderSelectHelper = new OrderSelectHelperFrm(ModuleID.ShippingOrderHelper, -1, ObjectType.Others, null, null);
            orderSelectHelper.AddProductEvent += new OrderDetailsEditEventHandler(AddRow);
            orderSelectHelper.ShowDialog(this);

        }
        private void LoadCombobox()
        {
        }
        private void gpTitle_Paint(object sender, PaintEventArgs e)
        {

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
