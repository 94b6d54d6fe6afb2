/*
 * Fills the customer contact fields from the chosen customer, checks the two detail grids, turns
 * their rows into order details and feeds the form's reports. The incoming grid (gcIn/dgvIn) holds
 * the products taken back from the customer. The outgoing grid (gcOut/dgvOut) holds the products
 * sent out in exchange. IsVaildDetails requires rows in the incoming grid, while the outgoing grid
 * may be empty. GetAllDetails copies both grids into new records marked In or Out. The report
 * methods load report layouts and build DataTables from the order, its header or the incoming
 * grid's ProductGuid values.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RaldeRel
{
    public partial class SendExchangedCustomerOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Runs on every text change of the customer box, but the customer id is read from the
        /// box's Tag, not from the typed text.
        /// </summary>
        private void cboCustomer_TextChanged(object sender, EventArgs e)
        {
            LoadCustomerData();
        }
        private void LoadCustomerData()
        {
            int cid = cboCustomer.Tag.ToInt(0);
            // A missing or non-positive id returns at once, leaving whatever contact details are
            // already shown.
            if (cid <= 0) return;
            VCustomer ComData = CustomerManager.Get(cid);
            if (ComData == null) return;
            // A disabled customer's details are cleared instead of shown, so the form never shows
            // contact data for an inactive customer.
            if (ComData.Enabled)
            {
                txtCustomerUser.Text = ComData.ContactUser.ObjToString();
                txtCustomerTel.Text = ComData.Mobile.ObjToString();
                txtCustomerWebId.Text = ComData.WebId.ObjToString();
                cboCustomerWebType.Text = ComData.WebType.ObjToString();
                txtCustomerWebId.Text = ComData.WebId.ObjToString();
                txtCustomerAddress.Text = ComData.Address.ObjToString();
            }
            else
            {
                ClearCustomerInfo();
            }

            // The incoming grid is rebound to InDetailItems only when IsLoadDefaultData is set;
            // otherwise it keeps its current data source.
            if (!IsLoadDefaultData) return;
            gcIn.DataSource = InDetailItems;
        }

        /// <summary>
        /// Empties the same five contact fields that LoadCustomerData fills.
        /// </summary>
        private void ClearCustomerInfo()
        {
            txtCustomerTel.Text = "";
            txtCustomerUser.Text = "";
            txtCustomerWebId.Text = "";
            cboCustomerWebType.Text = "";
            txtCustomerAddress.Text = "";
        }
        #region 数据检查
        /// <summary>
        /// Shows a message and returns false at the first failed check, so only one problem is
        /// reported at a time. The outgoing grid may be empty, but the incoming grid may not.
        /// </summary>
        private bool IsVaildDetails()
        {
            // Both grids empty gets a general message; only the incoming grid empty gets a more
            // specific one below.
            if (dgvIn.RowCount <= 0 && dgvOut.RowCount <= 0)
            {
                BaseFrm.MsgBox("请添加需要调换出入的产品");
                return false;
            }
            gcIn.Focus();
            dgvIn.FocusedRowHandle = 0;
            if (dgvIn.RowCount <= 0)
            {
                BaseFrm.MsgBox("请添加需要调换入库的产品");
                return false;
            }
            if (dgvOut.RowCount > 0)
            {
                gcOut.Focus();
                dgvOut.FocusedRowHandle = 0;
            }
            // DataRowCount counts data rows only, so the loop skips the grid's group rows.
            for (int i = 0; i < dgvIn.DataRowCount; i++)
            {
                if (string.IsNullOrEmpty(GridViewHelper.GetStringValue(dgvIn, i, "ProductId")))
                {
                    // Row numbers in messages are one-based, so index 2 is reported as row 3.
                    BaseFrm.MsgBox("第" + (i + 1) + "行的产品不能为空(请输入条码并回车)");
                    // Only a missing product moves the focus to the failing row; the date and
                    // receive-mode checks just show the message.
                    dgvIn.FocusedRowHandle = i;
                    return false;
                }
                if (GridViewHelper.GetDateValue(dgvIn, i, "RetrieveDt", null) == null)
                {
                    BaseFrm.MsgBox("第" + (i + 1) + "行的取回日期不能为空");
                    return false;
                }
                // A receive mode counts as set only when its id is greater than zero.
                if (GridViewHelper.GetIntValue(dgvIn, i, "ReceiveModeId", 0) <= 0)
                {
                    BaseFrm.MsgBox("第" + (i + 1) + "行的收货方式不能为空");
                    return false;
                }
            }
            if (dgvOut.RowCount > 0)
            {
                gcOut.Focus();
                dgvOut.FocusedRowHandle = 0;
                for (int i = 0; i < dgvOut.DataRowCount; i++)
                {
                    if (string.IsNullOrEmpty(GridViewHelper.GetStringValue(dgvOut, i, "ProductId")))
                    {
                        BaseFrm.MsgBox("第" + (i + 1) + "行的产品不能为空(请输入条码并回车)");
                        dgvOut.FocusedRowHandle = i;
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 数据获取
        /// <summary>
        /// The result lists incoming rows first, then outgoing rows. CloseEditor first posts any
        /// cell still being edited, so typed values reach the grid's data source before it is
        /// copied.
        /// </summary>
        private List<VSendCustomerOrderDetails> GetAllDetails()
        {
            dgvOut.CloseEditor();
            dgvIn.CloseEditor();
            List<VSendCustomerOrderDetails> allDetailItems = GetInDetails();
            var outDetailItems = GetOutDetails();
            List<VSendCustomerOrderDetails> list = new List<VSendCustomerOrderDetails>();
            list.AddRange(allDetailItems);
            list.AddRange(outDetailItems);
            return list;
        }
        /// <summary>
        /// Builds new objects instead of returning the bound ones, so the grid's items are not
        /// changed. Each copy is marked as an exchange with CRK In, CheckState false and no planned
        /// completion date.
        /// </summary>
        private List<VSendCustomerOrderDetails> GetInDetails()
        {
            var ds = gcIn.DataSource as List<VSendCustomerOrderDetails>;
            List<VSendCustomerOrderDetails> inList = new List<VSendCustomerOrderDetails>();

            foreach (var d in ds)
            {
                var item = new VSendCustomerOrderDetails();
                item.ProductGuid = d.ProductGuid;
                item.WarehouseId = d.WarehouseId;
                item.WarehouseName = d.WarehouseName;
                item.SerialNumber = d.SerialNumber;
                item.ProductId = d.ProductId;
                item.ProductName = d.ProductName.ObjToString();
                item.Quantity = d.Quantity;
                item.Price = d.Price;
                item.BuyDt = d.BuyDt;
                item.SaleDt = d.SaleDt;
                item.InvoiceNo = d.InvoiceNo.ObjToString();
                item.BarCode = d.BarCode.ObjToString();
                item.ReturnType = OrderReturnType.Exchanged.GetValue();
                item.RetrievalMode = d.RetrievalMode;
                item.RetrieveDt = d.RetrieveDt;
                item.FeedbackContent = d.FeedbackContent.ObjToString();
                item.DetailsRemark = d.DetailsRemark.ObjToString();
                item.CheckState = false;
                item.PlanCompleteDt = null;
                item.GoodType = d.GoodType;
                item.NextStateId = d.NextStateId;
                item.StateId = d.StateId;
                item.CRK = CRK.In.GetValue();
                inList.Add(item);
            }
            return inList;
        }
        /// <summary>
        /// Same copy as GetInDetails, except RetrievalMode is fixed at -1, GoodType is not copied,
        /// and CRK is Out.
        /// </summary>
        private List<VSendCustomerOrderDetails> GetOutDetails()
        {
            var ds = gcOut.DataSource as List<VSendCustomerOrderDetails>;
            List<VSendCustomerOrderDetails> outList = new List<VSendCustomerOrderDetails>();

            foreach (var d in ds)
            {
                var item = new VSendCustomerOrderDetails();
                item.ProductGuid = d.ProductGuid;
                item.WarehouseId = d.WarehouseId;
                item.WarehouseName = d.WarehouseName;
                item.SerialNumber = d.SerialNumber;
                item.ProductId = d.ProductId;
                item.ProductName = d.ProductName.ObjToString();
                item.Quantity = d.Quantity;
                item.Price = d.Price;
                item.BuyDt = d.BuyDt;
                item.SaleDt = d.SaleDt;
                item.InvoiceNo = d.InvoiceNo.ObjToString();
                item.BarCode = d.BarCode.ObjToString();
                item.ReturnType = OrderReturnType.Exchanged.GetValue();
                item.RetrievalMode = -1;
                item.RetrieveDt = d.RetrieveDt;
                item.FeedbackContent = d.FeedbackContent.ObjToString();
                item.DetailsRemark = d.DetailsRemark.ObjToString();
                item.CheckState = false;
                item.PlanCompleteDt = null;
                item.CRK = CRK.Out.GetValue();
                item.NextStateId = d.NextStateId;
                item.StateId = d.StateId;
                outList.Add(item);
            }
            return outList;
        }
        #endregion

        #region 报表数据
        protected override void LoadRptData()
        {
            ReportHelper.LoadReportFile(Report, CurrentModuleId);
        }

        /// <summary>
        /// Reads the current order's detail list by OrderItem.OrderId and turns it into a DataTable
        /// for the main report.
        /// </summary>
        protected override void ReportFetchRecord()
        {
            DataTable table = SendCustOrderManager.GetOrderList(OrderItem.OrderId).ToDataTable(null);
            FillRecordToReport(Report, table);
        }

        /// <summary>
        /// Builds the ProductGuid table from the incoming grid only. This method and
        /// ReportFetchAllRecordGuid differ only in the flag passed to GetDataTableSelectRowsList
        /// and in the report they fill.
        /// </summary>
        private void ReportFetchCurrentRecordGuid()
        {
            DataTable table = GridViewHelper.GetDataTableSelectRowsList(dgvIn, "ProductGuid", false);
            FillRecordToReport(ReportProductGuid, table);
        }

        private void LoadReportProductGuidData()
        {
            // Both product GUID reports load their layout from the same ProductGuid module.
            ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);
        }

        private void ReportFetchAllRecordGuid()
        {
            DataTable table = GridViewHelper.GetDataTableSelectRowsList(dgvIn, "ProductGuid", true);
            FillRecordToReport(ReportAllProductGuid, table);
        }

        private void LoadReportAllProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportAllProductGuid, ModuleID.ProductGuid);
        }

        private void ReportFetchExpressOrder()
        {
            // The single header is wrapped in a one-element list, so ToDataTable returns a one-row
            // table for the express order report.
            VSendCustomerOrderHeader header = SendCustOrderManager.GetOrderHeader(OrderItem.OrderId);
            DataTable table = new List<VSendCustomerOrderHeader> { header }.ToDataTable(null);
            FillRecordToReport(ReportExpressOrder, table);
        }

        private void LoadReportFetchExpressOrderData()
        {
            ReportHelper.LoadReportFile(ReportExpressOrder, ModuleID.ExpressOrder);
        }
        #endregion

        /// <summary>
        /// Binds lookup editors to six columns of the incoming grid, each showing Name and storing
        /// Id, except the repair user column. Next-state choices are limited to those for the
        /// SendCust_ExChanged state.
        /// </summary>
        private void LoadCombobox()
        {
            LoadDataHelper.LoadServiceLevel(dgvIn, "ServiceLevel", "Name", "Id");
            LoadDataHelper.LoadRetrievalMode(dgvIn, "RetrievalMode", "Name", "Id");
            LoadDataHelper.LoadUser(dgvIn, "RepairUserId", null);
            LoadDataHelper.LoadReceiveMode(dgvIn, "ReceiveModeId", "Name", "Id");
            LoadDataHelper.LoadWarranty(dgvIn, "GoodType", "Name", "Id");
            LoadDataHelper.LoadNextState(dgvIn, RepairState.SendCust_ExChanged, "NextStateId", "Name", "Id");
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on explicit disposal, not when
            // called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
