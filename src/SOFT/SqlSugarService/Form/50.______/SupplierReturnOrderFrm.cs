using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SupplierReturnOrderFrm : BaseOrderFrm
    {
        protected override void PrintView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(ModuleId, ActionType.Print)) { return; }
            Print(ModuleId, LoadRptData, true, dgv.RowCount, -1);
        }

        protected override void Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(ModuleId, ActionType.Print)) { return; }
            Print(ModuleId, LoadRptData, false, dgv.RowCount, -1);
        }

        private void AddRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Edit();
        }

        private void DeleteRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!MsgBox("您确认要删除吗？", MsgType.Ask)) { return; }

            string ids = GridViewHelper.GetStringSelectRowsList(dgv, "Id");
            DetailItems = gcMain.DataSource as List<VSupplierReturnOrderDetails>;

            List<VSupplierReturnOrderDetails> rowvalues = DetailItems.Where(x => ids.Split(',').Contains(x.Id.ToString())).ToList();
            foreach (VSupplierReturnOrderDetails model in rowvalues)
            {
                DetailItems.Remove(model);
            }

            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            Edit();
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            dgv.SetColumnWidth(ModuleId);
        }

        protected override void CopyToAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dgv.Columns[dgv.FocusedColumn.FieldName].ReadOnly) { return; }

            var value = dgv.GetFocusedValue().ToStr("");
            var fieldName = dgv.FocusedColumn.FieldName;

            for (int i = 0; i <= dgv.RowCount - 1; i++)
            {
                dgv.SetRowCellValue(i, fieldName, value);
            }
        }

        protected override void CopyCell_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ClipboardManager.SendText(dgv.GetFocusedDisplayText());
        }

        private void cboWarehouse_TextChanged(object sender, EventArgs e)
        {
            if (IsLoadDataCompleted())
            {
                DetailItems.Clear();
            }

            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        // 装载数据
        private void LoadOrderItem()
        {
            if (this.Tag <= 0) { return; }
            SuppReturnOrderManager.GetOrder(this.Tag, out OrderItem, out DetailItems);
        }

        private void CheckYes(bool allowMsgbox = true)
        {
            if (!IsAuthorityAndList(ModuleId, ActionType.CheckYes)) { return; }
            if (this.Tag <= 0) { return; }

            if (allowMsgbox)
            {
                if (!MsgBox("您确认要审核通过吗？", MsgType.Ask)) { return; }
            }

            WaitDialog wdlg = new WaitDialog(DialogType.AutoCheck);
            try
            {
                ReturnInfo returnValue = SuppReturnOrderManager.CheckYes(this.Tag);
                if (returnValue.Status != 1)
                {
                    MsgBox(returnValue.Message, MsgType.Msg);
                    return;
                }

                // 成功
                LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.CheckYes, "审核售后返修单[" + txtOrderCode.Text);

                LoadOrderItem();
                LoadData();
                CurrentEditState = EditStatus.View;

                DataEventArgs e = new DataEventArgs(true);
                OnChanged(e);
            }
            finally
            {
                wdlg.CloseDialog();
            }
        }

        protected override void Edit(int primaryKeyValue = 0)
        {
            var excludeProductIds = GridViewHelper.GetStringList(dgv, "ProductId");

            int? spId = cboSupplier.GetValue().ToNullInt();

            if (!spId.HasValue || string.IsNullOrEmpty(cboSupplier.Text))
            {
                MsgBox("请先选择" + this.lblSupplier.Text + "！", MsgType.Msg);
                cboSupplier.Focus();
                return;
            }

            int? whId = cboInWarehouse.GetValue().ToNullInt();

            if (!whId.HasValue || string.IsNullOrEmpty(cboInWarehouse.Text))
            {
                MsgBox("请先选择" + this.lblWarehouse.Text + "！", MsgType.Msg);
                cboInWarehouse.Focus();
                return;
            }

            OrderSelectHelperFrm form = new OrderSelectHelperFrm(ModuleID.SupplierReturnOrderHelper, whId.Value, ObjectType.Supplier, spId, excludeProductIds);
            form.OrderDetailsEdited += new OrderDetailsEditEventHandler(AddRow);
            form.ShowIn(this);
        }

        private void OnChanged(DataEventArgs e)
        {
            if (bau != null) { bau(e); }
        }

        protected override void SetEditState(EditStatus state)
        {
            bool? check_state = null;
            if (OrderItem != null)
            {
                check_state = OrderItem.CheckState;
            }

            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, check_state);

            if (state == EditStatus.View)
            {
                PropertyGridHelper.ReadOnly(gpTitle, true);
                dgv.OptionsBehavior.Editable = false;
                btnNewProduct.Visible = false;
                txtBarCode.Properties.ReadOnly = true;
                lblBarCodeTip.Visible = false;
                txtBarCode.Visible = false;
            }
            else if (state == EditStatus.New)
            {
                Add();
                PropertyGridHelper.ReadOnly(gpTitle, false);
                dgv.OptionsBehavior.Editable = true;
                btnNewProduct.Visible = true;
                lblBarCodeTip.Visible = true;
                txtBarCode.Visible = true;
            }

            txtOrderCode.Properties.ReadOnly = true;
        }

        private void Add()
        {
            VUser user = UserInfo.GetUser();

            txtCreatedUser.SetTextValue(user.LoginName);
            txtOrderDt.SetTextValue(DateTime.Now.ToString("yyyy-MM-dd"));
            txtOrderCode.Tag = null;
            txtOrderCode.SetTextValue((-1).ToString());

            cboOrderUser.Tag = user.Id;
            cboOrderUser.SetTextValue(user.LoginName);
            cboSupplier.Tag = null;
            cboSupplier.SetTextValue("");
            txtSupplierTel.SetTextValue("");
            txtSupplierAddress.SetTextValue("");
            txtSupplierUser.SetTextValue("");
            cboInWarehouse.SetTextValue(HRD.WarehouseItems.FirstOrDefault().Name, HRD.WarehouseItems.FirstOrDefault().Id);
            txtRemark.SetTextValue("");

            DetailItems.Clear();

            txtBarCode.setFocus(true);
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
                    return;
                }

                txtCreatedUser.SetTextValue(OrderItem.CreatedUser);
                txtSupplierTel.SetTextValue(OrderItem.SupplierTel);
                txtOrderCode.Tag = OrderItem.Id;
                txtOrderCode.SetTextValue(OrderItem.OrderCode);

                txtSupplierAddress.SetTextValue(OrderItem.SupplierAddress);
                cboSupplier.SetTextValue(OrderItem.SupplierName, OrderItem.SupplierId);
                txtOrderDt.SetTextValue(OrderItem.OrderDt.ToString("yyyy-MM-dd"));

                txtSupplierUser.SetTextValue(OrderItem.SupplierContacts);
                cboOrderUser.SetTextValue(OrderItem.OrderUser);
                cboInWarehouse.SetTextValue(OrderItem.WarehouseName, OrderItem.WarehouseId);
                txtRemark.SetTextValue(OrderItem.Remark);

                txtShippingOrderCode.SetTextValue(OrderItem.ShippingOrderCode);
                ButtonEditHelper.SetTextValue(cboShippingCompany, OrderItem.ShippingCompanyName, OrderItem.ShippingCompanyId);

                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
            finally
            {
                SetLoadDataCompleted();
            }
        }
    }
}
