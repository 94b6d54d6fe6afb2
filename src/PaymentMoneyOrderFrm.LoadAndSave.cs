/*
 * Sets up and runs the header-and-detail form for a payment order against a customer or supplier.
 * LoadDefaultData binds the lookup combo boxes, LoadData copies an existing OrderItem and
 * DetailItems into the controls, and Add clears everything for a new order. AddRow appends
 * outstanding order lines to DetailItems, which is the list bound to gcMain, and UpdateData
 * validates the form, sums the lines, asks for confirmation and saves through
 * PaymentOrderManager.AddOrder. A successful save stores the new order id, raises OnChanged and
 * switches the form to View.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 客户退款，供应商还款
    /// </summary>
    public partial class PaymentMoneyOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// 加载事件
        /// </summary>
        protected override void LoadDefaultData()
        {
            // ModuleID stays empty when CurrentObjectType is neither Customer nor Supplier, and
            // that empty value is still passed to SetDataGrid for cboObjectName.
            string ModuleID = string.Empty;
            switch (CurrentObjectType)
            {
                case ObjectType.Customer: ModuleID = ZalbeRio.BLL.ModuleID.CustomerHelper; break;
                case ObjectType.Supplier: ModuleID = ZalbeRio.BLL.ModuleID.SupplierHelper; break;
            }
            // Object name and payment mode are select-only, so only listed entries can be picked;
            // the user and summary boxes below also accept typed text.
            DataControlHelper.SetDataGrid(this.cboObjectName, ModuleID, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboPaymentMode, ZalbeRio.BLL.ModuleID.PaymentModeHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboReceiveUser, ZalbeRio.BLL.ModuleID.UserHelper, ComboboxEditStyle.EditAndSelect);
            DataControlHelper.SetDataGrid(this.cboPayUser, ZalbeRio.BLL.ModuleID.UserHelper, ComboboxEditStyle.EditAndSelect);
            DataControlHelper.SetDataGrid(this.cboSummary, ZalbeRio.BLL.ModuleID.PaymentOrderSummaryHelper, ComboboxEditStyle.EditAndSelect);

            this.txtCreatedUser.Text = UserManager.CurrentUser.UserName;
            // The label shows the object type's display name followed by a full-width colon, so
            // one form serves both object types.
            this.lblObjectName.Text = string.Format("{0}：", CurrentObjectType.GetName());
            this.txtOrderDt.SetFormatDate("yyyy-MM-dd");
            this.pnlButtom.Visible = true;
            dgv.IndicatorWidth = 30;
        }
        /// <summary>
        /// 数据加载
        /// </summary>
        protected override void LoadData()
        {
            // A new order has nothing to load; Add fills the fields for that case.
            if (this.CurrentEditState == EditStatus.New)
            {
                return;
            }
            // In any other edit state OrderItem must be set; if it is null a message is shown and
            // the controls keep their current values.
            if (OrderItem == null)
            {
                BaseFrm.MsgBox("DetailItems は null ...");
                return;
            }
            this.cboObjectName.Text = OrderItem.ObjectName;
            // The Tag holds the object id; UpdateData reads it back into ObjectId, so setting only
            // the text would lose the id.
            this.cboObjectName.Tag = OrderItem.ObjectId;
            this.txtOrderDt.DateTime = OrderItem.OrderDt;
            this.txtOrderCode.Text = OrderItem.OrderCode;
            this.cboSummary.Text = OrderItem.Summary;
            this.cboPayUser.Text = OrderItem.PayUser;
            this.cboReceiveUser.Text = OrderItem.ReceiveUser;
            this.txtRemark.Text = OrderItem.Remark;
            this.cboPaymentMode.Text = OrderItem.PaymentMode;
            this.txtTotalMoney.Value = OrderItem.TotalMoney;
            this.txtCreatedUser.Text = OrderItem.CreatedUser;
            // The grid is bound directly to DetailItems, so Add and AddRow edit the same list that
            // is displayed.
            this.gcMain.DataSource = DetailItems;
            this.gcMain.RefreshDataSource();
            IsLoadDefaultData = true;   //防止LoadCombobox追加数据
        }
        /// <summary>
        /// 添加
        /// </summary>
        private void Add()
        {
            this.cboObjectName.Reset();
            this.txtOrderDt.DateTime = DateTime.Now;
            this.txtOrderCode.ResetText();
            this.txtOrderCode.Tag = null;
            // The Tag is cleared first so no order id from an earlier save carries over to the new
            // order.
            this.txtOrderCode.Text = PaymentOrderManager.GetNewOrderCode(CurrentModuleId, -1);   //自动生成订单号
            this.cboSummary.Text = "";
            this.cboPayUser.Reset();
            this.cboReceiveUser.Reset();
            this.txtRemark.Text = "";
            this.cboPaymentMode.Reset();
            this.txtTotalMoney.Value = decimal.Zero;
            this.txtCreatedUser.Text = UserManager.CurrentUser.UserName;
            // The list is cleared in place rather than replaced, then rebound and refreshed so the
            // grid shows it empty.
            this.DetailItems.Clear();
            this.gcMain.DataSource = this.DetailItems;
            this.gcMain.RefreshDataSource();
        }
        /// <summary>
        /// 刷新网格内容
        /// </summary>
        /// <param name="e"></param>
        protected override void RefreshGrid(DataEventArgs e)
        {
            //刷新成功
            if (e.Changed)
            {
                // Runs only when e.Changed is true: reload the combo options, then rebuild the
                // grid columns for the current module.
                this.LoadCombobox(); //窗体加载选项值
                InitGridView(dgv, this.CurrentModuleId, true, true);
                if (this.CurrentEditState == EditStatus.New)
                {
                    // For a new order, focus goes to the first column so entry starts there.
                    this.dgv.FocusedColumn = this.dgv.Columns[0];
                }
            }
        }
        /// <summary>
        /// 增加网格行
        /// </summary>
        private void AddRow(OrderDataEventArgs e)
        {

            // A false Changed flag or an empty list leaves the rows and the total untouched.
            if (e.Changed == false) return;
            List<VFullOrderList> items = e.FullOrderList;
            if (items == null || items.Count <= 0) return;
            foreach (VFullOrderList item in items)
            {
                VPaymentOrderDetails row = new VPaymentOrderDetails();
                row.SerialNumber = item.SerialNumber;   //单据编号
                // TotalMoney and NotTotalMoney both start at the outstanding amount, so by default
                // each line pays its whole debt.
                row.TotalMoney = item.NotTotalMoney;    //欠款金额
                row.ProductGuid = item.ProductGuid;   //业务类型
                row.ProductName = item.ProductName; //日期
                row.NotTotalMoney = item.NotTotalMoney;    //欠款金额

                // The limit is checked before each add. With a limit of 20, 19 rows already
                // present and 3 items, the first item is added and the second shows the message
                // and stops the loop, so the third is dropped.
                if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                {   //判断行数
                    BaseFrm.MsgBox(string.Format("一つの取引は一つの支払い指示、支払い取引商品行が最多{0}行制限", ProductItem.OrderMaxProductCount));
                    break;
                }
                DetailItems.Add(row);
            }
            this.gcMain.DataSource = DetailItems;
            this.gcMain.RefreshDataSource();
            // The total is recomputed once after the loop, including when the row limit ended it
            // early.
            TotalMoney();
        }
        /// <summary>
        /// 增加主单信息
        /// </summary>
        /// <returns></returns>
        private bool UpdateData()
        {
            // Each check returns false at the first empty field, in this order: object, payer,
            // payment mode, receiver, date, summary, then the grid rows.
            if (ComboBoxEditHelper.IsNullOrEmpty(cboObjectName, lblObjectName)) return false;
            if (ComboBoxEditHelper.IsNullOrEmpty(cboPayUser, lblPayUser)) return false;
            if (ComboBoxEditHelper.IsNullOrEmpty(cboPaymentMode, lblPaymentMode)) return false;
            if (ComboBoxEditHelper.IsNullOrEmpty(cboReceiveUser, lblReceiveUser)) return false;
            if (TextEditHelper.IsNullOrEmpty(this.txtOrderDt, this.lblOrderDt)) return false;
            if (ComboBoxEditHelper.IsNullOrEmpty(cboSummary, lblSummary)) return false;
            if (IsVaildDetails() == false) return false;
            // The saved detail list comes from GetDetails, while the checks and the sum below read
            // DetailItems.
            List<VPaymentOrderDetails> items = GetDetails();
            foreach (var row in DetailItems)
            {
                // The cap is enforced only for the Expenses business type. The message always
                // shows 0 in its second slot.
                if (CurrentBusinessType == BusinessType.Expenses)
                {
                    if (row.TotalMoney > row.NotTotalMoney)
                    {
                        BaseFrm.MsgBox(String.Format("いずれかの支払い額(返戻金額{0}+遅延損害金{1})が、最大限の金額{2}を超えています", row.TotalMoney, 0, row.NotTotalMoney));
                        return false;
                    }
                }
            }

            decimal totalMoney = 0;
            if (DetailItems != null)
            {
                // DefaultIfEmpty gives one null for an empty list, which maps to zero, and a null
                // TotalMoney also counts as zero. Rows of 100, null and 50 sum to 150.
                totalMoney = DetailItems.DefaultIfEmpty().Sum(dr =>
                    dr == null ? decimal.Zero : (dr.TotalMoney ?? decimal.Zero)
                );
            }
            else
            {
                BaseFrm.MsgBox("データがありません");
                return false;
            }
            // This tests the text in the total box, while the header's saved total is the row sum
            // computed above.
            if (Convert.ToDecimal(this.txtTotalMoney.Text) == decimal.Zero)
            {
                BaseFrm.MsgBox(lblTotalMoney.Text + "は0で、現在、支払金額が0円で保存できません");
                return false;
            }
            // If the user declines, the method returns false and nothing is saved.
            if (MsgBox(this.CurrentObjectType.GetName() + "：【" + cboObjectName.Text + "】、今回の支払額が [" + totalMoney + "]、請求書発行してよろしいですか？", MsgType.Ask))
            {
                VPaymentOrderHeader item = new VPaymentOrderHeader();
                item.PaymentMode = cboPaymentMode.Text;
                item.ObjectName = cboObjectName.Text.Trim();
                item.ObjectType = (int)CurrentObjectType;
                item.OrderCode = this.txtOrderCode.Text.Trim();
                item.OrderDt = txtOrderDt.DateTime;
                item.ObjectId = cboObjectName.Tag.ToInt(0);
                item.PayUser = cboPayUser.Text;
                item.ReceiveUser = cboReceiveUser.Text;
                item.Remark = txtRemark.Text.Trim();
                item.Summary = this.cboSummary.Text.Trim();
                item.BusinessType = (int)this.CurrentBusinessType;
                item.CheckState = null;
                item.TotalMoney = totalMoney;
                ReturnInfo ret = ZalbeRio.BLL.PaymentOrderManager.AddOrder(item, items);

                // Code 1 is treated as success. Any other code shows ret.Message, and the form
                // keeps its edit state.
                if (ret.Code == 1)
                {
                    // The OrderId is read from the header after AddOrder returns, and OnChanged is
                    // raised before the state moves to View.
                    txtOrderCode.Tag = item.OrderId;
                    DataEventArgs e = new DataEventArgs(true);
                    OnChanged(e);
                    CurrentEditState = EditStatus.View;
                    return true;
                }
                else
                {
                    BaseFrm.MsgBox(ret.Message);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 详情内容是否符合要求
        /// </summary>
        /// <returns></returns>
        private bool IsVaildDetails()
        {
            //判断网格数据
            this.dgv.CloseEditor();
            // CloseEditor commits a cell that is still being edited, so the loop reads its final
            // value.
            int i = 0;
            while (i < this.dgv.RowCount)
            {
                // The check stops at the first row, by view index, whose TotalMoney equals zero.
                if (GridViewHelper.GetDecimalValue(dgv, i, "TotalMoney") == decimal.Zero)
                {
                    BaseFrm.MsgBox("ポス支払額が0以下です。訂正を行った上で再度保存を行ってください。");
                    return false;
                }
                i++;
            }
            return true;
        }
    }
}
