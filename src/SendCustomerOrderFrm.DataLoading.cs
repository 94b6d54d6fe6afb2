/*
 * Fills the send-to-customer order form, either blank for a new order or from an existing
 * OrderItem, and turns incoming product lines into order detail rows. LoadDefaultData sets up the
 * grid and the lookup editors. RefreshGrid sets up the grid layout, and also the navigator and
 * combos but only for new orders. Add, LoadData and AddRow all bind gcMain to the shared
 * DetailItems list, so the grid always shows whatever that list holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
	public partial class SendCustomerOrderFrm : BaseOrderFrm
	{
		private void Add()
		{
			// The current user becomes both the default order user, with its id kept in Tag, and
			// the creator.
			var user=(ZalbeRio.Data.VUser)UserManager.CurrentUser;
			cboCustomer.Tag=null;
			cboCustomer.Text="";
			txtCustomerUser.Text="";
			txtCustomerTel.Text="";
			cboCustomerWebType.Tag=null;
			cboCustomerWebType.Text="";
			txtCustomerWebId.Text="";
			txtCustomerAddress.Text="";
			txtOrderDt.Text=DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			cboOrderUser.Tag=user.UserId;
			cboOrderUser.Text=user.UserName;
			txtRemark.Text="";
			cboShippingCompany.Tag=null;
			cboShippingCompany.Text="";
			txtShippingOrderCode.Text="";
			txtOrderCode.Tag=null;
			// Passing -1 asks the manager for a fresh code, since no order id exists yet; the Tag
			// stays null until an order is loaded.
			txtOrderCode.Text=SendCustOrderManager.GetNewOrderCode(-1);
			txtCreatedUser.Text=user.UserName; 
			ButtonEditHelper.SetTextValue(cboOutWarehouse, UserManager.GetCurrentDefaultWarehouse().WarehouseName, UserManager.GetCurrentDefaultWarehouse().WarehouseId);
			txtBarCode.Enabled=true;
			
			// The list is cleared in place rather than replaced, so anything else holding
			// DetailItems sees the reset; rebinding makes the grid show it empty.
			DetailItems.Clear();
			gcMain.DataSource=DetailItems;
			gcMain.RefreshDataSource();
		}
		
		protected override void LoadData()
		{
			try
			{
				// New orders are filled by Add, so there is nothing to load; the finally block
				// still marks loading as completed on this and every other return.
				if(CurrentEditState==EditStatus.New)
					return;
				if(OrderItem==null) 
				{
					MsgBox("单据不存在。");
					return;
				}
				// The order id goes into Tag while the visible text shows the code, so later code
				// can tell an existing order from a new one by a non-null Tag.
				txtOrderCode.Tag=OrderItem.OrderId;
				txtOrderCode.Text=OrderItem.OrderCode;
				cboOrderUser.Text=OrderItem.OrderUser;
				ButtonEditHelper.SetTextValue(cboCustomer, OrderItem.CustomerName, OrderItem.CustomerId);
				txtCustomerUser.Text=OrderItem.CustomerUser;
				txtCustomerTel.Text=OrderItem.CustomerMobile;
				cboCustomerWebType.Text=OrderItem.CustomerWebType;
				txtCustomerWebId.Text=OrderItem.CustomerWebId;
				txtCustomerAddress.Text=OrderItem.CustomerAddress;
				txtOrderDt.Text=OrderItem.OrderDt.ToString("yyyy-MM-dd HH:mm");
				txtCreatedUser.Text=OrderItem.CreatedUser;
				txtRemark.Text=OrderItem.Remark;
                ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboShippingCompany, OrderItem.ShippingCompanyName, OrderItem.ShippingCompanyId);
				ButtonEditHelper.SetTextValue(cboOutWarehouse, OrderItem.OutWarehouseName, OrderItem.OutWarehouseId);
				txtShippingOrderCode.Text=OrderItem.ShippingOrderCode;
				gcMain.DataSource=DetailItems;
				gcMain.RefreshDataSource();
			}
			finally
			{				
				SetLoadDataCompleted();
			}  

		}		
		
		protected override void LoadDefaultData()
		{
			dgv.OptionsView.ShowGroupPanel=false;
			dgv.OptionsView.ColumnAutoWidth=false;
			dgv.OptionsView.ShowAutoFilterRow=false;
			dgv.OptionsView.ShowGroupPanel=false;
			dgv.OptionsBehavior.Editable=false;
			
            DataControlHelper.SetDataGrid(this.cboOutWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo);
			DataControlHelper.SetDataGrid(this.cboCustomer, ModuleID.CustomerHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo);
            DataControlHelper.SetDataGrid(this.cboCustomerWebType, ModuleID.WebTypeHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo);
			DataControlHelper.SetDataGrid(this.cboOrderUser, ModuleID.UserHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo);
			DataControlHelper.SetDataGrid(this.cboShippingCompany, ModuleID.ShippingCompanyHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo);
			txtOrderDt.SetFormatDate();
			// This second call sets the same minute-level pattern that Add and LoadData use when
			// they write the date text.
			txtOrderDt.SetFormatDate("yyyy-MM-dd HH:mm");
			txtOrderCode.SetTextAlignment(DevExpress.Utils.HorzAlignment.Center);
			txtCreatedUser.SetReadonlyOn();
			txtOrderCode.SetReadonlyOn();
			dgv.IndicatorWidth=30;
			pnlButtom.Visible=true;
		}
		
		protected override void RefreshGrid(DataEventArgs  e)
		{			
			if(!e.Changed)
				return;
			// The layout is set up again on every changed refresh; the navigator and combos below
			// are only for new orders.
			InitGridView(dgv,this.Name,true,true);
			if(CurrentEditState!=EditStatus.New)
				return;
			dgv.GridControl.UseEmbeddedNavigator=true;
			LoadCombobox();
		}
		
		private void AddRow(OrderDataEventArgs e)
		{
            if (!e.Changed)
                return;
			var FullOrderList=e.FullOrderList;
			if(FullOrderList==null) 
				return;
			if(FullOrderList.Count==0)
				return;
			var SN=new List<string>();
			var CustomerGetType=BaseInfoManager.GetDefaultItem(ModuleID.CustomerGetType);
			foreach(VFullOrderList line in FullOrderList)
			{
				// The cap is checked before each line, so with a limit of 50 and 48 rows present,
				// two lines are added and the third shows the message and drops the rest.
				if(DetailItems.Count>=ProductItem.OrderMaxProductCount)
				{
                    var msg = "超过" + ProductItem.OrderMaxProductCount.ToString() + "台后的产品将不会被添加到列表。";
                    MsgBox(msg);
					return;
				}
				//查询该订单，是否已存在，如果已存在，跳过
				if(DetailItems.Count(axb=>axb.SerialNumber==line.SerialNumber)>0)
				{
					// The ProductGuid, not the serial, is collected for the summary message at the
					// end.
					SN.Add(line.ProductGuid);
					continue;
				}
				VSendCustomerOrderDetails t=new VSendCustomerOrderDetails();
				t.ReturnType=(int)OrderReturnType.Default;
				t.StateId=(int)ReturnTypeToRepairState(t.ReturnType);
				var item=RepairStateManager.GetChildrenDefaultState(t.StateId);
				// Returning here leaves rows already added in this call in DetailItems without
				// rebinding the grid.
				if(item==null)
				{
					var state=(RepairState)line.StateId.Value;
					MsgBox("维修状态【" + state.ToString() + "】未设置。");
					return;
				}
				t.SerialNumber=line.SerialNumber;
				t.ProductGuid=line.ProductGuid;
				t.ProductId=line.ProductId;
				t.WarrantyId=line.WarrantyId;
				if(CustomerGetType!=null)
				{
					t.RetrievalMode=CustomerGetType.Value;
				}
				t.CreatedDt=DateTime.Now;
				t.Quantity=1;
				t.Price=line.Price;
				t.SaleDt=line.SaleDt;
				t.InvoiceNo=line.InvoiceNo;
				t.BarCode=line.BarCode;
				t.ServiceLevel=line.ServiceLevel;
				t.SaleDt=line.SaleDt;
                t.ReceiveDt=line.ReceiveDt;
				t.NextStateId=item.StateId;
				t.IsRemind=item.IsRemind;
				// For example, a default state with RemindHours of 24 gives a planned completion
				// 24 hours from now.
				t.PlanCompleteDt=DateTime.Now.AddHours((double)item.RemindHours);
				t.ProductName=line.ProductName;
				t.RetrieveDt=DateTime.Now;
				t.GoodType=line.GoodType;
				t.CommodityType=line.CommodityType;
				t.WarehouseId=line.WarehouseId;
				t.WarehouseName=line.WarehouseName;
				t.RepairUserId=0;
				t.BuyDt=line.BuyDt;
				t.HasWarrantyCard=false;
				DetailItems.Add(t);
			}
			// Clearing the source first makes the grid rebind to the same list instance and pick
			// up the new rows.
			gcMain.DataSource=null;
			gcMain.DataSource=DetailItems;
			// Fills the next-state column for the rows, based on the SendCust repair state.
			LoadDataHelper.LoadNextState(dgv, RepairState.SendCust, "NextStateId");
			
			if(SN.Count<=0)
				return;
			string s=Utils.ConvertListToString(SN,true);
			BaseFrm.MsgBox("以下工单已经存在："+ s, MsgType.Msg, null);
		}

	}
}
