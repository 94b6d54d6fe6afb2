/*
 * Saves a sale order and fills in customer details on the form. UpdateData checks the required
 * header fields, builds a TSaleOrder from the controls and copies the grid rows through
 * GetDetails. It checks those rows' barcodes, saves through SaleOrderManager and then reloads
 * OrderItem and DetailItems. The customer id and the order id are kept in the Tag of cboCustomer
 * and of txtOrderCode. Picking a customer, or pressing Enter on a customer code, fills the contact
 * fields and empties the detail grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;

using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SaleOrderFrm : BaseOrderFrm
    {

        /// <summary>
        /// 检查输入是否有效
        /// </summary>
        private bool UpdateData()
        {
            // Checks stop at the first required field found empty, in the order customer, order
            // date, order code.
            if (ComboBoxEditHelper.IsNullOrEmpty(this.cboCustomer, this.lblCustomer)) return false;
            if (TextEditHelper.IsNullOrEmpty(this.txtOrderDt, this.lblOrderDt)) return false;
            if (TextEditHelper.IsNullOrEmpty(this.txtOrderCode, this.lblOrderCode)) return false;
            if (!IsVaildDetails()) return false;
            // Saving is refused when the grid shows no rows or DetailItems is null or empty.
            if (this.dgv.RowCount <= 0 || this.DetailItems == null || this.DetailItems.Count == 0) {
                BaseFrm.MsgBox("单据需要有详细的数据！");
                return false;
            }
            // Commits a cell value still being edited into the data source, so GetDetails copies
            // the latest values.
            this.dgv.CloseEditor();
            TSaleOrder order = new TSaleOrder();
            // The order id comes from the Tag of the order code box, read with 0 as the default.
            order.OrderId = txtOrderCode.Tag.ToInt(0);
            order.OrderCode = this.txtOrderCode.Text;
            order.OrderNO = this.txtOrderNO.Text.Trim();
            // Shop and warehouse come from the current user's warehouse, not from any field on the
            // form.
            TWarehouse warehouse = (TWarehouse)UserManager.CurrentWarehouse;
            order.ShopId = warehouse.ShopId;
            order.WarehouseId = warehouse.WarehouseId;
            order.OrderUser = this.cboOrderUser.Text;
            // The customer id is the Tag that ProcessCmdKey sets when a customer is found by code.
            order.CustomerId = this.cboCustomer.Tag.ToInt(0);
            order.CustomerName = this.cboCustomer.Text;
            order.CustomerMobile = this.txtCustomerTel.Text;
            order.CustomerUser = this.txtCustomerUser.Text;
            order.ShippingOrderCode = this.txtShippingOrderCode.Text.Trim();
            order.CustomerWebType = this.cboCustomerWebType.Text;
            order.CustomerWebId = this.txtCustomerWebId.Text;
            order.OrderDt = this.txtOrderDt.DateTime;
            order.Remark = this.txtRemark.Text;
            order.CustomerAddress = this.txtCustomerAddress.Text;
            //检查重复主键
            List<VSaleOrderDetails> detailsList = GetDetails();
            ReturnInfo isExists = SaleOrderManager.GetExistsBarCode(detailsList);
            // A result code other than 1 stops the save and appends the returned message to the
            // alert.
            if (isExists.Code != 1) {
                BaseFrm.MsgBox("产品的条码编码已经存在不能保存！"+ isExists.Message);
                return false;
            }          
            ReturnInfo ri = SaleOrderManager.AddOrder(order, detailsList);
            // After a successful save the order id is stored back in the tag and the order is
            // reloaded, so the form shows the stored data. The form then switches to view mode and
            // raises OnChanged.
            if (ri.Code == 1) {
                this.txtOrderCode.Tag = order.OrderId;
                SaleOrderManager.GetOrder(order.OrderId, out OrderItem, out DetailItems);
                this.CurrentEditState = EditStatus.View;
                BaseFrm.MsgBox("保存成功，单据编号：" + order.OrderNO);
                DataEventArgs e = new DataEventArgs(true, null);
                OnChanged(e);
                return true;
            }
            else {
                BaseFrm.MsgBox(ri.Message);
                return false;
            }
        }

        private bool IsVaildDetails()
        {
            return true;
        }

        private List<VSaleOrderDetails> GetDetails()
        {
            // Each grid row is copied into a new object, so the list handed to the save does not
            // share instances with the grid. The text fields pass through ObjToString.
            List<VSaleOrderDetails> list = this.gcMain.DataSource as List<VSaleOrderDetails>;
            List<VSaleOrderDetails> detailsList = new List<VSaleOrderDetails>();
            foreach (VSaleOrderDetails vsaod in list) {
                VSaleOrderDetails drtail = new VSaleOrderDetails();
                drtail.SerialNumber = vsaod.SerialNumber;
                drtail.ProductId = vsaod.ProductId;
                drtail.ProductCode = vsaod.ProductCode;
                drtail.ProductName = vsaod.ProductName.ObjToString();
                drtail.Quantity = vsaod.Quantity;
                drtail.Price = vsaod.Price;
                drtail.TotalMoney = vsaod.TotalMoney;
                drtail.SaleDt = vsaod.SaleDt;
                drtail.ProduceDt = vsaod.ProduceDt;
                drtail.ExpirationDate = vsaod.ExpirationDate;
                drtail.BatchNo = vsaod.BatchNo.ObjToString();
                drtail.BarCode = vsaod.BarCode.ObjToString();
                drtail.DetailsRemark = vsaod.DetailsRemark.ObjToString();
                detailsList.Add(drtail);
            }
            return detailsList;
        }

        /// <summary>
        /// Every text change in the customer box reloads the customer data, including changes made
        /// in code.
        /// </summary>
        private void cboCustomer_TextChanged(object sender, EventArgs e)
        {
            LoadCustomerData();
        }

        private void LoadCustomerData(){
            // Nothing is loaded while IsLoadDefaultData is false.
            if (!this.IsLoadDefaultData)
            {
                return;
            }
            int customerId = this.cboCustomer.Tag.ToInt(0);
            // Only a positive id leads to a lookup. A Tag of 0 clears the contact fields.
            if (customerId > 0)
            {
                VCustomer customer = ZalbeRio.BLL.CustomerManager.Get(customerId);
                if (customer != null)
                {
                    this.txtCustomerUser.Text = customer.ContactUser;
                    this.txtCustomerTel.Text = customer.Mobile;
                    this.cboCustomerWebType.Text = customer.WebType;
                    this.txtCustomerWebId.Text = customer.WebId;
                    this.txtCustomerAddress.Text = customer.Address;
                }
                else
                {
                    ClearCustomerInfo();
                }
                // Choosing a customer with an id empties the detail lines even when the lookup
                // returns null. The grid is then rebound and refreshed.
                DetailItems.Clear();
                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
            else
            {
               ClearCustomerInfo();
            }
        }

       private void ClearCustomerInfo()
        {
            this.txtCustomerTel.Text = "";
            this.txtCustomerUser.Text = "";
            this.txtCustomerAddress.Text = "";
            // The web type is cleared through EditValue, while the other fields are cleared
            // through Text.
            this.cboCustomerWebType.EditValue = "";
            this.txtCustomerWebId.Text = "";
        }

        /// <summary>
        /// primaryKeyValue is ignored. A modal selection form opens, and its DataChanged event adds
        /// rows through AddRow.
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0){
            SaleOrderSelectSingleHelperFrm helperFrm = new SaleOrderSelectSingleHelperFrm(this);
            helperFrm.DataChanged += new OrderDetailsEditEventHandler(AddRow);
            helperFrm.ShowDialog(this);
        }

        protected override void LoadRptData()
        {
            ReportHelper.LoadReportFile(Report, this.CurrentModuleId);
        }

        protected override void ReportFetchRecord()
        { 
            // The report is filled from the current DetailItems, turned into a DataTable.
            Utility.FillRecordToReport(Report, DetailItems.ToDataTable());
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter in the customer code box looks the customer up by code. If the box is empty or
            // no customer is found, nothing changes.
            if (this.txtCustomerCode.Focused && keyData == Keys.Return) {
                if (this.txtCustomerCode.Text.HasValue()) {
                    VCustomer customer = ZalbeRio.BLL.CustomerManager.Get(this.txtCustomerCode.Text);
                    if (customer != null) {
                        // The Tag is set before Text, so the TextChanged handler already sees the
                        // new id. The explicit load that follows also covers a name that has not
                        // changed.
                        this.cboCustomer.Tag = customer.CustomerId;
                        this.cboCustomer.Text = customer.CustomerName;
                        this.LoadCustomerData();
                        this.txtCustomerCode.SelectAll();
                    }
                }
                // Returns false without calling base, so the form's normal command-key handling is
                // skipped for this Enter.
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LoadCombobox()
        {
       
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
