using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using DevExpress.XtraBars.Docking;
using RaldeRel;
using ZalbeRio.Data;
using Microsoft.VisualBasic;

using DevExpress.XtraEditors.Controls;

namespace RaldeRel
{
    public partial class SaleOrderFrm : BaseOrderFrm
    {
        protected override void SetEditState(EditStatus state)
        {
            Boolean? state1 = null;
            if (OrderItem != null)
            {
                state1 = OrderItem.CheckState;
            }
            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, state1);
            if (state == EditStatus.View)
            {
                gpTitle.SetReadOnly(true);
                dgv.OptionsBehavior.Editable = false;
                btnNewProduct.Enabled = false;
            }
            else
            {
                if (state == EditStatus.New) { Add(); }
                gpTitle.SetReadOnly(false);
                dgv.OptionsBehavior.Editable = true;
                btnNewProduct.Enabled = true;
            }
            txtOrderCode.readOnlyEdit();
        }

        private void Add()
        {
            VUser user = (VUser)Mylgin.CurrUser;
            cboCustomer.EditValue = null;
            cboCustomer.Text = "";
            txtCustomerUser.Text = "";
            txtCustomerTel.Text = "";
            cboCustomerWebType.EditValue = null;
            cboCustomerWebType.Text = "";
            txtCustomerWebId.Text = "";
            txtCustomerAddress.Text = "";
            txtShippingOrderCode.Text = "";
            txtOrderNO.Text = "";
            txtOrderDt.Text = System.DateTime.Now.ToString(Define.FormatString2);
            cboOrderUser.EditValue = user.UserID;
            cboOrderUser.Text = user.ToString();
            txtRemark.Text = "";
            txtOrderCode.EditValue = null;
            txtOrderCode.Text = Convert.ToString(-1);
            txtCreatedUser.Text = Mylgin.CurrUser.ToString();
            DetailItems.Clear();
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        protected override void LoadData()
        {
            try
            {
                if (CurrentEditState == EditStatus.New)
                {
                    return;
                }
                if (OrderItem == null)
                {
                    MessageBox.Show("订单数据不存在。");
                    return;
                }
                txtOrderCode.EditValue = OrderItem.OrderID;
                txtOrderCode.Text = OrderItem.OrderCode;
                txtOrderNO.Text = OrderItem.OrderNO;
                txtShippingOrderCode.Text = OrderItem.ShippingOrderCode;
                cboOrderUser.Text = OrderItem.CreatedUserCode;
                cboCustomer.CboSelectedValue(OrderItem.CustomerName, OrderItem.CustomerCode);
                txtCustomerUser.Text = OrderItem.CustomerUser;
                txtCustomerTel.Text = OrderItem.CustomerTel;
                cboCustomerWebType.Text = OrderItem.CustomerWebType;
                txtCustomerWebId.Text = OrderItem.CustomerWebId;
                txtCustomerAddress.Text = OrderItem.CustomerAddress;
                txtOrderDt.Text = OrderItem.OrderDt.ToString(Define.FormatString2);
                txtCreatedUser.Text = OrderItem.CreatedUserName;
                txtRemark.Text = OrderItem.Remark;
                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
            finally
            {
                SetLoadDataCompleted();
            }
        }

        protected override void LoadDefaultData()
        {
            dgv.OptionsView.ShowGroupPanel = false;
            dgv.OptionsView.ShowIndicator = false;
            dgv.OptionsView.ColumnAutoWidth = false;
            dgv.OptionsView.ShowGroupPanel = false;
            dgv.OptionsMenu.EnableColumnMenu = false;
            DataControlHelper.SetDataGrid(cboCustomer, ModuleID.CustomerHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DataControlHelper.SetDataGrid(cboCustomerWebType, ModuleID.WebTypeHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DataControlHelper.SetDataGrid(cboOrderUser, ModuleID.UserHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            txtOrderDt.InitDateEdit();
            txtOrderDt.MuskInterval(Define.FormatString2);
            txtOrderCode.readOnlyEdit(DevExpress.Utils.HorzAlignment.Center);
            txtCreatedUser.readOnlyEdit();
            txtOrderCode.readOnlyEdit();
            dgv.DefaultTagCols(30);
            pnlButtom.Visible = true;
            txtCustomerCode.Focus();
            txtCustomerCode.SelectAll();
        }
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (!e.NeedRefresh)
            {
                return;
            }
            InitGridView(dgv, (string)Tag, true, true);
            if (CurrentEditState == EditStatus.New)
            {
                dgv.OptionsBehavior.Editable = true;
                LoadCombobox();
            }
        }
        private void AddRow(OrderDataEventArgs e)
        {
            int maxnum = 500;
            if (!e.Changed) { return; }
            SaleProduct prod = (SaleProduct)e.NewItem;
            if (prod == null) { return; }
            ZalbeRio.Data.VProduct pd = (ZalbeRio.Data.VProduct)FeatureCommon.GetProduct(prod.ProductID);
            if (pd == null)
            {
                MessageBox.Show("未找到产品信息。");
                return;
            }
            int len = prod.StartNo.Trim().Length;
            for (int i = 1; i <= prod.OrderCount; i++)
            {
                int count = DetailItems.Count;
                if (count >= maxnum)
                {
                    MessageBox.Show("范围超过__" + maxnum + "__条！");
                    return;
                }
                VSaleOrderDetails item = new VSaleOrderDetails();
                item.DetailGuid = Guid.NewGuid().ToString();
                item.DetailSortID = count + 1;
                item.ProductID = prod.ProductID;
                item.ProductName = pd.ProductName;
                item.ProductMode = pd.ProductMode;
                item.Quantity = 1;
                item.Price = prod.Price;
                item.CompanyID = prod.CompanyID;
                item.Amount = prod.Price * decimal.One;
                item.DetailMemo = string.Empty;
                item.BatchNo = prod.BatchNo;
                item.ErpProductCode = prod.ErpProductCode;
                item.ErpUnitCode = prod.ErpUnitCode;
                if (Information.IsNumeric(prod.StartNo))
                {
                    if (i == 1)
                    {
                        item.BarCode = "1" + prod.ProductCode.Trim() + prod.StartNo;
                    }
                    else
                    {
                        int num = MyTools.ToInt(prod.StartNo, 0) + i - 1;
                        string sd = num.ToString().PadLeft(len, '0');
                        item.BarCode = "1" + prod.ProductCode.Trim() + sd;
                    }
                }
                item.DetailMemo = prod.DetailMemo;
                DetailItems.Add(item);
            }
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }
    }
}
