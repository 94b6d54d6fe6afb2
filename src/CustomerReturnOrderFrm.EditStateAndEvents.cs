/*
 * Handles the grid, toolbar and header-field events of an after-sales return order form, and
 * switches the form between view, modify and new states. SetEditState drives the UI: New resets
 * the form through Add, while View and Modify lock or unlock the header group and grid editing.
 * CheckYes approves the saved order through CustomerReturnOrderManager, then calls LoadOrderItem
 * and LoadData to refill the header controls and rebind the grid. The shared fields OrderItem and
 * DetailItems hold the loaded order and its rows, and handlers that change DetailItems reassign
 * and refresh gcMain so the grid shows the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using System.Reflection;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{

	/// <summary>
	/// 售后返修单
	/// </summary>
	public partial class CustomerReturnOrderFrm : BaseOrderFrm
	{
		#region 事件

		private void DeleteRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!BaseFrm.MsgBox("确定要删除选中的记录吗？", MsgType.Ask))
			{
				return;
			}
			List<string> ids = new List<string>();
			// Collects the SerialNumber value of every selected grid row; these serial numbers are
			// the keys used to find rows to delete.
			ids = ZalbeRio.DevControlEx.GridViewHelper.GetStringSelectRowsList(dgv, "SerialNumber");

		    // Re-reads the list bound to the grid so that removals act on the rows actually
		    // displayed.
		    DetailItems = gcMain.DataSource as List<VCustomerReturnOrderDetails>;
		    // The matches are copied with ToList before removal, so removing from DetailItems does
		    // not disturb the enumeration. Every row whose serial number was selected is removed,
		    // so two rows sharing serial "A" both go when either is selected.
		    var itb = (from temp in this.DetailItems where ids.Contains(temp.SerialNumber) select temp).ToList().GetEnumerator();
		    while (itb.MoveNext())
		    {
                VCustomerReturnOrderDetails item = itb.Current;
		        DetailItems.Remove(item);
		    }
		    // Rebinding and then refreshing makes the grid redraw without the removed rows.
		    gcMain.DataSource = this.DetailItems;

            gcMain.RefreshDataSource();
		}
	
		private void btnNewProduct_Click(object sender, EventArgs e)
		{
		    Edit(0);
		}

		/// <summary>
		/// 列头复原
		/// </summary>
		protected override void UpdateColumnWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            GridViewHelper.UpdateColumnWidth(this.dgv, CurrentModuleId);
		}
        protected override void CopyToAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A read-only focused column is left untouched rather than overwritten in every row.
            if (dgv.Columns[dgv.FocusedColumn.FieldName].ReadOnly)
            {
                return;
            }
            // Appending "" turns a null cell into an empty string, so an empty focused cell copies
            // "" into each row.
            string value = dgv.FocusedValue + "";
            string fieldName = dgv.FocusedColumn.FieldName;

            // RowCount counts the rows the view currently shows, and the loop writes the value
            // into each one.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                GridViewHelper.SetRowValue(dgv, i, fieldName, value);
            }
        }
	    protected override void CopyCell_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            string text = dgv.GetFocusedDisplayText();
            // Clipboard.SetText throws on a null or empty string, so blank cells are skipped.
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }
		}
		/// <summary>
		/// 客户名称将发生改变的时候，清空上一次加载的客户数据
		/// </summary>
		private void cboCustomer_TextChanged(object sender, EventArgs e)
		{
			// Flags the customer data for reloading and stores a moment 400 ms from now; a change
			// at time T stores T + 400 ms.
			IsLoadCustomer = true;
			LastLoadCustomerDt = DateTime.Now.AddMilliseconds(400);
		}

		private void cboCustomer_MouseLeave(object sender, EventArgs e)
		{

		}

		private void cboCustomer_Leave(object sender, EventArgs e)
		{
			// In view state leaving the customer box never triggers a reload, because the order
			// cannot be edited.
			if (EditStatus.View == this.CurrentEditState)
			{
				return;
			}
			LoadCustomerData();
		}

		private void cboWarehouse_TextChanged(object sender, EventArgs e)
		{
			// Until default data has loaded, the handler does nothing, so filling the form does
			// not wipe the rows. After that, any warehouse change clears all detail rows.
			if (!IsLoadDefaultData)
			{
				return;
			}
			DetailItems.Clear();

			gcMain.DataSource = this.DetailItems;
			gcMain.RefreshDataSource();
		}

		#endregion

		#region Method
	    /// <summary>
	    /// 审核
	    /// </summary>
        private void CheckYes(bool allowMsgbox = true)
        {
            // Order of checks: permission first, then a saved order (PrimaryKeyValue above zero),
            // then the optional confirmation prompt.
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.CheckYes, true))
            {
                return;
            }
            if (PrimaryKeyValue <= 0)
            {
                return;
            }
            if (allowMsgbox)
            {
                if (!BaseFrm.MsgBox("当前单据已被修改，是否继续审核？", MsgType.Ask))
                {
                    return;
                }
            }

            using (WaitDialog wait = new WaitDialog(DialogType.Check))
            {
                ReturnInfo info = CustomerReturnOrderManager.OrderYes(PrimaryKeyValue);
                // A Code of 1 means success. Any other code shows the server message and leaves
                // the form and its state unchanged.
                if (info.Code != 1)
                {
                    BaseFrm.MsgBox(info.Message, MsgType.Msg);
                    return;
                }

                LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "审核" + this.txtOrderCode.Text);
                // LoadOrderItem must run before LoadData, because LoadData reads OrderItem and
                // DetailItems. SetEditState comes afterwards so that the toolbar sees the
                // refreshed CheckState.
                this.LoadOrderItem();
                this.LoadData();
                this.SetEditState(EditStatus.View);
                // Passes true in DataEventArgs to DataChanged subscribers after a successful
                // approval.
                OnChanged(new DataEventArgs(true, null));
            }
        }
        private void OnChanged(DataEventArgs e)
		{
            if (this.DataChanged != null)
                this.DataChanged(e);
		}

		protected override void SetEditState(EditStatus state)
        {
            #region UI控制 
            // CheckState stays null when no order is loaded, for example on a new form, and is
            // passed as null to the toolbar.
            bool? CheckState = null;
            if (OrderItem != null)
            {
                CheckState = this.OrderItem.CheckState;
            }
            // The state is stored before the toolbar update and before Add runs, so both see the
            // new state.
            this.CurrentEditState = state;

            this.SetOrderToolBarState(bmMain, state, CheckState);

            switch (state)
            {
                case EditStatus.View:
                    SetControlReadonly(this.gpTitle, true);
                    this.dgv.OptionsBehavior.Editable = false;
                    this.btnNewProduct.Visible = false;
                    this.txtBarCode.SetReadonlyOn();
                    lblBarCodeTip.Visible = false;
                    txtBarCode.Visible = false;
                    break;
                case EditStatus.Modify:
                    SetControlReadonly(this.gpTitle, false);
                    this.dgv.OptionsBehavior.Editable = true;
                    this.btnNewProduct.Visible = false;
                    lblBarCodeTip.Visible = false;
                    txtBarCode.Visible = false;
                    this.cboCustomer.Properties.TextEditStyle = TextEditStyles.Standard;
                    break;
                case EditStatus.New:
                    // Add resets every field before the header is unlocked, so a new order starts
                    // empty apart from its defaults.
                    Add();
                    SetControlReadonly(this.gpTitle, false);
                    this.dgv.OptionsBehavior.Editable = true;
                    this.btnNewProduct.Visible = true;
                    lblBarCodeTip.Visible = true;
                    txtBarCode.Visible = true;
                    this.cboCustomer.Properties.TextEditStyle = TextEditStyles.Standard;
                    break;
            }

            // The order code is read-only in every state, because it comes from the manager or
            // from the loaded order.
            this.txtOrderCode.SetReadonlyOn();

            #endregion
        }
        /// <summary>
        /// 新增
        /// </summary>
        private void Add()
        {
            VUser user = UserManager.CurrentUser;

            this.cboCustomer.Tag = null;
            this.cboCustomer.EditValue = "";
            this.txtCustomerUser.EditValue = "";
            this.txtCustomerTel.EditValue = "";

            this.cboCustomerWebType.Tag = null;
            this.cboCustomerWebType.EditValue = "";
            this.txtCustomerWebId.EditValue = "";
            this.txtCustomerAddress.EditValue = "";

            // Tag holds the id and EditValue holds the displayed name, a pairing the other lookup
            // fields follow too.
            this.cboWarehouse.Tag = UserManager.CurrentWarehouse.WarehouseId;
            this.cboWarehouse.EditValue = UserManager.CurrentWarehouse.WarehouseName;
            this.txtOrderDt.EditValue = DateTime.Now.ToString("yyyy-MM-dd");

            this.cboOrderUser.Tag = user.UserId;
            this.cboOrderUser.EditValue = user.UserName;

            this.txtRemark.EditValue = "";
            this.cboShippingCompany.Tag = null;
            this.cboShippingCompany.EditValue = "";
            this.txtShippingOrderCode.EditValue = "";

            this.txtOrderCode.Tag = null;
            // A null Tag means there is no saved OrderId yet, and the displayed code is a fresh
            // one from the manager.
            this.txtOrderCode.EditValue = CustomerReturnOrderManager.GetNewOrderCode();

            this.txtCreatedUser.EditValue = user.UserName;
            this.txtBarCode.SetReadonlyOff(true);

            DetailItems.Clear();
            gcMain.DataSource = this.DetailItems;
            gcMain.RefreshDataSource();

        }

		private void LoadOrderItem()
        {
            // When there is no saved key (zero or below), OrderItem and DetailItems keep their
            // current values.
            if (PrimaryKeyValue > 0)
            {
                ZalbeRio.BLL.CustomerReturnOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);

            }
        }
        protected override void LoadData()
        {
            try
            {
                #region 编辑修改新增
                // A new order was already filled by Add, so loading stops here. The finally block
                // still marks loading as complete.
                if (EditStatus.New == this.CurrentEditState)
                {
                    return;
                }

                // With no loaded order, the controls keep whatever they hold and only the
                // completion call runs.
                if (OrderItem == null)
                {
                    Console.WriteLine("导入");
                    return;
                }
				
				//订单信息
				this.txtOrderCode.Tag = OrderItem.OrderId;
				this.txtOrderCode.EditValue = OrderItem.OrderCode;
				this.cboOrderUser.EditValue = OrderItem.OrderUser;
				this.cboCustomer.SetTextValue(OrderItem.CustomerName, OrderItem.CustomerId);
				this.txtCustomerUser.EditValue = OrderItem.CustomerUser;
				this.txtCustomerTel.EditValue = OrderItem.CustomerMobile;
				this.cboCustomerWebType.EditValue = OrderItem.CustomerWebType;
				this.txtCustomerWebId.EditValue = OrderItem.CustomerWebId;
				this.txtCustomerAddress.EditValue = OrderItem.CustomerAddress;
				this.cboWarehouse.SetTextValue(OrderItem.WarehouseName, OrderItem.WarehouseId);
                ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(this.cboShippingCompany, OrderItem.ShippingCompanyName,OrderItem.ShippingCompanyId);
                this.txtShippingOrderCode.EditValue = OrderItem.ShippingOrderCode;
				this.txtOrderDt.EditValue = OrderItem.OrderDt.ToString("yyyy-MM-dd");
				this.txtCreatedUser.EditValue = OrderItem.CreatedUser;
				this.txtRemark.EditValue = OrderItem.Remark;

				//明细表
                gcMain.DataSource = this.DetailItems;
                gcMain.RefreshDataSource();


                #endregion
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions, so loading is
                // always reported as complete.
                SetLoadDataCompleted();
            }

        }
		#endregion
	}
}
