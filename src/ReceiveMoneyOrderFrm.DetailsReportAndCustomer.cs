/*
 * Builds the detail rows of a receive-money order from the grid, keeps the order total in step
 * with the grid's TotalMoney column, feeds the print report and fills the payer from the chosen
 * customer. LoadCombobox hooks a spin editor onto the TotalMoney column so each edit runs
 * TotalMoney, which sums that column into txtTotalMoney. Changing the object name text runs
 * LoadCustomerData, which on a new order copies the customer's contact into the payer box and
 * every detail row, or clears the header fields.
 */
using DevExpress.XtraEditors.Repository;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldeRel
{
    public partial class ReceiveMoneyOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Copies each grid row into a new detail object stamped with the order id held in
        /// txtOrderCode.Tag, the form's current object and business types and the current time; the
        /// grid's own rows are left as they are.
        /// </summary>
        private List<VPaymentOrderDetails> GetDetails() {
					List<VPaymentOrderDetails> list = gcMain.DataSource as List<VPaymentOrderDetails>;
					List<VPaymentOrderDetails> ItemList = new List<VPaymentOrderDetails>();
					VUser currentUser = UserManager.CurrentUser;
					int shopId = currentUser.ShopId;
					string userName = currentUser.UserName;
					foreach (VPaymentOrderDetails item in list) {
						VPaymentOrderDetails model = new VPaymentOrderDetails();
						model.SerialNumber = item.SerialNumber;
						model.ProductGuid = item.ProductGuid; 
						model.OrderId = txtOrderCode.Tag.ToInt(0);
						model.ProductName = item.ProductName.ObjToString("");
						model.ObjectType = CurrentObjectType.GetValue();
						model.BusinessType = CurrentBusinessType.GetValue();
						model.TotalMoney = item.TotalMoney;
						model.DetailsRemark = item.DetailsRemark.ObjToString("");
						model.CreatedDt = DateTime.Now;
						ItemList.Add(model);
					}
					return ItemList;

        }

				private void gcMain_TextChanged(object sender, EventArgs e)
				{

				}

				private void LoadCombobox() {
            RepositoryItemSpinEdit xc = new RepositoryItemSpinEdit();
            // The total is recomputed on every change of a TotalMoney cell; if the grid has no
            // TotalMoney column, the editor is never attached.
            xc.EditValueChanged += OnTotalMoney;
            if (dgv.Columns["TotalMoney"] != null)
            {
                dgv.Columns["TotalMoney"].ColumnEdit = xc;
            }
        }

        private void OnTotalMoney(object sender, EventArgs e) {
            TotalMoney();
        }

        private void TotalMoney() {
            dgv.BestFitColumns();
            // DefaultIfEmpty(0) makes an empty grid total 0; rows of 10 and 5.5 give 15.5.
            txtTotalMoney.EditValue = GridViewHelper.GetDecimalList(dgv, "TotalMoney").DefaultIfEmpty(0).Sum();

        }

        protected override void LoadRptData()
        {

            ReportHelper.LoadReportFile(Report, this.CurrentModuleId);
        }

        protected override void ReportFetchRecord()
        {
            // The rows loaded by the form's primary key are turned into a DataTable for the
            // report.
            List<VPaymentOrderList> List = PaymentOrderManager.GetList(this.PrimaryKeyValue);
            DataTable dt = List.ToDataTable(null);
            Utility.FillRecordToReport(Report, dt);
            
        }

        private void cboObjectName_TextChanged(object sender, EventArgs e)
        {
            LoadCustomerData();
        }

        private void LoadCustomerData()
        {
            VCustomer customer = null;
            // Only a new order is filled; in any other state nothing changes.
            if (this.CurrentEditState == EditStatus.New)
            {
                if (this.IsLoadDefaultData)
                {
                    int id = this.cboObjectName.Tag.ToInt(0);
          
                if (id > 0)
                {
                    customer = this.CurrentObjectType == ObjectType.Customer ? CustomerManager.Get(id) : null;
                }                  
                }


                // customer stays null unless defaults are wanted, the tag holds a positive id and
                // the object type is Customer, so every other case clears the header fields.
                if (customer != null)
                {
                    this.cboPayUser.Text = customer.ContactUser;
                    DetailItems.ForEach(p => p.ReceiveUser = customer.ContactUser);
                    // Refresh so the grid shows the ReceiveUser values just set on the rows.
                    gcMain.RefreshDataSource();
                }
                else
                {
                    ClearCustomerInfo();
                }
            }
           

        }


            private void ClearCustomerInfo()
            {
                this.cboSummary.Text = string.Empty;
                this.cboReceiveUser.Text = string.Empty;
                this.cboPayUser.Text = string.Empty;
                this.cboReceiveMode.Text = string.Empty;
            }

        protected override void Dispose(bool disposing)

        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
