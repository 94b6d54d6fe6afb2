using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using DevExpress.XtraGrid.Views.Base;

namespace RaldeRel
{
	/// <summary>
	/// 供应商换货退修单
	/// </summary>
	public partial class SupplierExchangedReturnOrderFrm : BaseOrderFrm
	{



		protected override void SetEditState(EditStatus state)
		{
			bool? CheckState = null;
			if (OrderItem != null)
			{
				CheckState = OrderItem.CheckState;
			}
			this.CurrentEditState = state;
			SetOrderToolBarState(this.bmMain, state, CheckState);

			switch (state)
			{
				case EditStatus.View:
					SetControlsReadOnly(gpTitle, true);
					dgvOut.OptionsBehavior.Editable = false;
					dgvIn.OptionsBehavior.Editable = false;
					btnNewProductIn.Enabled = false;
					btnNewProductOut.Enabled = false;
					SetEditorReadOnly(txtOrderCode);
					break;
				case EditStatus.New:
					Add();
					SetControlsReadOnly(gpTitle, false);
					dgvOut.OptionsBehavior.Editable = true;
					dgvIn.OptionsBehavior.Editable = true;
					btnNewProductIn.Enabled = true;
					btnNewProductOut.Enabled = true;
					SetEditorReadOnly(txtOrderCode);
					break;
				default:
					SetEditorReadOnly(txtOrderCode);
					break;
			}
		}

