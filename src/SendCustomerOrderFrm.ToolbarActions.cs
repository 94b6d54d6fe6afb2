/*
 * Handles the toolbar and button actions of the customer order form: unchecking and checking the
 * order, four print commands, adding and deleting detail rows, copying cell values and switching
 * the edit state. Checking and unchecking follow the same path. Each checks permission, calls
 * SendCustOrderManager and, on success, writes a log entry, reloads OrderItem and DetailItems
 * through LoadOrderItem, switches to view state and raises DataChanged. Detail rows are kept in
 * DetailItems, which is bound to gcMain. Adding goes through Edit, which opens
 * OrderSelectHelperFrm and receives the chosen rows in AddRow; deleting removes rows by
 * SerialNumber and rebinds the grid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZalbeRio.Data;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using grproLib;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;

namespace RaldeRel
{
    public partial class SendCustomerOrderFrm : BaseOrderFrm
    {
        #region protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 出库单审核 Item的事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ItemClickEventArgs</param>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A key of zero or less means no saved order is loaded, so the method returns silently
            // before the confirmation prompt is shown.
            if (PrimaryKeyValue <= 0)
            {
                return;
            }
            if (!BaseFrm.MsgBox("是否确认要执行反审核操作?",
                MsgType.Ask))
            {
                return;
            }
            using (WaitDialog wait = new WaitDialog(DialogType.NoCheck))
            {
                // The permission check runs inside the using block, so an early return still
                // disposes the wait dialog.
                if (!IsAuthorityAndList(CurrentModuleId, ActionType.CheckNo, true))
                {
                    return;
                }
                try
                {
                    // A Code of 1 means success; any other code shows the returned message and
                    // leaves the form and grid unchanged.
                    ReturnInfo ri = SendCustOrderManager.CheckNo(PrimaryKeyValue);
                    if (ri.Code != 1)
                    {
                        BaseFrm.MsgBox(ri.Message.ToString(), MsgType.Msg);
                        return;
                    }
                    if (ri.Code == 1)
                    {
                        LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckNo,
                            "反审客户取回单:" + txtOrderCode.Text);
                    }
                    // The reload must come before SetEditState, because SetEditState reads
                    // OrderItem.CheckState to decide the toolbar state.
                    LoadOrderItem();
                    SetEditState(EditStatus.View);
                    OnChanged(new DataEventArgs(true));
                }
                catch (System.Data.Entity.Validation.DbEntityValidationException vEx)
                {
                    // Entity validation errors are caught before the general Exception; C# needs
                    // the more specific catch to come first, and each case only shows a message
                    // box.
                    BaseFrm.MsgBox(vEx);
                    return;
                }
                catch (Exception eX)
                {
                    BaseFrm.MsgBox(eX);
                    return;
                }
            }
        }
        #endregion
        #region protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print, true))
            {
                return;
            }
            // Differs from Print_ItemClick only in passing true as the third argument to Print.
            // Both pass the grid row count.
            Print(CurrentModuleId, LoadRptData, true, dgv.RowCount);
        }
        #endregion
        #region protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print, true))
            {
                return;
            }
            Print(CurrentModuleId, LoadRptData, false, dgv.RowCount);
        }
        #endregion

        #region protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintProductGuid, true))
            {
                return;
            }
            // Permission is checked against the current module, but printing uses the ProductGuid
            // module ID with its own report and data loader.
            Print(ModuleID.ProductGuid, ReportProductGuid,
                LoadReportProductGuidData, true, dgv.RowCount);
        }
        #endregion
        #region protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintAllProductGuid, true))
            {
                return;
            }
            Print(ModuleID.ProductGuid, ReportAllProductGuid,
                LoadReportAllProductGuidData, true, dgv.RowCount);
        }
        #endregion
        #region private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 添加方单价格菜单事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both this menu item and btnNewProduct call Edit(0); Edit does not read its argument
            // and always opens the product selector.
            Edit(0);
        }
        #endregion
        #region private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 删除方单价格菜单事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Rows are matched by SerialNumber, so every detail item whose SerialNumber is among
            // the selected values is removed, including duplicates.
            List<string> ids = GridViewHelper.GetStringSelectRowsList(dgv,"SerialNumber");

            // ToList materialises the matches first, because removing from DetailItems while the
            // Where query is still enumerating it would throw.
            foreach (VSendCustomerOrderDetails item in DetailItems.Where(d=>ids.Contains(d.SerialNumber)).ToList())
            {
                DetailItems.Remove(item);
            }
            // Reassigning the data source and refreshing makes the grid show the shortened list.
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }
        #endregion
        #region private void btnNewProduct_Click(object sender, EventArgs e)
        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            Edit(0);
        }
        #endregion
        #region protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, this.Name);
        }
        #endregion

        #region protected override void CopyToAll_ItemClick(object sender, ItemClickEventArgs e)
        protected override void CopyToAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies the focused cell's value into the same column of every visible row, from row
            // 0 through RowCount - 1.
            string fieldName = (string)dgv.FocusedColumn.FieldName;
            string val;
            for (int i = 0; i <= dgv.RowCount - 1; i++)
            {
                // The Modify permission only guards the CtnNoStart column. Without that right,
                // copying CtnNoStart returns on the first pass before any row is written, while
                // every other column is copied regardless.
                if (!IsAuthority(CurrentModuleId, ActionType.Modify, true) && fieldName == "CtnNoStart")
                {
                    return;
                }
                else
                {
                    // The value is re-read from the focused row on each pass. When the loop
                    // reaches the focused row it writes the same value back, so later rows still
                    // get it. A null cell becomes an empty string.
                    val = Convert.ToString(dgv.GetRowCellValue(dgv.FocusedRowHandle, fieldName)) ?? "";
                }
                dgv.SetRowCellValue(i, fieldName, val);
            }
        } 
        #endregion

        #region protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Puts the focused cell's raw value on the clipboard, with no formatting and no
            // permission check.
            Clipboard.SetDataObject(dgv.FocusedValue);
        } 
        #endregion

        private void cboWarehouse_TextChanged(object sender, EventArgs e)
        {
            // Edit passes the warehouse to the selector, so rows chosen under the previous
            // warehouse are cleared, but only while IsLoadDefaultData is true.
            if (IsLoadDefaultData)
            {
                DetailItems.Clear();
                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
        }

        #region private void LoadOrderItem()
        private void LoadOrderItem()
        {
            if (PrimaryKeyValue > 0)
            {
                // GetOrder fills the OrderItem and DetailItems fields through out parameters; with
                // no positive key both keep their current values.
                SendCustOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
            }
        } 
        #endregion

        #region private void CheckYes(bool allowMsgbox = true)
        private void CheckYes(bool allowMsgbox = true)
        {
            // Unlike CheckNo, the permission check comes before the key check and needs no
            // confirmation prompt of its own; IsAskCheck supplies that.
            if (IsAuthorityAndList(CurrentModuleId, ActionType.CheckYes, true) == false)
            {
                return;
            }
            if (PrimaryKeyValue <= 0)
            {
                return;
            }
            using (WaitDialog wait = new WaitDialog(DialogType.AutoCheck))
            {
                try
                {
                    // If IsAskCheck returns false, nothing is sent to the server.
                    if (!IsAskCheck())
                    {
                        return;
                    }
                    ReturnInfo ri = SendCustOrderManager.CheckYes(PrimaryKeyValue);
                    if (ri.Code != 1)
                    {
                        BaseFrm.MsgBox(ri.Message.ToString(), MsgType.Msg);
                        return;
                    }
                    if (ri.Code == 1)
                    {
                        // The log records the grid's row count at check time; for example, three
                        // rows give "(3个产品)" after the order code.
                        LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes,
                            string.Format("审核客户取回单:{0}({1}个产品)", txtOrderCode.Text,
                                dgv.RowCount));
                    }
                    LoadOrderItem();
                    SetEditState(EditStatus.View);
                    OnChanged(new DataEventArgs(true));
                }
                catch (System.Data.Entity.Validation.DbEntityValidationException vEx)
                {
                    BaseFrm.MsgBox(vEx);
                    return;
                }
                catch (Exception eX)
                {
                    BaseFrm.MsgBox(eX);
                    return;
                }
            }
        }
        #endregion

        #region protected override void Edit(int primaryKeyValue = 0)
        protected override void Edit(int primaryKeyValue = 0)
        {
            List<string> ItemCodeList;
            int? CustomerID;
            int? WarehouseID;
            // Both customer and warehouse must be set, because the selector is filtered by them.
            // The first empty one gets focus, and the method stops there.
            if (cboCustomer.IsNullOrEmpty())
            {
                BaseFrm.MsgBox(lblCustomer.Text + "不能为空"
                    , MsgType.Msg);
                cboCustomer.Focus();
                return;
            }
            if (cboOutWarehouse.IsNullOrEmpty())
            {
                BaseFrm.MsgBox(lblWarehouse.Text + "不能为空"
                    , MsgType.Msg);
                cboOutWarehouse.Focus();
                return;
            }
            // The tags are converted to nullable ints; the customer ID is passed as a plain value,
            // and the warehouse stays nullable.
            CustomerID = cboCustomer.Tag.ToNullInt();
            WarehouseID = cboOutWarehouse.Tag.ToNullInt();

            // The item codes already in the grid are passed to the selector together with the
            // customer and warehouse.
            ItemCodeList = GridViewHelper.GetStringList(dgv, "ItemCode");

            OrderSelectHelperFrm frm = new OrderSelectHelperFrm(ModuleID.SendCustomerOrderHelper,
               CustomerID.Value,
               ObjectType.Customer,
               WarehouseID,
               ItemCodeList);
            // Rows picked in the selector come back through AddRow via the DataChanged event.
            // ShowDialog blocks until the selector closes.
            frm.DataChanged += new OrderDetailsEditEventHandler(AddRow);
            frm.ShowDialog(this);
        }

        #endregion

        #region private void OnChanged(DataEventArgs e)
        private void OnChanged(DataEventArgs e)
        {
            // The null check skips raising the event when nothing has subscribed.
            if (DataChanged != null)
                DataChanged(e);
        } 
        #endregion

        #region protected override void SetEditState(EditStatus state)
        protected override void SetEditState(EditStatus state)
        {
            // isChecked stays null when no order is loaded; SetOrderToolBarState receives it
            // together with the new state.
            bool? isChecked = null;
            if (OrderItem != null)
                isChecked = OrderItem.CheckState;
            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, isChecked);
            switch (state)
            {
                case EditStatus.View:
                    gpTitle.Enabled = true;
                    dgv.OptionsBehavior.Editable = false;
                    btnNewProduct.Visible = false;
                    txtBarCode.Focus();
                    lblBarCodeTip.Visible = false;
                    txtBarCode.Visible = false;
                    break;
                case EditStatus.New:
                    // New state calls Add() first, then locks the header group and makes the grid,
                    // product button and barcode input available.
                    Add();
                    gpTitle.Enabled = false;
                    dgv.OptionsBehavior.Editable = true;
                    btnNewProduct.Visible = true;
                    lblBarCodeTip.Visible = true;
                    txtBarCode.Visible = true;
                    break;
                default:
                    break;
            }
            // Focus always ends on the order code box. In view state, txtBarCode receives focus
            // and is then hidden, so that earlier focus call has no lasting effect.
            txtOrderCode.Focus();
        }
        #endregion
    }
}
