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
            if (!cboCustomer.CheckNotNull(lblCustomer)) return false;
            if (!txtOrderDt.CheckNotNull(lblOrderDt)) return false;
            if (!cboOutWarehouse.CheckNotNull(lblWarehouse)) return false;

            if (dgv.RowCount <= 0 || DetailItems == null || DetailItems.Count == 0)
            {
                MsgHelper.ShowInfo("没有发货明细，不能保存");
                return false;
            }

            dgv.PostEditor();

            var newItem = new TSendCustomerOrder();
            newItem.OrderCode = txtOrderCode.GetStrValue();
            newItem.CheckUserId = -1;
            newItem.CheckUserName = string.Empty;
            newItem.WarehouseId = cboOutWarehouse.GetIntValue(0);
            newItem.WarehouseName = cboOutWarehouse.GetStrValue();
            newItem.Id = txtOrderCode.GetIntValue(0);
            newItem.CustomerId = cboCustomer.GetIntValue(0);
            newItem.CustomerName = cboCustomer.GetStrValue();
            newItem.CustomerUser = txtCustomerUser.GetStrValue();
            newItem.CustomerTel = txtCustomerTel.GetStrValue();
            newItem.CustomerWebType = cboCustomerWebType.GetStrValue();
            newItem.CustomerWebId = txtCustomerWebId.GetStrValue();
            newItem.CustomerAddress = txtCustomerAddress.GetStrValue();
            newItem.OrderUser = cboOrderUser.GetStrValue();
            newItem.OrderDt = txtOrderDt.DateTime;
            newItem.Remark = txtRemark.GetStrValue();
            newItem.ShippingCompanyId = cboShippingCompany.GetIntValue(0);
            newItem.ShippingOrderCode = txtShippingOrderCode.GetStrValue().Trim();

            if (!IsVaildDetails()) return false;

            var details = GetDetails();
            ReturnInfo rtn = SendCustOrderManager.AddOrder(newItem, details);
            if (rtn.ReturnState != ReturnState.Success)
            {
                MsgHelper.ShowInfo(rtn.Message);
                return false;
            }

            txtOrderCode.SetEditValue(newItem.Id);
            EditStatus = EditStatus.View;
            MsgHelper.ShowInfo("保存成功，单号：" + newItem.OrderCode);
            OnChanged(new DataEventArgs(true, (WBaseEntity)null));
            return true;
        }

        /// <summary>
        /// 验证明细
        /// </summary>
        /// <returns></returns>
        private bool IsVaildDetails()
        {
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (dgv.GetDecimalValue(i, GridViewColumnNames.colQuantity) <= 0)
                {
                    dgv.SetCellErrorText(i, GridViewColumnNames.colQuantity, "");
                    return false;
                }
                if (dgv.GetDecimalValue(i, GridViewColumnNames.colNextStateName) <= 0)
                {
                    dgv.SetCellErrorText(i, GridViewColumnNames.colNextStateName, "");
                    return false;
                }
                if (dgv.GetDecimalValue(i, GridViewColumnNames.colRetrievalMode) <= 0)
                {
                    dgv.SetCellErrorText(i, GridViewColumnNames.colRetrievalMode, "");
                    return false;
                }

                DateTime? saleDt = dgv.GetDateValue(i, GridViewColumnNames.colSaleDt);
                if (!saleDt.HasValue)
                {
                    dgv.SetCellErrorText(i, GridViewColumnNames.colSaleDt, "必须输入销售日期");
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
                newItem.CheckState = false;
                newItem.NextStateId = item.NextStateId;
                newItem.NextStateName = item.NextStateName;

                newItem.StateId = ReturnTypeToRepairState(item.ReturnType).GetValue();
                newItem.StateName = item.StateName;

                newItem.IsRemind = item.PlanCompleteDt.HasValue && true;
                newItem.PlanCompleteDt = item.PlanCompleteDt;
                newItem.HasWarrantyCard = item.HasWarrantyCard ?? false;
                newItem.RepairUserId = item.RepairUserId;
                newItem.RepairUserName = item.RepairUserName;
                var returnType = (OrderReturnType)Enum.Parse(typeof(OrderReturnType), ((object)newItem.ReturnType).ObjToString(""));

                if (returnType == OrderReturnType.Default)
                {
                    newItem.CRK = CRK.Out.GetValue();
                }
                else if (returnType == OrderReturnType.Good || returnType == OrderReturnType.Return)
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
            if (!IsLoadDefaultData)
            {
                return;
            }

            int id = cboCustomer.GetIntValue(0);

            if (id <= 0)
            {
                ClearCustomerInfo();
                return;
            }
            VCustomer item = (VCustomer)BaseDal.GetModelInfoById<VCustomer, int>(id);
            if (item == null)
            {
                ClearCustomerInfo();
            }
            else
            {
                cboCustomer.SetValue(item.CustomerName);
                txtCustomerUser.SetValue(item.CustomerWebUser);
                if (item.CustomerWebMobile.HasValue())
                    txtCustomerTel.SetValue(item.CustomerWebMobile);
                else
                    txtCustomerTel.SetValue(item.CustomerWebTel);
                cboCustomerWebType.SetValue(item.CustomerWebType);
                txtCustomerWebId.SetValue(item.CustomerWebId);
                txtCustomerAddress.SetValue(item.CustomerWebAddress);
            }

            DetailItems.Clear();
            gcMain.BindGridData(DetailItems);

            gcMain.Show();
        }

        /// <summary>
        /// 清空客户的信息
        /// </summary>
        private void ClearCustomerInfo()
        {
            cboCustomerWebType.SetEditValue("");
            txtCustomerWebId.SetValue("");
            txtCustomerAddress.SetValue("");
            txtCustomerTel.SetValue("");
            txtCustomerUser.SetValue("");
        }
        #region - Printer -
        /// <summary>
        /// 打印
        /// </summary>
        protected override void LoadRptData()
        {
            GUITools.SetGridppReport(Report, GetExpressOrderFilePath);
        }

        protected override void ReportFetchRecord()
        {
            var lst = SendCustOrderManager.GetOrderList(OrderItem.Id);
            var dt = Extensions.ToDataTable(lst);
            GUITools.FetchGridppReport(Report, dt);
        }

        /// <summary>
        /// 快递单获取当前记录器
        /// </summary>
        private void ReportFetchCurrentRecordGuid()
        {
            var dt = dgv.GetFocusedRows(GridViewColumnNames.colSerialNumber, false);
            GUITools.FetchGridppReport(ReportProductGuid, dt);
        }

        private void LoadReportProductGuidData()
        {
            GUITools.SetGridppReport(ReportProductGuid, ModuleID.ProductGuid);
        }

        /// <summary>
        /// 快递单获取所有记录器
        /// </summary>
        private void ReportFetchAllRecordGuid()
        {
            var dt = dgv.GetFocusedRows(GridViewColumnNames.colSerialNumber, true);
            GUITools.FetchGridppReport(ReportAllProductGuid, dt);
        }

        private void LoadReportAllProductGuidData()
        {
            GUITools.SetGridppReport(ReportAllProductGuid, ModuleID.ProductGuid);
        }

        /// <summary>
        /// 顺丰单获取记录器
        /// </summary>
        private void ReportFetchExpressOrder()
        {
            VSendCustomerOrderHeader vSendCustomerOrderHeader;
            vSendCustomerOrderHeader = (VSendCustomerOrderHeader)BaseDal.GetModelInfoById<VSendCustomerOrderHeader, int>(OrderItem.Id.ObjToInt32(0));
            IEnumerable<VSendCustomerOrderHeader> vSendCustomerOrderHeaders = new List<VSendCustomerOrderHeader>() { vSendCustomerOrderHeader };
            var dt = Extensions.ToDataTable(vSendCustomerOrderHeaders);
            GUITools.FetchGridppReport(ReportExpressOrder, dt);
        }

        private void LoadReportFetchExpressOrderData()
        {
            GUITools.SetGridppReport(ReportExpressOrder, ModuleID.ExpressOrder);
        }
        #endregion
        #region -Report -
        /// <summary>
        /// 载入下拉框下拉列表
        /// </summary>
        private void LoadCombobox()
        {
            string reportHint;
            LoadDataHelper.LoadServiceLevel(dgv, GridViewColumnNames.colServiceLevel, LoadDataHelper.Data, LoadDataHelper.FitInstallStateRef);
            LoadDataHelper.LoadReturnType(dgv, GridViewColumnNames.colReturnType, LoadDataHelper.Data, LoadDataHelper.FitInstallStateRef, cbo_SelectedValueChanged);
            LoadDataHelper.LoadRetrievalMode(dgv, GridViewColumnNames.colRetrievalMode, LoadDataHelper.Data, LoadDataHelper.FitInstallStateRef);
            LoadDataHelper.LoadReceiveMode(dgv, GridViewColumnNames.colReceiveMode, LoadDataHelper.Data, LoadDataHelper.FitInstallStateRef);
            LoadDataHelper.LoadWarranty(dgv, GridViewColumnNames.colHasWarrantyCard, LoadDataHelper.Data, LoadDataHelper.FitInstallStateRef);
            LoadDataHelper.LoadNextState(dgv, this.nextStateFilter, GridViewColumnNames.colNextStateName, LoadDataHelper.Data, LoadDataHelper.FitInstallStateRef);
            LoadDataHelper.LoadRepairUser(dgv, GridViewColumnNames.colRepairUserName, LoadDataHelper.Data, LoadDataHelper.FitInstallStateRef);
            reportHint = dgv.FocusedValue.ObjToString("");
            GridViewHelper.SetDateTime(dgv, GridViewColumnNames.colRetrieveDt, reportHint);
        }
        /// <summary>
        ///  检测字段焦点变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (dgv.FocusedColumn != null)
            {
                if (dgv.FocusedColumn.FieldName == GridViewColumnNames.colNextStateName)
                {
                    var returnType = dgv.GetStrValue(e.RowHandle, GridViewColumnNames.colReturnType).ObjToInt32(0);
                    List<KeyValueItem<int, string>> stateName;
                    stateName = RepairStateManager.GetChildrenStreamListItem(ReturnTypeToRepairState(returnType).GetValue(), true).Select((srateName) => new KeyValueItem<int, string> { Key = srateName.Id, Value = srateName.Name }).ToList();
                    e.SetRepositoryItemComboBox(stateName, GridViewColumnNames.colNextStateName, LoadDataHelper.Data, LoadDataHelper.FitInstallStateRef);
                    return;
                }
            }
        }

        #endregion
    }
}
