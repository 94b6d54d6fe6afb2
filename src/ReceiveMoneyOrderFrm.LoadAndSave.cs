/*
 * Fills and saves a receipt or payment order form. LoadDefaultData binds the lookup combos and the
 * list filter, and LoadData copies an existing OrderItem header and DetailItems into the controls,
 * then switches to view mode. Add clears the controls for a new order and fetches a fresh code,
 * and AddRow appends selected detail rows up to a product cap. UpdateData validates the header and
 * rows, asks for confirmation, saves through PaymentOrderManager.AddOrder and raises OnChanged.
 * DetailItems is the shared list behind gcMain, and after changing it the code rebinds it and
 * calls RefreshDataSource.
 */
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using ZalbeRio.DevControlEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldeRel
{
    public partial class ReceiveMoneyOrderFrm : BaseOrderFrm
    {
        protected override void LoadDefaultData()
        {
            DataControlHelper.SetDataGrid(cboReceiveMode, ModuleID.PaymentModeHelper, ComboboxEditStyle.SelectOnly);

            txtOrderDt.Text = DateTime.Now.ToString("yyyy-MM-dd");

            DataControlHelper.SetDataGrid(cboReceiveUser, ModuleID.UserHelper, ComboboxEditStyle.EditAndSelect);
            DataControlHelper.SetDataGrid(cboPayUser, ModuleID.UserHelper, ComboboxEditStyle.EditAndSelect);

            // obj stays empty for any object type other than Customer or Supplier, and that empty
            // value is what gets passed when binding cboObjectName below.
            string obj = string.Empty;

            lblObjectName.Text = string.Format("{0}：", CurrentObjectType.GetName());
            switch (CurrentObjectType)
            {
                case ObjectType.Customer:
                    obj = ZalbeRio.BLL.ModuleID.CustomerHelper;
                    break;
                case ObjectType.Supplier:
                    obj = ZalbeRio.BLL.ModuleID.SupplierHelper;
                    break;
                default:
                    break;
            }

            dgv.ActiveFilterString = string.Format(ConstValue.Day2Date, 30);//“最近30天”过滤条件

            DataControlHelper.SetDataGrid(cboObjectName, obj, ComboboxEditStyle.SelectOnly);

            // This is the default creator for a new form; LoadData overwrites it with the stored
            // order's CreatedUser.
            txtCreatedUser.Text = UserManager.CurrentUser.UserName;

            #region 控件隐藏显示及编辑状态

            DataControlHelper.SetDataGrid(cboSummary, ModuleID.ReceiveOrderSummaryHelper, ComboboxEditStyle.EditAndSelect);

            pnlButtom.Visible = true;
            #endregion

        }

        protected override void LoadData()
        {
            // In New state no order is read and the controls keep whatever they currently hold.
            if (CurrentEditState==EditStatus.New)
            {
                return;
            }

            // A null OrderItem stops before any control is touched, so the form keeps its previous
            // contents.
            if (OrderItem==null)
            {
                MsgBox("未找到单据数据");
                return;
            }

            #region 加载主表

            // SetTextValue sets the displayed name together with ObjectId, rather than setting
            // text alone like the fields below.
            ComboBoxEditHelper.SetTextValue(cboObjectName, OrderItem.ObjectName, OrderItem.ObjectId);
            txtOrderDt.DateTime = OrderItem.OrderDt;
            txtOrderCode.Text = OrderItem.OrderCode;
            cboSummary.Text = OrderItem.Summary;
            cboPayUser.Text = OrderItem.PayUser;
            cboReceiveUser.Text = OrderItem.ReceiveUser;
            txtRemark.Text = OrderItem.Remark;
            cboReceiveMode.Text = OrderItem.PaymentMode;
            txtTotalMoney.Value = OrderItem.TotalMoney;
            txtCreatedUser.Text = OrderItem.CreatedUser;

            #endregion 加载主表

            #region 加载表身
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
            #endregion

            // Once filled, the form is put into View state and IsLoadDefaultData records that
            // loading has finished.
            SetEditState(EditStatus.View);
            IsLoadDefaultData = true;
        }

        private void Add()
        {
            cboObjectName.Reset();
            txtOrderDt.DateTime = DateTime.Now;
            txtOrderCode.ResetText();
            // Clearing the Tag matters because UpdateData reads the order id from it with
            // ToInt(0), so a cleared Tag is sent as OrderId 0.
            txtOrderCode.Tag = null;
            txtOrderCode.Text = PaymentOrderManager.GetNewOrderCode(CurrentModuleId, -1);
            cboSummary.Text = "";
            cboPayUser.Reset();
            cboReceiveUser.Reset();
            txtRemark.Text = "";
            cboReceiveMode.Reset();
            txtTotalMoney.Value = 0;
            txtCreatedUser.Text = UserManager.CurrentUser.UserName;

            #region 加载表身

            // The list is cleared in place, and rebinding plus RefreshDataSource makes the grid
            // show it empty.
            DetailItems.Clear();

            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();

            #endregion 加载表身
        }

        protected override void RefreshGrid(DataEventArgs e)
        {
            #region 刷新表格
            // The list view is rebuilt only when the event reports a change; in New state the grid
            // is also made editable and the combos reloaded.
            if (e.Changed)
            {
                InitGridView(dgv, ModuleID.VFullPaymentOrderListHelper);

                if (CurrentEditState == EditStatus.New)
                {
                    dgv.OptionsBehavior.Editable = true;
                    LoadCombobox();
                }
            }
            #endregion
        }

        private void AddRow(OrderDataEventArgs e)
        {

            if (e.Changed)
            {
                var FList = e.FullOrderList;
                #region 

                if (FList != null && FList.Count > 0)
                {
                    foreach (var p in FList)
                    {
                        // The cap is checked before each add, so with cap 20, 18 existing rows and
                        // 5 selected, two rows are added, the message shows, and the other three
                        // are dropped.
                        if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                        {
                            BaseFrm.MsgBox(string.Format("一次最多选{0}种产品", ProductItem.OrderMaxProductCount));
                            break;
                        }
                        VPaymentOrderDetails InDetail = new VPaymentOrderDetails();
                        InDetail.NotTotalMoney = p.NotTotalMoney;
                        InDetail.SerialNumber = p.SerialNumber;
                        InDetail.ProductGuid = p.ProductGuid;
                        InDetail.ProductName = p.ProductName;
                        // A new row's TotalMoney starts equal to NotTotalMoney, so its amount
                        // defaults to that value until edited in the grid.
                        InDetail.TotalMoney = p.NotTotalMoney;
                        DetailItems.Add(InDetail);
                    }
                    gcMain.DataSource = DetailItems;
                    gcMain.RefreshDataSource();
                    // The header total is recomputed once, after all rows have been added.
                    TotalMoney();
                }

                #endregion
            }
            
        }

        private bool UpdateData()
        {
            #region 主表

            // Checks run in this order, and the first failing one returns false with nothing
            // saved.
            if (ComboBoxEditHelper.IsNullOrEmpty(cboObjectName, lblObjectName))
            {
                return false;
            }

            if (ComboBoxEditHelper.IsNullOrEmpty(cboSummary, lblSummary))
            {
                return false;
            }

            if (TextEditHelper.IsNullOrEmpty(txtOrderDt, lblOrderDt))
            {
                return false;
            }

            if (TextEditHelper.IsNullOrEmpty(txtOrderCode, lblOrderCode))
            {
                return false;
            }

            if (ComboBoxEditHelper.IsNullOrEmpty(cboReceiveUser, lblReceiveUser))
            {
                return false;
            }

            if (ComboBoxEditHelper.IsNullOrEmpty(cboPayUser, lblPayUser))
            {
                return false;
            }

            if (ComboBoxEditHelper.IsNullOrEmpty(cboReceiveMode, lblReceiveMode))
            {
                return false;
            }

            // This check uses the control's value, while the amount actually saved is summed from
            // the grid rows below.
            if (txtTotalMoney.Value <= 0)
            {
                MsgBox(string.Format("{0}必须大于0", lblTotalMoney.Text));
                txtTotalMoney.Focus();
                return false;
            }

            #endregion

            #region 表身

            if (dgv.RowCount <= 0 || DetailItems == null || DetailItems.Count == 0)
            {
                MsgBox("表身没有数据，请添加数据");
                return false;
            }

            // Committing the active editor first makes a cell still being typed count in the sum
            // and the row checks.
            dgv.CloseEditor();
            dgv.UpdateCurrentRow();

            // DefaultIfEmpty(0m) yields 0 when no values come back; rows of 100 and 50.5 give
            // 150.5.
            decimal totalMoney = ZalbeRio.DevControlEx.GridViewHelper.GetDecimalList(dgv, "TotalMoney").DefaultIfEmpty(0m).Sum();

            #endregion

            // Cancelling the confirmation returns false and leaves the form in its current state.
            if (!BaseFrm.MsgBox(string.Format("{0}：{1}，金额：{2}，确定保存吗？", CurrentObjectType.GetName(), cboObjectName.Text.Trim(), totalMoney), MsgType.Ask, null))
            {
                return false;
            }

            VPaymentOrderHeader orderHeader = new VPaymentOrderHeader();

            // A null or non-numeric Tag becomes 0 here.
            orderHeader.OrderId = txtOrderCode.Tag.ToInt(0);
            orderHeader.OrderCode = txtOrderCode.Text.Trim();
            orderHeader.ObjectId = cboObjectName.Tag.ToInt(0);
            orderHeader.ObjectName = cboObjectName.Text.Trim();
            orderHeader.OrderDt = txtOrderDt.DateTime;
            orderHeader.OrderCode = txtOrderCode.Text;
            orderHeader.Summary = cboSummary.Text;
            orderHeader.PayUser = cboPayUser.Text;
            orderHeader.ReceiveUser = cboReceiveUser.Text;
            orderHeader.Remark = txtRemark.Text;
            orderHeader.PaymentMode = cboReceiveMode.Text;

            orderHeader.BusinessType =(int)this.CurrentBusinessType;

            orderHeader.ObjectType = (int)this.CurrentObjectType;

            // Income keeps the sum positive, and any other business type stores it negated, so
            // 150.5 becomes -150.5.
            if (CurrentBusinessType == BusinessType.Income)
            {
                orderHeader.TotalMoney = totalMoney;
            }
            else
            {
                orderHeader.TotalMoney = -totalMoney;
            }

            orderHeader.CreatedUser = txtCreatedUser.Text;

            // Row amounts are checked only after the user has confirmed, so a confirmed save can
            // still stop here.
            if (!IsVaildDetails())
            {
                return false;
            }

            List<VPaymentOrderDetails> details = GetDetails();

            // Only Code 1 counts as success; any other code shows the returned message and keeps
            // the current edit state.
            ReturnInfo result = ZalbeRio.BLL.PaymentOrderManager.AddOrder(orderHeader, details);
            if (result.Code != 1)
            {
                MsgBox(result.Message);
                return false;
            }

            // The header's OrderId is copied back into the Tag, where the next save reads the
            // order id from.
            txtOrderCode.Tag = orderHeader.OrderId;

            SetEditState(EditStatus.View);

            MsgBox("保存成功，单号：" + txtOrderCode.Text);

            // The event is raised with Changed set to true, so handlers that test e.Changed will
            // act on it.
            var item = new DataEventArgs(true, null);

            OnChanged(item);

            return true;

        }

        private bool IsVaildDetails()
        {
            dgv.CloseEditor();

            // The first row whose amount is zero or negative stops the check, and it is reported
            // as i + 1, so the third row shows as row 3.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (ZalbeRio.DevControlEx.GridViewHelper.GetDecimalValue(dgv, i, "TotalMoney") <= 0)
                {
                    MsgBox(string.Format("第{0}行：金额必须大于0", i + 1));
                    return false;
                }
            }

            return true;
        }
    }
}
