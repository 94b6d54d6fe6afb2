/*
 * Sets up and fills a supplier exchange and return order form: it switches between view and new
 * modes, resets or loads the header fields, configures the outgoing grid and lookup pickers, and
 * turns selected products into outgoing detail rows. SetEditState records the mode and updates the
 * toolbar; for a new order it calls Add, which clears both detail lists and rebinds their grids.
 * LoadData copies OrderItem into the header only when not creating a new order. AddOutRow looks up
 * the next repair state once per batch, then appends one row per product, skipping duplicates and
 * stopping at the row limit.
 */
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
			// CheckState stays null when no order is loaded, and the toolbar receives that null.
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
					SetControlReadonly(gpTitle, true);
					dgvOut.OptionsBehavior.Editable = false;
					dgvIn.OptionsBehavior.Editable = false;
					btnNewProductIn.Enabled = false;
					btnNewProductOut.Enabled = false;
					TextEditHelper.SetReadonlyOn(txtOrderCode);
					break;
				case EditStatus.New:
					// Add runs before the controls are unlocked; it resets the header fields and
					// empties both detail lists.
					Add();
					SetControlReadonly(gpTitle, false);
					dgvOut.OptionsBehavior.Editable = true;
					dgvIn.OptionsBehavior.Editable = true;
					btnNewProductIn.Enabled = true;
					btnNewProductOut.Enabled = true;
					TextEditHelper.SetReadonlyOn(txtOrderCode);
					break;
				// Other states only keep the order code read-only and leave the grids and buttons
				// as they were.
				default:
					TextEditHelper.SetReadonlyOn(txtOrderCode);
					break;
			}
		}

		/// <summary>
		/// 新增
		/// </summary>
		private void Add()
		{
			VUser User = UserManager.CurrentUser;
			// A null Tag means the order has no saved id yet, whereas LoadData stores
			// OrderItem.OrderId here.
			txtOrderCode.Tag = null;
			txtOrderCode.Text = SuppReturnOrderManager.GetNewOrderCode(-1);
			txtOrderDt.Text = DateTime.Now.ToString(GetString(4674));
			cboOrderUser.Tag = User.UserId;

			cboSupplier.Tag = null;
			cboOrderUser.Text = User.UserName;
			cboSupplier.Text = "";
			cboShippingCompany.Tag = null;
			cboShippingCompany.Text = "";
			txtShippingOrderCode.Text = "";
			txtCreatedUser.Text = UserManager.CurrentUser.UserName;
			txtRemark.Text = "";

			// Both warehouses default to the current user's warehouse.
			ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboOutWarehouse, UserManager.CurrentWarehouse.WarehouseName, UserManager.CurrentWarehouse.WarehouseId);
			ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboInWarehouse, UserManager.CurrentWarehouse.WarehouseName, UserManager.CurrentWarehouse.WarehouseId);
			// The lists are cleared in place and rebound, so both grids show empty.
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
				// In New mode nothing is loaded here, because Add has already filled the fields.
				if (CurrentEditState != EditStatus.New)
				{
					if (OrderItem == null)
					{
						BaseFrm.MsgBox(GetString(23912));
						// The finally block still signals completion on this early return.
						return;
					}
					txtOrderCode.Tag = OrderItem.OrderId;
					txtOrderCode.Text = OrderItem.OrderCode;
					txtShippingOrderCode.Text = OrderItem.ShippingOrderCode;
					txtOrderDt.Text = OrderItem.OrderDt.ToString(GetString(4674));
					cboOrderUser.Text = OrderItem.OrderUser;
					ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboSupplier, OrderItem.SupplierName, OrderItem.SupplierId);

					txtCreatedUser.Text = OrderItem.CreatedUser;
					txtRemark.Text = OrderItem.Remark;

					ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboOutWarehouse, OrderItem.OutWarehouseName, OrderItem.OutWarehouseId);
					ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboInWarehouse, OrderItem.InWarehouseName, OrderItem.InWarehouseId);
					ZalbeRio.DevControlEx.ButtonEditHelper.SetTextValue(cboShippingCompany, OrderItem.ShippingCompanyName, OrderItem.ShippingCompanyId);
					// The grids are rebound to the existing detail lists, which are not refilled
					// here.
					gcOut.DataSource = OutDetailItems;
					gcOut.RefreshDataSource();
					gcIn.DataSource = InDetailItems;
					gcIn.RefreshDataSource();
				}
			}
			finally
			{
				// Runs on every exit, including early returns and exceptions.
				SetLoadDataCompleted();
			}
		}

		protected override void LoadDefaultData()
		{
			DateEditHelper.SetToday(txtOrderDt);
			txtOrderCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			TextEditHelper.SetReadonlyOn(txtOrderCode);
			TextEditHelper.SetReadonlyOn(txtCreatedUser);
			dgvOut.RowHeight = 30;
			DateEditHelper.SetFormatDate(txtOrderDt, GetString(4674));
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
			// Unchanged events are ignored.
			if (!e.Changed)
			{
				return;
			}

			InitGridView(dgvOut, this.Name, true, true);

			// Only New mode makes dgvOut editable and loads the combos; other modes only
			// reinitialise the grid view.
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

			// The next repair state is looked up once for the whole batch. If it is missing, the
			// message is shown and no rows are added.
			VRepairState RepairStateItem = RepairStateManager.GetChildrenItem(RepairState.SupplierReturn_ExChanged.GetValue(), RepairState.SendCust_ExChanged.GetValue());
			if (RepairStateItem == null)
			{
				BaseFrm.MsgBox(GetString(23942) + RepairState.SendCust_ExChanged.ToString() + GetString(23964));
				return;
			}

			List<String> ExistedItems = new List<string>();
			foreach (var item in Details)
			{
				// The cap is checked before each product. Rows added before the cap is reached are
				// kept. For example, with a cap of 50 and 48 rows already present, selecting 5 new
				// products adds 2 and then shows the message.
				if (OutDetailItems.Count >= ProductItem.OrderMaxProductCount)
				{
					BaseFrm.MsgBox(GetString(23994) + ProductItem.OrderMaxProductCount + GetString(24014));
					break;
				}

				// Products already in the out list, matched by ProductGuid, are skipped and
				// collected so they can be reported together after the loop.
				var TempQuery = OutDetailItems.Where(u => u.ProductGuid == item.ProductGuid);
				if (TempQuery.Count() > 0)
				{
					ExistedItems.Add(item.ProductGuid);
					continue;
				}

				VSupplierReturnOrderDetails NEW = new VSupplierReturnOrderDetails();
				NEW.ProductGuid = item.ProductGuid;
				NEW.ProductName = item.ProductName;
				NEW.ProductId = item.ProductId;
				NEW.ReturnType = (int)OrderReturnType.Exchanged;

				if (RepairStateItem != null)
				{
					NEW.NextStateId = RepairStateItem.StateId;
					NEW.IsRemind = RepairStateItem.IsRemind;
					DateTime fun = DateTime.Now;
					// The planned completion time is now plus RemindHours; for example, 24 gives
					// the same time on the next day.
					NEW.PlanCompleteDt = fun.AddHours(RepairStateItem.RemindHours);
				}
				else
				{
					NEW.IsRemind = false;
					NEW.PlanCompleteDt = default(DateTime?);
					NEW.NextStateId = (int)RepairState.Init;
				}

				// Each product becomes a single row with a quantity of 1.
				NEW.Quantity = 1;
				NEW.Price = item.Price;
				NEW.BuyDt = item.BuyDt;
				NEW.CommodityType = item.CommodityType;
				NEW.SerialNumber = item.SerialNumber;
				NEW.SaleDt = item.SaleDt;
				// A null StateId is stored as 0.
				NEW.StateId = item.StateId ?? 0;
				NEW.BarCode = item.BarCode;
				NEW.InvoiceNo = item.InvoiceNo;
				NEW.DetailsRemark = string.Empty;
				// Each row is marked as an outgoing movement of bad goods.
				NEW.CRK = (int)CRK.Out;
				NEW.WarehouseId = item.WarehouseId;
				NEW.NextStateName = RepairStateItem == null ? string.Empty : RepairStateItem.StateName;
				NEW.GoodType = (int)GoodType.Bad;

				OutDetailItems.Add(NEW);
			}
			// The grid is rebound and refreshed once, after all rows have been added.
			gcOut.DataSource = OutDetailItems;
			gcOut.RefreshDataSource();

			if (ExistedItems.Count > 0)
			{
				// All skipped duplicates are joined into one message.
				string Msg = ZalbeRio.Common.Utils.ConvertListToString(ExistedItems, true);
				BaseFrm.MsgBox(GetString(24022) + Msg, MsgType.Msg, null);
			}
		}
	}
}
