/*
 * Handles the customer return order form's detail grid, barcode entry and printing. A barcode
 * typed into txtBarCode and confirmed with Enter is checked against existing rows and open return
 * orders, then looked up as a sale order. A match fills in the customer if none is chosen and adds
 * one product row through LoadProduct and AddRow, the same path the product selection dialog
 * opened by Edit uses. GetDetails turns the grid rows into new detail records for saving. The
 * report methods load the .grf templates and data sources for the order report and the product
 * guid labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using DevExpress.XtraGrid.Columns;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class CustomerReturnOrderFrm : BaseOrderFrm
    {
        #region 函数定义
        /// <summary>
        /// 获取明细
        /// </summary>
        /// <returns></returns>
        private List<VCustomerReturnOrderDetails> GetDetails()
        {
            // Expects the grid's data source to be a List<VCustomerReturnOrderDetails>; with any
            // other source the as cast gives null.
            List<VCustomerReturnOrderDetails> details = gcMain.DataSource as List<VCustomerReturnOrderDetails>;
            List<VCustomerReturnOrderDetails> retlst = new List<VCustomerReturnOrderDetails>();
            // The current user is read once, outside the loop, so every row gets the same shop id
            // and creator name.
            VUser user = UserManager.CurrentUser;
            int shopId = user.ShopId;
            string userName = user.UserName;
            foreach (VCustomerReturnOrderDetails o in details)
            {
                // Each grid row is copied into a new object, so the grid's own items are not
                // changed by the fields stamped below.
                VCustomerReturnOrderDetails detail = new VCustomerReturnOrderDetails();
                detail.NextStateId = o.NextStateId;
                detail.ProductGuid = o.ProductGuid;
                // A fresh GUID is made per row, so two rows never share a serial number even when
                // they come from the same product.
                detail.SerialNumber = Guid.NewGuid().ToString();
                detail.ProductId = o.ProductId;
                detail.ProductName = o.ProductName.ObjToString();
                detail.Quantity = o.Quantity;
                detail.Price = o.Price;
                detail.BuyDt = o.BuyDt;
                detail.SaleDt = o.SaleDt;
                detail.ExpirationDate = o.ExpirationDate;
                detail.InvoiceNo = o.InvoiceNo.ObjToString();
                detail.BarCode = o.BarCode.ObjToString();
                detail.ProductConfig = o.ProductConfig.ObjToString();
                detail.ProductAddend = o.ProductAddend.ObjToString();
                detail.ProductProblems = o.ProductProblems.ObjToString();
                // The warehouse comes from the form's combo box, not from the row, so all rows go
                // to the selected warehouse.
                detail.WarehouseId = cboWarehouse.Tag.ToInt();
                detail.SupplierId = o.SupplierId;
                detail.SupplierName = o.SupplierName.ObjToString();
                detail.ReceiveUser = o.ReceiveUser.ObjToString();
                detail.ReceiveDt = o.ReceiveDt;
                detail.WarrantyId = o.WarrantyId;
                detail.WarrantyName = o.WarrantyName.ObjToString();
                detail.DetailsRemark = o.DetailsRemark.ObjToString();
                detail.ServiceLevel = o.ServiceLevel;
                detail.ReceiveModeName = o.ReceiveModeName.ObjToString();
                detail.ReceiveModeId = o.ReceiveModeId;
                detail.RepairUser = o.RepairUser.ObjToString();
                detail.ShopId = shopId;
                detail.CreatedUser = userName;
                detail.GoodType = o.GoodType;
                // Reminding is switched on only when a planned completion date was entered.
                detail.IsRemind = o.PlanCompleteDt != null;
                detail.PlanCompleteDt = o.PlanCompleteDt;
                detail.CommodityType = CommodityType.Customer.GetValue();
                // New customer returns start with one return and no sends.
                detail.ReturnTimes = 1;
                detail.SendTimes = 0;
                detail.QCUserName = o.QCUserName;

                retlst.Add(detail);
            }
            return retlst;
        }
        private void LoadCustomerData()
        {
            // When IsLoadDefaultData is false the method does nothing, so neither the customer
            // fields nor the grid change.
            if (!IsLoadDefaultData)
            {
                return;
            }
            string customerCode = cboCustomer.Text.Trim();
            if (!customerCode.HasValue())
            {
                ClearCustomerInfo();
                return;
            }
            // The typed text is matched against CustomerName; FirstOrDefault takes the first match
            // when several customers share that name.
            VCustomer customer = CustomerManager.ToTable.Where(c => c.CustomerName == customerCode).FirstOrDefault();
            if (customer == null)
            {
                // An unknown name clears Tag, so later checks of cboCustomer.Tag see no selected
                // customer.
                cboCustomer.Tag = null;
                ClearCustomerInfo();
            }
            else
            {
                cboCustomer.Tag = customer.CustomerId;
                txtCustomerTel.Text = customer.Tel;
                txtCustomerUser.Text = customer.ContactUser;
                cboCustomerWebType.Text = customer.WebType;
                txtCustomerWebId.Text = customer.WebId;
                txtCustomerAddress.Text = customer.Address;
            }
            // Runs on both the found and the not-found path: changing the customer always empties
            // the detail rows, and the data source is set again so the grid shows the empty list.
            DetailItems.Clear();
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        /// <summary>
        /// 清空客户信息
        /// </summary>
        private void ClearCustomerInfo()
        {
            txtCustomerTel.Text = "";
            txtCustomerUser.Text = "";
            cboCustomerWebType.Tag = "";
            txtCustomerWebId.Text = "";
            txtCustomerAddress.Text = "";
        }

        protected override void Edit(int primaryKeyValue = 0)
        {
            // A product can only be picked once a customer name is entered; otherwise the user is
            // prompted and focus moves to the customer box.
            if (!cboCustomer.Text.Trim().HasValue())
            {
                MsgBox(string.Format(StringRes.邀请你编辑字段, lblCustomer.Text, StringRes.再编辑你要的资料));
                cboCustomer.Focus();
            }
            else
            {
                // The dialog gets the current row count, and AddRow is hooked to DataChanged so
                // each selection is added to this grid while the dialog stays modal.
                ProductSelectHelperFrm phFrm = new ProductSelectHelperFrm(dgv.DataRowCount);
                phFrm.DataChanged += AddRow;
                phFrm.ShowDialog(this);
            }
        }

        protected override void LoadRptData()
        {
            // The order report template is named after this form and read from
            // ReportHelper.ReportPath.
            Report.LoadFromFile(ReportHelper.ReportPath + "CustomerReturnOrderFrm.grf");
        }
        protected override void ReportFetchRecord()
        {
            // The report rows come from the order's saved list, fetched by PrimaryKeyValue, not
            // from the unsaved grid contents.
            List<VCustomerReturnOrderList> details = CustomerReturnOrderManager.GetList(PrimaryKeyValue);
            DataTable data = details.ToDataTable();
            Report.LoadDataSource(data);
        }
        /// <summary>
        /// 获取当前记录的序列号
        /// </summary>
        private void ReportFetchCurrentRecordGuid()
        {
            // Passes false to GetDataTableSelectRowsList; the all-records variant below differs
            // only by passing true.
            DataTable data = dgv.GetDataTableSelectRowsList("ProductGuid", false);
            ReportProductGuid.LoadDataSource(data);
        }

        private void LoadReportProductGuidData()
        {
            // The current-record and all-records guid reports share the same ProductGuid template.
            ReportProductGuid.LoadFromFile(ReportHelper.ReportPath + ZalbeRio.BLL.ModuleID.ProductGuid + ".grf");
        }

        private void ReportFetchAllRecordGuid()
        {
            DataTable data = dgv.GetDataTableSelectRowsList("ProductGuid", true);
            ReportAllProductGuid.LoadDataSource(data);
        }
        private void LoadReportAllProductGuidData()
        {
            ReportAllProductGuid.LoadFromFile(ReportHelper.ReportPath + ZalbeRio.BLL.ModuleID.ProductGuid + ".grf");
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //监控扫描条码
            if (txtBarCode.Focused)
            {
                // Only Enter in the barcode box is intercepted; every other key, and Enter in
                // other controls, goes to the base form.
                if (keyData == Keys.Return)
                {
                    if (!txtBarCode.Text.HasValue())
                    {
                        lblBarCodeTip.Text = StringRes.加载成功;
                        // Each handled path returns without calling base, so the base form's own
                        // Enter handling is skipped here.
                        return false;
                    }
                    string barCode = txtBarCode.Text;
                    // IsExistsBarCode gets the tip label and reports whether the code is already
                    // in the grid; a duplicate stops here.
                    if (IsExistsBarCode(dgv, barCode, lblBarCodeTip))
                    {
                        return false;
                    }
                    //客户退货单条码
                    VCustomerReturnOrderList customerReturnOrder = CustomerReturnOrderManager.CustomerReturnOrderList_GetByPrimaryKey(barCode);
                    if (customerReturnOrder != null)
                    {
                        // A return order still in repair blocks the scan; a completed or cancelled
                        // one falls through to the sale order lookup and fails there with the
                        // wrong-barcode tip if it is not also a sale order.
                        if (customerReturnOrder.StateId != RepairState.Completed.GetValue() && customerReturnOrder.StateId != RepairState.Cancel.GetValue())
                        {
                            lblBarCodeTip.Text = StringRes.条码返修中;
                            return false;
                        }
                    }
                    //销售单条码
                    VSaleOrderList saleOrderList = SaleOrderManager.SaleOrderList_GetByPrimaryKey(barCode);
                    if (saleOrderList != null)
                    {
                        // With no customer chosen, the sale order's customer is taken over and
                        // loaded.
                        if (!cboCustomer.Tag.ObjToString().HasValue() || !cboCustomer.Text.HasValue())
                        {
                            //切换客户
                            cboCustomer.Text = saleOrderList.CustomerName;
                            LoadCustomerData();
                            // Tag is set after LoadCustomerData, because that call sets Tag from a
                            // name lookup and may set it to null; this makes Tag match the sale
                            // order.
                            cboCustomer.Tag = saleOrderList.CustomerId;
                        }
                        else if (cboCustomer.Tag.ToInt(0) != saleOrderList.CustomerId)
                        {
                            lblBarCodeTip.Text = string.Format(StringRes.客户名称相同后才能扫描, saleOrderList.OrderCode, cboCustomer.Text);
                            txtBarCode.SelectAll();
                            return false;
                        }
                        // After a customer switch, LoadCustomerData has already emptied the grid,
                        // so this product becomes the first row.
                        LoadProduct(saleOrderList);
                        lblBarCodeTip.Text = StringRes.加载成功;
                        txtBarCode.SelectAll();
                        return false;
                    }
                    lblBarCodeTip.Text = StringRes.错误的条码;
                    return false;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 加载商品
        /// </summary>
        private void LoadProduct(VSaleOrderList item)
        {
            // Builds a product from the sale order: the order code becomes the invoice number and
            // the sale price becomes the retail price.
            VProduct p = new VProduct();
            p.BarCode = item.BarCode;
            p.InvoiceNo = item.OrderCode;
            p.RetailPrice = item.Price;
            p.SaleDt = item.SaleDt;
            p.ExpirationDate = item.ExpirationDate;
            p.ProductId = item.ProductId;

            OrderDataEventArgs e = new OrderDataEventArgs();
            // Changed must be true and the list holds exactly one product, the same form as a
            // dialog selection, so AddRow treats both alike.
            e.Changed = true;
            e.ProductList = new List<VProduct>() { p };
            AddRow(e);
        }

        /// <summary>
        /// 切换客户名称
        /// </summary>
        private void tmrQuery_Tick(object sender, EventArgs e)
        {
            // A negative or zero value means LastLoadCustomerDt has passed, so the lookup waits
            // until that moment.
            double m = (LastLoadCustomerDt - DateTime.Now).TotalMilliseconds;
            if (IsLoadCustomer && m <= 0)
            {
                if (!string.IsNullOrEmpty(cboCustomer.Text) && CustomerManager.ToTable != null)
                {
                    // Matches on CustomerCode, not on name; the text is left as it is when nothing
                    // matches.
                    VCustomer customer = CustomerManager.ToTable.Where(c => c.CustomerCode == cboCustomer.Text).FirstOrDefault();
                    if (customer != null)
                    {
                        int selectStart = cboCustomer.Text.Length;
                        cboCustomer.Text = customer.CustomerCode;
                        // Because the match needs equal text, the selection start and end
                        // coincide; for "C01" both are 3, so the caret sits at the end with
                        // nothing selected.
                        int selectLength = customer.CustomerCode.Length - selectStart;
                        cboCustomer.SelectionStart = selectStart;
                        cboCustomer.SelectionLength = selectLength;
                    }
                }
                // The flag is cleared whether or not a customer matched, so each request runs at
                // most one lookup.
                IsLoadCustomer = false;
            }
        }

        /// <summary>
        /// 加载下拉列表框
        /// </summary>
        private void LoadCombobox()
        {
            //下拉列表
            LoadDataHelper.LoadReceiveMode(dgv);
            LoadDataHelper.LoadGoodTypeGridData_BadFirst(dgv);
            // Only the next states that follow RepairState.CustomerReturn are offered in the grid.
            LoadDataHelper.LoadNextState(dgv, RepairState.CustomerReturn);
            LoadDataHelper.LoadServiceLevel(dgv);
            LoadDataHelper.LoadWarranty(dgv);
            // ProductConfig, ProductAddend and ProductProblems get multi-select check lists filled
            // from their own modules.
            dgv.SetDataCheckBoxList("ProductConfig", "", ModuleID.ProductConfigHelper, DevExpress.XtraEditors.Controls.TextEditStyles.Standard, true, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            dgv.SetDataCheckBoxList("ProductAddend", "", ModuleID.ProductAddend, DevExpress.XtraEditors.Controls.TextEditStyles.Standard, true, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            dgv.SetDataCheckBoxList("ProductProblems", "", ModuleID.ProductProblems, DevExpress.XtraEditors.Controls.TextEditStyles.Standard, true, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            dgv.SetDateTime("PlanCompleteDt", "", DevExpress.XtraEditors.Controls.TextEditStyles.Standard, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
        }
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            //按键是否是Enter
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus down one row only when the Quantity column is focused.
                if (dgv.FocusedColumn.FieldName == "Quantity")
                {
                    if (dgv.FocusedRowHandle <= dgv.DataRowCount)
                    {
                        dgv.FocusedRowHandle = dgv.FocusedRowHandle + 1;
                    }
                }
            }
        }
        #endregion
    }
}
