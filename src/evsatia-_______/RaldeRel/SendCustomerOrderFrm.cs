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
			var user=(ZalbeRio.Data.VUser)GlobalSetting.CurrentUser;
			cboCustomer.EditValue=null;
			cboCustomer.Text="";
			txtCustomerUser.Text="";
			txtCustomerTel.Text="";
			cboCustomerWebType.EditValue=null;
			cboCustomerWebType.Text="";
			txtCustomerWebId.Text="";
			txtCustomerAddress.Text="";
			txtOrderDt.Text=DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			cboOrderUser.EditValue=user.UserId;
			cboOrderUser.Text=user.UserName;
			txtRemark.Text="";
			txtOrderCode.EditValue=null;
			txtOrderCode.Text=OrderCodeHelper.GetOrderCode(-1);
			txtCreatedUser.Text=GlobalSetting.CurrentUser.UserName; 
			ButtonEditHelper.SetTextValue(cboOutWarehouse, GlobalSetting.DefaultWarehouse.WarehouseName, GlobalSetting.DefaultWarehouse.WarehouseCode);
			BarCodeHelper.SetBarCodeScanner(txtBarCode, true);
			
			DetailItems.Clear();
			gcMain.DataSource=DetailItems;
			gcMain.RefreshDataSource();
		}
		
		protected override void LoadData()
		{
			try
			{
				if(CurrentEditState==EditStatus.New)
					return;
				if(OrderItem==null) 
				{
					MsgBox("单据不存在。");
					return;
				}
				txtOrderCode.EditValue=OrderItem.OrderId;
				txtOrderCode.Text=OrderItem.OrderCode;
				cboOrderUser.Text=OrderItem.UserName;
				ButtonEditHelper.SetTextValue(cboCustomer, OrderItem.CustomerDealerName, OrderItem.CustomerDealerCode);
				txtCustomerUser.Text=OrderItem.CustomerUser;
				txtCustomerTel.Text=OrderItem.CustomerTel;
				cboCustomerWebType.Text=OrderItem.CustomerWebType;
				txtCustomerWebId.Text=OrderItem.CustomerWebId;
				txtCustomerAddress.Text=OrderItem.CustomerAddress;
				txtOrderDt.Text=OrderItem.OrderDt.ToString("yyyy-MM-dd HH:mm");
				txtCreatedUser.Text=OrderItem.CreatedSimpleUser;
				txtRemark.Text=OrderItem.Remark;
                ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboShippingCompany, OrderItem.ShippingCompanyName, OrderItem.ShippingCompanyId);
				ButtonEditHelper.SetTextValue(cboOutWarehouse, OrderItem.WarehouseName, OrderItem.WarehouseCode);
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
			txtOrderDt.SetDateFormatEditDefault();
			txtOrderDt.SetDateFormat("yyyy-MM-dd HH:mm");
			txtOrderCode.SetTextAlign(DevExpress.Utils.HorzAlignment.Center);
			txtCreatedUser.SetReadOnly();
			txtOrderCode.SetReadOnly();
			dgv.IndicatorWidth=30;
			pnlButtom.Visible=true;
		}
		
		protected override void RefreshGrid(DataEventArgs  e)
		{			
			if(!NeedSetData(e))
				return;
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
			var CustomerGetType=ComboBoxHelper.GetMyComboBoxItem(ModuleID.CustomerGetType);
			foreach(VFullOrderList line in FullOrderList)
			{
				if(DetailItems.Count>=ProductItem.OrderMaxProductCount)
				{
                    var msg = "超过" + ProductItem.OrderMaxProductCount.ToString() + "台后的产品将不会被添加到列表。";
                    MsgBox(msg);
					return;
				}
				//查询该订单，是否已存在，如果已存在，跳过
				if(DetailItems.Count(axb=>axb.OrderDetailId==line.OrderDetailId)>0)
				{
					SN.Add(line.IMEI);
					continue;
				}
				VSendCustomerOrderDetails t=new VSendCustomerOrderDetails();
				t.OrderReturnTypeCode=(int)OrderReturnType.Default;
				t.StateId=(int)ReturnTypeToRepairState(t.OrderReturnTypeCode);
				var item=VUnitEx.RepairState.VGetModelByState(t.StateId);
				if(item==null)
				{
					var state=(RepairState)line.StateId.Value;
					MsgBox("维修状态【" + state.ToString() + "】未设置。");
					return;
				}
				t.OrderDetailId=line.OrderDetailId;
				t.IMEI=line.IMEI;
				t.ProductCode=line.ProductCode;
				t.WarrantyMonth=line.WarrantyMonth;
				if(CustomerGetType!=null)
				{
					t.GetTypeCode=CustomerGetType.Value;
				}
				t.CreatedDt=DateTime.Now;
				t.Quantity=1;
				t.Price=line.Price;
				t.SaleDt=line.SaleDt;
				t.SaleCode=line.SaleCode;
				t.SaleBarCode=line.SaleBarCode;
				t.ServiceLevel=line.ServiceLevel;
				t.SaleDt=line.SaleDt;
                t.ReceiveDt=line.ReceiveDt;
				t.NextStateId=item.StateId;
				t.IsFinished=item.IsFinished;
				t.PlanCompleteDt=DateTime.Now.AddHours((double)item.PlanTimeConsume);
				t.WaybillCode="";
				t.ServiceBarCode=line.ServiceBarCode;
				t.BindingCode=line.BindingCode;
				t.PackTypeId=line.PackTypeId;
				t.PackCode=line.PackCode;
				t.RepairUserId=0;
				t.CustomerComponentCode="";
				t.HasWarrantyCard=false;
				DetailItems.Add(t);
			}
			gcMain.DataSource=null;
			gcMain.DataSource=DetailItems;
			LoadDataHelper.LoadNextState(dgv, NextStateItems, "NextStateId", "StateId", "State");
			
			if(SN.Count<=0)
				return;
			string s=Utils.ConvertListToString(SN,true);
			BaseFrm.MsgBox("以下工单已经存在："+ s, MsgType.Msg, null);
		}

	}
}
