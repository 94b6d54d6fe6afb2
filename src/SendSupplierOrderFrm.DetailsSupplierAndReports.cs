/*
 * Copies the grid's detail rows into new objects, fills the supplier contact boxes when the
 * supplier changes, and feeds the two reports their data. It also sets up the grid's column
 * editors. GetDetails reads the list bound to gcMain and returns fresh copies, so callers do not
 * get the grid's own row objects. LoadSupplierData runs on every supplier text change but does
 * nothing until loading has completed. A positive supplier id also empties DetailItems. Each
 * report first loads its layout file and then binds a DataTable built from OrderItem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;


using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;





namespace RaldeRel
{
    public partial class SendSupplierOrderFrm : BaseOrderFrm
    {
        #region IsVaildDetails,getDetails及控件方法
        /// <summary>
        /// Shows a "cannot be empty" message naming the 1-based row and the column caption, e.g.
        /// rowIndex 0 on a column captioned "数量" gives "第1行数量不可为空！". When the grid has no such
        /// column, the caption part is empty and no cell is selected.
        /// </summary>
        private void MsgGridVaildMsg(int rowIndex, string fieldName)
        {
            string ValidMsg = string.Empty;
            if (GridViewHelper.Contains(dgv, fieldName))
            {
                ValidMsg = dgv.Columns[fieldName].Caption;
            }
            BaseFrm.MsgBox(string.Format("第{0}行{1}不可为空！", rowIndex + 1, ValidMsg), MsgType.Msg, null);
            if (GridViewHelper.Contains(dgv, fieldName))
            {
                dgv.SelectCell(rowIndex, dgv.Columns[fieldName]);
            }
        }
        private bool IsVaildDetails()
        {
            return true;
        }
        private List<VSendSupplierOrderDetails> GetDetails()
        {
            // The grid must be bound to a List<VSendSupplierOrderDetails>. With any other data
            // source the as cast gives null.
            List<VSendSupplierOrderDetails> vDetailItem = gcMain.DataSource as List<VSendSupplierOrderDetails>;
            //重新生份一个VSendSupplierOrderDetails
            List<VSendSupplierOrderDetails> list = new List<VSendSupplierOrderDetails>();

            // Each row becomes a new object with its fields copied one by one, so changes to the
            // returned list leave the grid's rows untouched.
            foreach (var DetailItem in vDetailItem)
            {
                //要注意，UI层带的是相应的对象
                var oDetailItem = new VSendSupplierOrderDetails();
                oDetailItem.ModelName = DetailItem.ModelName;
                oDetailItem.ProductGuid = DetailItem.ProductGuid;
                oDetailItem.SerialNumber = DetailItem.SerialNumber;

                #region 故障现象或备注
                oDetailItem.ProductId = DetailItem.ProductId;
                // Text fields go through ObjToString with an empty-string fallback, where the
                // other fields are copied as they are.
                oDetailItem.ProductName = ZalbeRio.Common.ObjectExt.ObjToString(DetailItem.ProductName, "");
                oDetailItem.WarrantyId = DetailItem.WarrantyId;
                oDetailItem.SendDt = DetailItem.SendDt;
                oDetailItem.ReceiveModeId = DetailItem.ReceiveModeId;
                oDetailItem.ProductAddend = DetailItem.ProductAddend;
                oDetailItem.ProductConfig = DetailItem.ProductConfig;
                oDetailItem.ProductProblems = DetailItem.ProductProblems;
                oDetailItem.ServiceLevel = DetailItem.ServiceLevel;
                oDetailItem.Quantity = DetailItem.Quantity;

                oDetailItem.Price = DetailItem.Price;

                oDetailItem.BuyDt = DetailItem.BuyDt;
                oDetailItem.SaleDt = DetailItem.SaleDt;
                oDetailItem.InvoiceNo = ZalbeRio.Common.ObjectExt.ObjToString(DetailItem.InvoiceNo, "");
                oDetailItem.BarCode = ZalbeRio.Common.ObjectExt.ObjToString(DetailItem.BarCode, "");
                oDetailItem.DetailsRemark = ZalbeRio.Common.ObjectExt.ObjToString(DetailItem.DetailsRemark, "");

                oDetailItem.PlanCompleteDt = null;
                // IsRemind depends only on whether the row has a planned completion date: a row
                // with a date gets true, a row without one gets false.
                oDetailItem.IsRemind = (DetailItem.PlanCompleteDt != null) ? true : false;
                oDetailItem.PlanCompleteDt = DetailItem.PlanCompleteDt;
                oDetailItem.CommodityType = DetailItem.CommodityType;
                oDetailItem.NextStateId = DetailItem.NextStateId;
                list.Add(oDetailItem);
                #endregion
            }
            return list;
        }
        #endregion

        #region 供应商基本方法

        private void cboSupplier_TextChanged(object sender, EventArgs e)
        {
            LoadSupplierData();
        }

        private void LoadSupplierData()
        {
            // This returns early while the form is still loading, so text changes during setup
            // neither query the supplier nor clear the detail grid.
            if (!IsLoadDataCompleted())
            {
                return;
            }
            // The supplier id is kept in the combo's Tag. A missing or non-numeric Tag becomes 0
            // and takes the clearing branch.
            int SupplierId = cboSupplier.Tag.ToInt(0);
            if (SupplierId > 0)
            {
                VSupplier oSupplier = SupplierManager.Get(SupplierId);
                if (oSupplier == null)
                {
                    ClearSupplierInfo();
                }
                else
                {
                    txtSupplierTel.Text = oSupplier.Tel;
                    txtSupplierAddress.Text = oSupplier.Address;
                    txtSupplierUser.Text = oSupplier.ContactUser;
                }
                // Any positive supplier id clears all detail rows, even when the supplier lookup
                // found nothing. The list is then rebound and refreshed so the grid shows it
                // empty.
                DetailItems.Clear();
                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
            else
            {
                ClearSupplierInfo();

            }
        }
        private void ClearSupplierInfo()
        {
            txtSupplierTel.Text = "";
            txtSupplierAddress.Text = "";
            txtSupplierUser.Text = "";
        }
        #endregion

        #region 报表部分函数

        /// <summary>
        /// Loads the report layout for the current module. ReportFetchRecord then binds the data to
        /// it.
        /// </summary>
        protected override void LoadRptData()
        {
            ReportHelper.LoadReportFile(Report, CurrentModuleId);
        }
        protected override void ReportFetchRecord()
        {
            // The order list for the current OrderItem is turned into a DataTable and becomes the
            // report's data source.
            var list = ZalbeRio.BLL.SendSuppOrderManager.GetOrderList(OrderItem);
            DataTable oDataTable = list.ToDataTable(null);
            Report.SetDataSource(oDataTable);
        }
        private void ReportFetchExpressOrder()
        {
            DataTable oDataTable;
            var oHeader = OrderItem;

            // The express order report is bound to a one-row table built from the current order
            // header.
            oDataTable = new List<VSendSupplierOrderHeader> { oHeader }.ToDataTable(null);
                  
            ReportExpressOrder.SetDataSource(oDataTable);
        }

        private void LoadReportFetchExpressOrderData()
        {
            // Loads the express order layout, which must happen before ReportFetchExpressOrder
            // sets its data source.
            ReportHelper.LoadReportFile(ReportExpressOrder, ZalbeRio.BLL.ModuleID.ExpressOrder);
        }
        #endregion

        private void LoadCombobox()
        {
            LoadDataHelper.LoadNextState(dgv, RepairState.SendSupplier, "NextStateId", "Name", "名称");
            LoadDataHelper.LoadReceiveMode(dgv, "ReceiveModeId", "Name", "名称");
            LoadDataHelper.LoadWarranty(dgv, "WarrantyId", "Name", "名称");
            LoadDataHelper.LoadServiceLevel(dgv, "ServiceLevel", "Name", "名称");

            // The grid's Tag text is passed to the PlanCompleteDt date editor as its date value.
            string DateValue = ZalbeRio.Common.ObjectExt.ObjToString(dgv.Tag, "");
            GridViewHelper.SetDateTime(dgv, "PlanCompleteDt", DateValue, TextEditStyles.Standard, ButtonPredefines.Combo);

            // Each of the three checkbox-list editors takes its choices from its own module id and
            // uses a combo drop-down button.
            GridViewHelper.SetDataCheckBoxList(dgv, "ProductConfig", "", ZalbeRio.BLL.ModuleID.ProductConfigHelper, TextEditStyles.Standard, true, ButtonPredefines.Combo);
            GridViewHelper.SetDataCheckBoxList(dgv, "ProductAddend", "", ZalbeRio.BLL.ModuleID.ProductAddend, TextEditStyles.Standard, true, ButtonPredefines.Combo);
            GridViewHelper.SetDataCheckBoxList(dgv, "ProductProblems", "", ZalbeRio.BLL.ModuleID.ProductProblems, TextEditStyles.Standard, true, ButtonPredefines.Combo);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only for managed disposal, and base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
