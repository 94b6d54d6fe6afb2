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
			ids = ZalbeRio.DevControlEx.GridViewHelper.GetStringSelectRowsList(dgv, "StuffReceiveMemoViewCode");

		    DetailItems = gcMain.DataSource as List<VCustomerReturnOrderDetails>;
		    var itb = (from temp in this.DetailItems where ids.Contains(temp.StuffReceiveMemoViewCode) select temp).ToList().GetEnumerator();
		    while (itb.MoveNext())
		    {
                VCustomerReturnOrderDetails item = itb.Current;
		        DetailItems.Remove(item);
		    }
		    gcMain.DataSource = this.DetailItems;

            ZalbeRio.DevControlEx.GridControlHelper.GridConfirmchanges(gcMain);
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
            GridViewHelper.UpdateColumnWidth(this.dgv, this.Name);
		}
        protected override void CopyToAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dgv.Columns[dgv.FocusedColumn.FieldName].ReadOnly)
            {
                return;
            }
            string value = dgv.FocusedValue + "";
            string fieldName = dgv.FocusedColumn.FieldName;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                GridViewHelper.SetRowCellValue(dgv, i, fieldName, value);
            }
        }
	    protected override void CopyCell_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            Clipboard.SetText(dgv.GetFocusedDisplayText());
		}
		/// <summary>
		/// 客户名称将发生改变的时候，清空上一次加载的客户数据
		/// </summary>
		private void cboCustomer_TextChanged(object sender, EventArgs e)
		{
			IsLoadCustomer = true;
			LastLoadCustomerDt = DateTime.Now.AddMilliseconds(400);
		}

		private void cboCustomer_MouseLeave(object sender, EventArgs e)
		{

		}

		private void cboCustomer_Leave(object sender, EventArgs e)
		{
			if (BaseFrm.EditStatus.View == this.CurrentEditState)
			{
				return;
			}
			LoadCustomerData();
		}

		private void cboWarehouse_TextChanged(object sender, EventArgs e)
		{
			if (!IsLoadDefaultData)
			{
				return;
			}
			DetailItems.Clear();

			gcMain.DataSource = this.DetailItems;
			ZalbeRio.DevControlEx.GridControlHelper.GridConfirmchanges(gcMain);
		}

		#endregion

		#region Method
	    /// <summary>
	    /// 审核
	    /// </summary>
        private void CheckYes(bool allowMsgbox = true)
        {
            if (!IsAuthorityAndList(this.Name, ActionType.CheckYes, true))
            {
                return;
            }
            if (this.ID <= 0)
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
                ReturnInfo info = CustomerReturnOrderManager.OrderYes(this.ID);
                if (info.Status != 1)
                {
                    BaseFrm.MsgBox(info.Message, MsgType.Msg);
                    return;
                }

                LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "审核" + this.txtOrderCode.Text);
                this.LoadOrderItem();
                this.LoadData();
                this.EditState(BaseFrm.EditStatus.View);
                OnChanged(new DataEventArgs(true, null));
            }
        }
        private void OnChanged(DataEventArgs e)
		{
            if (this.awx != null)
                this.awx(e);
		}

		protected override void SetEditState(EditStatus state)
        {
            #region UI控制 
            bool? CheckState = null;
            if (OrderItem != null)
            {
                CheckState = this.OrderItem.CheckState;
            }
            this.CurrentEditState = state;

            this.SetOrderToolBarState(bmMain, state, CheckState);

            switch (state)
            {
                case EditStatus.View:
                    ZalbeRio.DevControlEx.ControlHelper.SetReadOnly(this.gpTitle, true);
                    this.dgv.OptionsBehavior.Editable = false;
                    this.btnNewProduct.Visible = false;
                    ZalbeRio.DevControlEx.ControlHelper.SetReadOnly(this.txtBarCode);
                    lblBarCodeTip.Visible = false;
                    txtBarCode.Visible = false;
                    break;
                case EditStatus.Modify:
                    ZalbeRio.DevControlEx.ControlHelper.SetReadOnly(this.gpTitle, false);
                    this.dgv.OptionsBehavior.Editable = true;
                    this.btnNewProduct.Visible = false;
                    lblBarCodeTip.Visible = false;
                    txtBarCode.Visible = false;
                    this.cboCustomer.Properties.TextEditStyle = TextEditStyles.Standard;
                    break;
                case EditStatus.New:
                    Add();
                    ZalbeRio.DevControlEx.ControlHelper.SetReadOnly(this.gpTitle, false);
                    this.dgv.OptionsBehavior.Editable = true;
                    this.btnNewProduct.Visible = true;
                    lblBarCodeTip.Visible = true;
                    txtBarCode.Visible = true;
                    this.cboCustomer.Properties.TextEditStyle = TextEditStyles.Standard;
                    break;
            }

            ZalbeRio.DevControlEx.ControlHelper.SetReadOnly(this.txtOrderCode);

            #endregion
        }
        /// <summary>
        /// 新增
        /// </summary>
        private void Add()
        {
            VUser user = (VUser)AppSession.CurrentUser;

            this.cboCustomer.Tag = null;
            this.cboCustomer.setEditValue("");
            this.txtCustomerUser.setEditValue("");
            this.txtCustomerTel.setEditValue("");

            this.cboCustomerWebType.Tag = null;
            this.cboCustomerWebType.setEditValue("");
            this.txtCustomerWebId.setEditValue("");
            this.txtCustomerAddress.setEditValue("");

            this.cboWarehouse.Tag = ZalbeRioCommon.Deafult.DefaultWHId;
            this.cboWarehouse.setEditValue(ZalbeRioCommon.Deafult.DefaultWH);
            this.txtOrderDt.setEditValue(DateTime.Now.ToString("yyyy-MM-dd"));

            this.cboOrderUser.Tag = user.ID;
            this.cboOrderUser.setEditValue(user.TrueName);

            this.txtRemark.setEditValue("");

            this.txtOrderCode.Tag = null;
            this.txtOrderCode.setEditValue(Convert.ToString(-1));

            this.txtCreatedUser.setEditValue(AppSession.CurrentUser.TrueName);
            this.txtBarCode.setEditValue(true);

            DetailItems.Clear();
            gcMain.DataSource = this.DetailItems;
            ZalbeRio.DevControlEx.GridControlHelper.GridConfirmchanges(gcMain);

        }

		private void LoadOrderItem()
        {
            if (this.ID > 0)
            {
                ZalbeRio.BLL.CustomerReturnOrderManager.GetOrder(this.ID, out OrderItem, out DetailItems);

            }
        }
        protected override void LoadData()
        {
            try
            {
                #region 编辑修改新增
                if (BaseFrm.EditStatus.New == this.CurrentEditState)
                {
                    return;
                }

                if (OrderItem == null)
                {
                    Console.WriteLine("导入");
                    return;
                }
				
				//订单信息
				this.txtOrderCode.Tag = OrderItem.ID;
				this.txtOrderCode.setEditValue( OrderItem.OrderCode);
				this.cboOrderUser.setEditValue( OrderItem.OrderUser);
				this.cboCustomer.setEditValue(OrderItem.CustomerId,OrderItem.CustomerCaption);
				this.txtCustomerUser.setEditValue( OrderItem.CustomerUser);
				this.txtCustomerTel.setEditValue( OrderItem.CustomerTel);
				this.cboCustomerWebType.setEditValue( OrderItem.CustomerWebType);
				this.txtCustomerWebId.setEditValue( OrderItem.CustomerWebId);
				this.txtCustomerAddress.setEditValue( OrderItem.CustomerAddress);
				this.cboWarehouse.setEditValue(OrderItem.WarehouseId, OrderItem.WarehouseName);
                ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(this.cboShippingCompany, OrderItem.ShippingCompanyName,OrderItem.ShippingCompanyId);
                this.txtShippingOrderCode.setEditValue(OrderItem.ShippingOrderCode);
				this.txtOrderDt.setEditValue( OrderItem.OrderDt.ToString("yyyy-MM-dd"));
				this.txtCreatedUser.setEditValue( OrderItem.CreatedUser);
				this.txtRemark.setEditValue( OrderItem.Remark);

				//明细表
                gcMain.DataSource = this.DetailItems;
                ZalbeRio.DevControlEx.GridControlHelper.GridConfirmchanges(gcMain);


                #endregion
            }
            finally
            {
                SetLoadDataCompleted();
            }

        }
		#endregion
	}
}
