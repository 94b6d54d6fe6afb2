/*
 * Saves a new send-to-customer order and feeds its printed reports. UpdateData checks the header
 * controls, commits the pending grid edit, builds the header entity, checks every detail row with
 * IsVaildDetails, copies the rows with GetDetails and passes both to
 * SendCustOrderManager.AddOrder. On success it reloads the order and switches the form to view
 * mode. A customer change fills the contact fields and empties the detail grid. The report methods
 * pair a template load with a fetch that fills it from the order or from grid rows, and the grid
 * editor setup limits each row's next-state choices by its return type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using Extensions = ZalbeRio.Common.Extensions;
using ZalbeRio.DevControlEx;
using System.Collections;

using DevExpress.XtraGrid.Views.Grid;
using grproLib;

namespace RaldeRel
{
    /// <summary>
    /// 发货单
    /// </summary>
    public partial class SendCustomerOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <returns></returns>
        private bool UpdateData()
        {
            // The checks run in order, and the first empty header field stops the save before any
            // grid row is looked at.
            if (cboCustomer.IsNullOrEmpty(lblCustomer)) return false;
            if (txtOrderDt.IsNullOrEmpty(lblOrderDt)) return false;
            if (cboOutWarehouse.IsNullOrEmpty(lblWarehouse)) return false;

            // The grid's row count and the DetailItems list must both be non-empty, so an order
            // with no detail lines is never sent.
            if (dgv.RowCount <= 0 || DetailItems == null || DetailItems.Count == 0)
            {
                BaseFrm.MsgBox("没有发货明细，不能保存");
                return false;
            }

            // Commits the value still open in the active cell editor, so GetDetails and
            // IsVaildDetails see the last thing typed rather than the old cell value.
            dgv.PostEditor();

            var newItem = new TSendCustomerOrder();
            newItem.OrderCode = txtOrderCode.Text;
            newItem.CheckUser = string.Empty;
            // Selected ids are kept in each control's Tag, with 0 passed as the fallback when no
            // id is set.
            newItem.OutWarehouseId = cboOutWarehouse.Tag.ToInt(0);
            newItem.OutWarehouseName = cboOutWarehouse.Text;
            newItem.OrderId = txtOrderCode.Tag.ToInt(0);
            newItem.CustomerId = cboCustomer.Tag.ToInt(0);
            newItem.CustomerName = cboCustomer.Text;
            newItem.CustomerUser = txtCustomerUser.Text;
            newItem.CustomerMobile = txtCustomerTel.Text;
            newItem.CustomerWebType = cboCustomerWebType.Text;
            newItem.CustomerWebId = txtCustomerWebId.Text;
            newItem.CustomerAddress = txtCustomerAddress.Text;
            newItem.OrderUser = cboOrderUser.Text;
            newItem.OrderDt = txtOrderDt.DateTime;
            newItem.Remark = txtRemark.Text;
            // The shipping company uses a nullable id, so an order can be saved without one.
            newItem.ShippingCompanyId = cboShippingCompany.Tag.ToNullInt();
            newItem.ShippingOrderCode = txtShippingOrderCode.Text.Trim();

            // Row validation runs after the header is built but before anything is sent, so a bad
            // row sends nothing.
            if (!IsVaildDetails()) return false;

            var details = GetDetails();
            ReturnInfo rtn = SendCustOrderManager.AddOrder(newItem, details);
            // Only code 1 counts as success; any other code shows the returned message and leaves
            // the form in its current edit state.
            if (rtn.Code != 1)
            {
                BaseFrm.MsgBox(rtn.Message);
                return false;
            }

            // Puts newItem.OrderId back into the Tag that the header read its OrderId from, so
            // LoadOrderItem reloads this order.
            txtOrderCode.Tag = newItem.OrderId;
            LoadOrderItem();
            SetEditState(EditStatus.View);
            BaseFrm.MsgBox("保存成功，单号：" + newItem.OrderCode);
            OnChanged(new DataEventArgs(true, (WBaseEntity)null));
            return true;
        }

        /// <summary>
        /// 验证明细
        /// </summary>
        /// <returns></returns>
        private bool IsVaildDetails()
        {
            // Rows are checked in grid order, and the first failing cell is reported and ends the
            // check.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (dgv.GetDecimalValue(i, GridViewColumnNames.colQuantity) <= 0)
                {
                    dgv.MsgBox(i, GridViewColumnNames.colQuantity);
                    return false;
                }
                // The next-state and retrieval-mode cells are read as numbers and must be
                // positive, so an unselected value of 0 fails.
                if (dgv.GetDecimalValue(i, GridViewColumnNames.colNextStateName) <= 0)
                {
                    dgv.MsgBox(i, GridViewColumnNames.colNextStateName);
                    return false;
                }
                if (dgv.GetDecimalValue(i, GridViewColumnNames.colRetrievalMode) <= 0)
                {
                    dgv.MsgBox(i, GridViewColumnNames.colRetrievalMode);
                    return false;
                }

                DateTime? saleDt = dgv.GetDateValue(i, GridViewColumnNames.colSaleDt);
                if (!saleDt.HasValue)
                {
                    dgv.MsgBox(i, GridViewColumnNames.colSaleDt, "必须输入销售日期");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取明细
        /// </summary>
        /// <returns></returns>
        private List<VSendCustomerOrderDetails> GetDetails()
        {
            // Each grid row is copied into a new object, so the objects sent to AddOrder are
            // separate from the rows bound to the grid.
            var items = gcMain.DataSource as List<VSendCustomerOrderDetails>;
            var lst = new List<VSendCustomerOrderDetails>();
            foreach (var item in items)
            {
                var newItem = new VSendCustomerOrderDetails();
                newItem.SaleDt = item.SaleDt;
                newItem.ProductGuid = item.ProductGuid;
                newItem.SerialNumber = item.SerialNumber;
                newItem.ProductId = item.ProductId;
                newItem.ProductName = item.ProductName.ObjToString("");
                newItem.Quantity = item.Quantity;
                newItem.Price = item.Price;
                newItem.BuyDt = item.BuyDt;
                newItem.SaleDt = item.SaleDt;
                newItem.InvoiceNo = item.InvoiceNo.ObjToString("");
                newItem.BarCode = item.BarCode.ObjToString("");
                newItem.ReturnType = item.ReturnType;
                newItem.RetrievalMode = item.RetrievalMode;
                newItem.RetrieveDt = item.RetrieveDt;
                newItem.FeedbackContent = item.FeedbackContent.ObjToString("");
                newItem.DetailsRemark = item.DetailsRemark.ObjToString("");
                newItem.GoodType = item.GoodType;
                // Every row sent from this form starts unchecked.
                newItem.CheckState = false;
                newItem.NextStateId = item.NextStateId;
                newItem.NextStateName = item.NextStateName;

                // StateId is derived from the row's return type, while StateName is copied from
                // the row as it stands.
                newItem.StateId = ReturnTypeToRepairState(item.ReturnType).GetValue();
                newItem.StateName = item.StateName;

                // IsRemind is true exactly when a planned completion date is set.
                newItem.IsRemind = item.PlanCompleteDt.HasValue && true;
                newItem.PlanCompleteDt = item.PlanCompleteDt;
                // A null warranty flag is sent as false.
                newItem.HasWarrantyCard = item.HasWarrantyCard ?? false;
                newItem.RepairUserId = item.RepairUserId;
                newItem.RepairUserName = item.RepairUserName;
                // ReturnType is turned into its string form and parsed back into OrderReturnType,
                // so the stored value must match a member name or a number that Enum.Parse
                // accepts.
                var returnType = (OrderReturnType)Enum.Parse(typeof(OrderReturnType), ((object)newItem.ReturnType).ObjToString(""));

                // Default rows are marked as outgoing, and Exchanged or Return rows as incoming;
                // any other return type leaves CRK as it was after construction.
                if (returnType == OrderReturnType.Default)
                {
                    newItem.CRK = CRK.Out.GetValue();
                }
                else if (returnType == OrderReturnType.Exchanged || returnType == OrderReturnType.Return)
                {
                    newItem.CRK = CRK.In.GetValue();
                }
                lst.Add(newItem);
            }
            return lst;
        }

        /// <summary>
        /// 客户名称改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCustomer_TextChanged(object sender, EventArgs e)
        {
            LoadCustomerData();
        }

        /// <summary>
        /// 载入客户信息
        /// </summary>
        private void LoadCustomerData()
        {
            // Does nothing while IsLoadDefaultData is false, so setting the customer during a load
            // does not wipe the fields or rows.
            if (!IsLoadDefaultData)
            {
                return;
            }

            int id = cboCustomer.Tag.ToInt(0);

            // With no selected id, the contact fields are cleared and the detail rows are kept.
            if (id <= 0)
            {
                ClearCustomerInfo();
                return;
            }
            VCustomer item = CustomerManager.Get(id);
            if (item == null)
            {
                ClearCustomerInfo();
            }
            else
            {
                cboCustomer.Text = item.CustomerName;
                txtCustomerUser.Text = item.ContactUser;
                // The mobile number is preferred, and the landline is used only when no mobile
                // number is set.
                if (item.Mobile.HasValue())
                    txtCustomerTel.Text = item.Mobile;
                else
                    txtCustomerTel.Text = item.Tel;
                cboCustomerWebType.Text = item.WebType;
                txtCustomerWebId.Text = item.WebId;
                txtCustomerAddress.Text = item.Address;
            }

            // Once an id is selected, the detail rows are emptied even when no customer is found,
            // so changing the customer discards rows already entered.
            DetailItems.Clear();
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();

            gcMain.Show();
        }

        /// <summary>
        /// 清空客户的信息
        /// </summary>
        private void ClearCustomerInfo()
        {
            cboCustomerWebType.Text = "";
            txtCustomerWebId.Text = "";
            txtCustomerAddress.Text = "";
            txtCustomerTel.Text = "";
            txtCustomerUser.Text = "";
        }
        #region - Printer -
        /// <summary>
        /// 打印
        /// </summary>
        protected override void LoadRptData()
        {
            // Loads the template registered for the form's current module.
            ReportHelper.LoadReportFile(Report, CurrentModuleId);
        }

        protected override void ReportFetchRecord()
        {
            // Fetches all rows of the loaded order by its OrderId and turns them into a DataTable
            // for the report.
            var lst = SendCustOrderManager.GetOrderList(OrderItem.OrderId);
            var dt = Extensions.ToDataTable(lst);
            Utility.FillRecordToReport(Report, dt);
        }

        /// <summary>
        /// 快递单获取当前记录器
        /// </summary>
        private void ReportFetchCurrentRecordGuid()
        {
            // Passes false where ReportFetchAllRecordGuid passes true; that is the only difference
            // between the two fetches, and both use the ProductGuid template.
            var dt = dgv.GetDataTableSelectRowsList(GridViewColumnNames.colSerialNumber, false);
            Utility.FillRecordToReport(ReportProductGuid, dt);
        }

        private void LoadReportProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);
        }

        /// <summary>
        /// 快递单获取所有记录器
        /// </summary>
        private void ReportFetchAllRecordGuid()
        {
            var dt = dgv.GetDataTableSelectRowsList(GridViewColumnNames.colSerialNumber, true);
            Utility.FillRecordToReport(ReportAllProductGuid, dt);
        }

        private void LoadReportAllProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportAllProductGuid, ModuleID.ProductGuid);
        }

        /// <summary>
        /// 顺丰单获取记录器
        /// </summary>
        private void ReportFetchExpressOrder()
        {
            VSendCustomerOrderHeader vSendCustomerOrderHeader;
            vSendCustomerOrderHeader = SendCustOrderManager.GetOrderHeader(OrderItem.OrderId);
            // The single header is wrapped in a one-item list so that ToDataTable gives a one-row
            // table.
            List<VSendCustomerOrderHeader> vSendCustomerOrderHeaders = new List<VSendCustomerOrderHeader>() { vSendCustomerOrderHeader };
            var dt = Extensions.ToDataTable(vSendCustomerOrderHeaders);
            Utility.FillRecordToReport(ReportExpressOrder, dt);
        }

        private void LoadReportFetchExpressOrderData()
        {
            ReportHelper.LoadReportFile(ReportExpressOrder, ModuleID.ExpressOrder);
        }
        #endregion
        #region -Report -
        /// <summary>
        /// 载入下拉框下拉列表
        /// </summary>
        private void LoadCombobox()
        {
            string reportHint;
            LoadDataHelper.LoadServiceLevel(dgv, GridViewColumnNames.colServiceLevel);
            // The return-type editor gets cbo_SelectedValueChanged, so picking a return type calls
            // that handler.
            LoadDataHelper.LoadReturnType(dgv, GridViewColumnNames.colReturnType, selectValueChanged: cbo_SelectedValueChanged);
            LoadDataHelper.LoadRetrievalMode(dgv, GridViewColumnNames.colRetrievalMode);
            LoadDataHelper.LoadReceiveMode(dgv, GridViewColumnNames.colReceiveMode);
            LoadDataHelper.LoadWarranty(dgv, GridViewColumnNames.colHasWarrantyCard);
            // This next-state list is built from RepairState.SendCust; while that column is being
            // edited, dgv_CustomRowCellEditForEditing loads a list for the row.
            LoadDataHelper.LoadNextState(dgv, RepairState.SendCust, GridViewColumnNames.colNextStateName);
            LoadDataHelper.LoadRepairUser(dgv, GridViewColumnNames.colRepairUserName);
            // The column name is reused as the hint text for the date editor.
            reportHint = GridViewColumnNames.colRetrieveDt;
            GridViewHelper.SetDateTime(dgv, GridViewColumnNames.colRetrieveDt, reportHint);
        }
        /// <summary>
        ///  检测字段焦点变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            // Acts only when the focused column is the next-state column; for every other column
            // the default editor is kept.
            if (dgv.FocusedColumn != null)
            {
                if (dgv.FocusedColumn.FieldName == GridViewColumnNames.colNextStateName)
                {
                    // The row's return type is mapped to a repair state, and that state's child
                    // states are loaded as NextStateId and Name pairs. So, for example, an
                    // Exchanged row and a Default row offer different next states.
                    var returnType = dgv.GetIntValue(e.RowHandle, GridViewColumnNames.colReturnType);
                    var stateName = RepairStateManager.GetChildrenStreamListItem(ReturnTypeToRepairState(returnType).GetValue(), true).Select((srateName) => new { NextStateId = srateName.Value, Name = srateName.Name }).ToList();
                    e.LoadData(stateName, GridViewColumnNames.colNextStateName);
                    return;
                }
            }
        }

        #endregion
    }
}