		/// <summary>
		/// 新增
		/// </summary>
		private void Add()
		{
			VUser User = (VUser)GetCurrentUser();
			txtOrderCode.Tag = null;
			txtOrderCode.Text = GetNewOrderCode(-1);
			txtOrderDt.Text = DateTime.Now.ToString(GetString(4674));
			cboOrderUser.Tag = User.UserId;

			cboSupplier.Tag = null;
			cboOrderUser.Text = User.UserName;
			cboSupplier.Text = "";
			txtCreatedUser.Text = ((VUser)GetCurrentUser()).UserName;
			txtRemark.Text = "";

			ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboOutWarehouse, GetDefaultWarehouse().WarehouseName, GetDefaultWarehouse().WarehouseId);
			ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboInWarehouse, GetDefaultWarehouse().WarehouseName, GetDefaultWarehouse().WarehouseId);
			OutDetailItems.Clear();
			gcOut.DataSource = OutDetailItems;
			InDetailItems.Clear();
			gcIn.DataSource = InDetailItems;
			gcOut.RefreshDataSource();
			gcIn.RefreshDataSource();
			txtBarCode.Enabled = true;
		}

		protected override void LoadData()
		{
			try
			{
				if (CurrentEditState != EditStatus.New)
				{
					if (OrderItem == null)
					{
						ShowMessage(GetString(23912));
						return;
					}
					txtOrderCode.Tag = OrderItem.HeaderId;
					txtOrderCode.Text = OrderItem.OrderCode;
					txtShippingOrderCode.Text = OrderItem.ShippingOrderCode;
					txtOrderDt.Text = OrderItem.OrderDt.ToString(GetString(4674));
					cboOrderUser.Text = OrderItem.OrderUserName;
					ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboSupplier, OrderItem.SupplierName, OrderItem.SupplierId);

					txtCreatedUser.Text = OrderItem.CreatedUserName;
					txtRemark.Text = OrderItem.Remark;

					ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboOutWarehouse, OrderItem.OutWarehouseName, OrderItem.OutWarehouseId);
					ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboInWarehouse, OrderItem.InWarehouseName, OrderItem.InWarehouseId);
					ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboShippingCompany, OrderItem.ShippingCompanyName, OrderItem.ShippingCompanyId);
					gcOut.DataSource = OutDetailItems;
					gcOut.RefreshDataSource();
					gcIn.DataSource = InDetailItems;
					gcIn.RefreshDataSource();
				}
			}
			finally
			{
				SetLoadDataCompleted();
			}
		}

		protected override void LoadDefaultData()
		{
			SetDateEditStyle(txtOrderDt);
			txtOrderCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			SetEditorReadOnly(txtOrderCode);
			SetEditorReadOnly(txtCreatedUser);
			dgvOut.RowHeight = 30;
			SetDateFormat(txtOrderDt, GetString(4674));
			dgvOut.OptionsView.ShowGroupPanel = false;
			dgvOut.OptionsView.ShowIndicator = false;
			dgvOut.OptionsView.ShowFooter = false;
			dgvOut.OptionsCustomization.AllowFilter = false;
			pnlButtom.Visible = true;
			DataControlHelper.SetDataGrid(cboSupplier, ModuleID.SupplierHelper, ComboboxEditStyle.SelectOnly);
			DataControlHelper.SetDataGrid(cboOrderUser, ModuleID.UserHelper, ComboboxEditStyle.SelectOnly);

			DataControlHelper.SetDataGrid(cboOutWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly);
			DataControlHelper.SetDataGrid(cboInWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly);

			DataControlHelper.SetDataGrid(cboShippingCompany, ModuleID.ShippingCompanyHelper, ComboboxEditStyle.SelectOnly);
		}

		protected override void RefreshGrid(DataEventArgs e)
		{
			if (!e.Changed)
			{
				return;
			}

			InitGridView(dgvOut, this.Name, true, true);

			if (CurrentEditState != EditStatus.New)
				return;

			dgvOut.OptionsBehavior.Editable = true;
			LoadCombobox();
		}


		/// <summary>
		/// 加入出库明细行
		/// </summary>
		/// <param name="e"></param>
		private void AddOutRow(OrderDataEventArgs e)
		{
			if (!e.Changed)
			{
				return;
			}

			List<VFullOrderList> Details = e.FullOrderList;
			if (Details == null)
			{
				return;
			}
			if (Details.Count == 0)
			{
				return;
			}

			VRepairState RepairStateItem = GetRepairState((int)RepairState.SendCust_ExChanged);
			if (RepairStateItem == null)
			{
				ShowMessage(GetString(23942) + RepairState.SendCust_ExChanged.ToString() + GetString(23964));
				return;
			}

			List<String> ExistedItems = new List<string>();
			foreach (var item in Details)
			{
				if (OutDetailItems.Count >= ProductItem.OrderMaxProductCount)
				{
					ShowMessage(GetString(23994) + ProductItem.OrderMaxProductCount + GetString(24014));
					return;
				}

				var TempQuery = OutDetailItems.Where(u => u.ProductCode == item.ProductCode);
				if (TempQuery.Count() > 0)
				{
					ExistedItems.Add(item.ProductCode);
					continue;
				}

				VSupplierReturnOrderDetails NEW = new VSupplierReturnOrderDetails();
				NEW.ProductCode = item.ProductCode;
				NEW.ProductName = item.ProductName;
				NEW.ProductId = item.ProductId;
				NEW.ReturnType = (int)OrderReturnType.Exchanged;

				if (RepairStateItem != null)
				{
					NEW.NextStateId = RepairStateItem.StateId;
					NEW.IsActived = RepairStateItem.IsActived;
					DateTime fun = DateTime.Now;
					NEW.PlanCompleteDt = fun.AddHours(RepairStateItem.LimitTime);
				}
				else
				{
					NEW.IsActived = false;
					NEW.PlanCompleteDt = default(DateTime?);
					NEW.NextStateId = (int)RepairState.Init;
				}

				NEW.ProductQty = 1;
				NEW.Price = item.Price;
				NEW.Cost = item.Cost;
				NEW.ProductType = item.ProductType;
				NEW.ProductDetailId = item.ProductDetailId;
				NEW.MrpId = item.MrpId;
				NEW.StateId = item.StateId;
				NEW.ImeiCode = item.ImeiCode;
				NEW.SerialCode = item.SerialCode;
				NEW.Remark = string.Empty;
				NEW.CRK = (int)CRK.Out;
				NEW.DetailTargetId = item.DetailTargetId;
				NEW.OrderStateId = (int)RepairState.SendCust_ExChanged;
				NEW.GoodType = (int)GoodType.Bad;

				OutDetailItems.Add(NEW);
			}
			gcOut.DataSource = OutDetailItems;
			gcOut.RefreshDataSource();

			if (ExistedItems.Count > 0)
			{
				string Msg = ZalbeRio.Common.Utils.ConvertListToString(ExistedItems, true);
				BaseFrm.MsgBox(GetString(24022) + Msg, MsgType.Msg, null);
			}
		}
	}
}
