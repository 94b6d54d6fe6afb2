/*
 * Fills the supplier contact fields from the chosen supplier, loads the return order's report, and
 * sets up the detail grid's dropdown editors. The next-repair-state editor is built per row when a
 * cell is edited, from the child states of the repair state that matches that row's return type.
 * Changing a row's return type resets its next state, so the dropdown and the stored value stay
 * consistent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.BLL;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldeRel
{
    public partial class SupplierReturnOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Reads the supplier id kept in the combo's Tag, not its text, and shows that supplier's
        /// contact details.
        /// </summary>
        private void LoadSupplierData()
        {
            // Skips work while the form is still loading, so setting controls during load does not
            // wipe the detail lines.
            if (!IsLoadDataCompleted())
            {
                return;
            }
            int supplierId = Convert.ToString(cboSupplier.Tag).ToInt(0);
            if (supplierId > 0)
            {
                VSupplier orderSupps = (VSupplier)SupplierManager.Get(supplierId);
                if (orderSupps != null)
                {
                    cboSupplier.Text = orderSupps.SupplierName;
                    txtSupplierUser.Text = orderSupps.ContactUser;
                    // A mobile number is preferred; the landline is shown only when the mobile is
                    // null or empty.
                    if (!string.IsNullOrEmpty(orderSupps.Mobile))
                    {
                        txtSupplierTel.Text = orderSupps.Mobile;
                    }
                    else
                    {
                        txtSupplierTel.Text = orderSupps.Tel;
                    }
                    txtSupplierAddress.Text = orderSupps.Address;
                }
                else
                {
                    // An id that finds no supplier leaves the fields blank, but the detail lines
                    // are still cleared below.
                    ClearSupplierInfo();
                }
                // Changing to any positive supplier id empties the detail lines and rebinds the
                // grid, so no lines from the previous supplier remain.
                this.DetailItems.Clear();
                this.gcMain.DataSource = this.DetailItems;
                this.gcMain.RefreshDataSource();
            }
            else
            {
                // A missing Tag becomes an empty string through Convert.ToString, which leads here
                // along with any non-positive id.
                ClearSupplierInfo();
            }
        }

        private void ClearSupplierInfo()
        {
            txtSupplierUser.Text = "";
            txtSupplierTel.Text = "";
            txtSupplierAddress.Text = "";
        }

        protected override void LoadRptData()
        {
            ReportHelper.LoadReportFile(Report, CurrentModuleId);
        }
        protected override void ReportFetchRecord()
        {
            // The master data for the report is the order list fetched by this form's primary key,
            // turned into a DataTable.
            DataTable masterDt = SuppReturnOrderManager.GetOrderList(PrimaryKeyValue).ToDataTable();
            Report.SetMasterDataSource(masterDt);
        }

        #region 设置界面相关信息

        /// <summary>
        /// 根据从数据获取的信息，进行组织设置界面相关信息，以便用户进行查看和处理
        /// </summary>
        private void LoadCombobox()
        {
            LoadDataHelper.LoadGoodTypeGridData_GoodFirst(dgv, OrderDetailConstants.GoodType, OrderDetailConstants.FullCurSeatFlag, OrderDetailConstants.ProductPKFieldAlias);
            LoadDataHelper.LoadReturnType(dgv, ReturnOrderDetailConstants.RetType, OrderDetailConstants.FullCurSeatFlag, OrderDetailConstants.ProductPKFieldAlias, cbo_SelectedValueChanged);
            LoadDataHelper.LoadServiceLevel(dgv, OrderDetailConstants.ServiceLevel, OrderDetailConstants.FullCurSeatFlag, OrderDetailConstants.ProductPKFieldAlias);
            // The form-wide next-state column offers only these two states; per-row choices are
            // narrowed later in the custom edit handler.
            List<RepairState> states = new List<RepairState>() { RepairState.SupplierReturn, RepairState.SupplierReturn_Return };
            LoadDataHelper.LoadNextState(dgv, states, LogisticOutOrderDetailConstants.NextRepairState, OrderDetailConstants.FullCurSeatFlag, OrderDetailConstants.ProductPKFieldAlias);

            // The RetTime column's caption is passed to the date-time setup, with an empty string
            // when the caption is null.
            string dateTime = (string)dgv.Columns[ReturnOrderDetailConstants.RetTime].Caption ?? "";
            GridViewHelper.SetDateTime(dgv, ReturnOrderDetailConstants.RetTime, dateTime);
        }

        /// <summary>
        /// 动态设置每一维产品的下一状态列，数据来源于该行返修类型对应的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            // Only the focused column decides whether the next-state editor is rebuilt.
            if (dgv.FocusedColumn == null)
            {
                return;
            }
            if (dgv.FocusedColumn.FieldName == LogisticOutOrderDetailConstants.NextRepairState)
            {
                int returnType = Convert.ToString(dgv.GetRowCellValue(e.RowHandle, ReturnOrderDetailConstants.RetType)).ToInt(0);
                // For example, a row with return type Return maps to SupplierReturn_Return, and
                // that state's child states become the options, projected to NextStateId and Name.
                var nextStates = ((IEnumerable<MyListItem>)RepairStateManager.GetChildrenStreamListItem(Convert.ToInt32(ReturnTypeToRepairState(returnType)), true))
                    .Select(x => new { NextStateId = x.Value, Name = x.Name }).ToList();
                GridViewHelper.LoadData(e, nextStates,
                    LogisticOutOrderDetailConstants.NextRepairState, OrderDetailConstants.FullCurSeatFlag, OrderDetailConstants.ProductPKFieldAlias);
            }
        }

        /// <summary>
        /// 维修类型修改时改变 下一个维修状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changing the return type can change which next states are valid.
            if (dgv.FocusedColumn.FieldName == ReturnOrderDetailConstants.RetType)
            {
                // Setting -1 clears the earlier choice, which came from the old return type's
                // list.
                dgv.SetFocusedRowCellValue(dgv.Columns[LogisticOutOrderDetailConstants.NextRepairState], -1);
            }
        }

        /// <summary>
        /// 返修类型 转换 成当前维修状态
        /// </summary>
        /// <param name="returnType"></param>
        /// <returns></returns>
        private RepairState ReturnTypeToRepairState(int returnType)
        {
            // Enum.Parse accepts any numeric string, so an undefined number still parses and falls
            // to the default branch.
            OrderReturnType myReturnType = (OrderReturnType)Enum.Parse(typeof(OrderReturnType), returnType + "");
            RepairState state = RepairState.Init;
            switch (myReturnType)
            {
                case OrderReturnType.Default:
                    state = RepairState.SupplierReturn;
                    break;
                case OrderReturnType.Return:
                case OrderReturnType.Exchanged:
                    state = RepairState.SupplierReturn_Return;
                    break;
                // Any other return type keeps RepairState.Init.
                default:
                    break;
            }
            return state;
        }

        #endregion

        /// <summary>
        /// Frees the designer components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
