/*
 * Supplies payment order detail rows to a report, keeps a running total of the detail amounts, and
 * responds to a change of supplier. GetDetails copies each grid row into a new detail object
 * stamped with the current order id, object type, business type and time, and LoadRptData
 * registers that list with the report. ReportFetchRecord instead registers the saved records for
 * the current primary key as a DataTable. LoadCombobox attaches a spin editor to the TotalMoney
 * column so that every edit reruns the sum into txtTotalMoney. Editing the object name reloads the
 * supplier's contact user, or clears the related header fields, and then empties the detail grid.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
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
    public partial class PaymentMoneyOrderFrm : BaseOrderFrm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<VPaymentOrderDetails> GetDetails()
        {
            // The grid's data source is read as a list of details and copied row by row, so each
            // copy carries the current header values and not the row's own.
            List<VPaymentOrderDetails> source = gcMain.DataSource as List<VPaymentOrderDetails>;
            List<VPaymentOrderDetails> list = new List<VPaymentOrderDetails>();

            VUser currentUser = UserManager.CurrentUser;
            int shopId = currentUser.ShopId;
            string userName = currentUser.UserName;
            foreach (VPaymentOrderDetails item in source)
            {
                VPaymentOrderDetails item2 = new VPaymentOrderDetails
                {
                    SerialNumber = item.SerialNumber,
                    ProductGuid = item.ProductGuid,
                    OrderId = txtOrderCode.Tag.ToInt(0),
                    ProductName =item.ProductName.ObjToString(""),
                    ObjectType = CurrentObjectType.GetValue(),
                    BusinessType = CurrentBusinessType.GetValue(),
                    TotalMoney = item.TotalMoney,
                    DetailsRemark = item.DetailsRemark.ObjToString(""),
                    CreatedDt = DateTime.Now
                };
                list.Add(item2);
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gcMain_TextChanged(object sender, EventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCombobox()
        {
            RepositoryItemSpinEdit repositoryItemSpinEdit = new RepositoryItemSpinEdit();
            // Each value change in a money cell triggers a full re-sum through TotalMoney.
            repositoryItemSpinEdit.EditValueChanged += new EventHandler(OnTotalMoney);
            if (dgv.Columns["TotalMoney"] != null)
            {
                dgv.Columns["TotalMoney"].ColumnEdit = repositoryItemSpinEdit;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTotalMoney(object sender, EventArgs e)
        {
            TotalMoney();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TotalMoney()
        {
            // The active editor is refreshed before the column values are read.
            dgv.RefreshEditor(true);
            // DefaultIfEmpty makes an empty grid sum to 0. Rows of 100 and 25.5 give 125.5.
            txtTotalMoney.Value = dgv.GetDecimalList("TotalMoney").DefaultIfEmpty(decimal.Zero).Sum();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadRptData()
        {
            Report.RegisterData(GetDetails());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ReportFetchRecord()
        {
            DataTable dataSource = PaymentOrderManager.GetList(PrimaryKeyValue).ToDataTable();
            Report.RegisterData(dataSource);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cboObjectName_TextChanged(object sender, EventArgs e)
        {
            LoadSupplierData();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSupplierData()
        {
            // Nothing happens unless default data loading is enabled.
            if (!IsLoadDefaultData)
            {
                return;
            }
            int supplierId = cboObjectName.Tag.ToInt(0);
            // A Tag that converts to zero or less counts as no supplier, so the header fields are
            // reset.
            if (supplierId <= 0)
            {
                ClearSupplierInfo();
                return;
            }
            VSupplier supplier = SupplierManager.Get(supplierId);
            if (supplier != null)
            {
                cboReceiveUser.EditValue = supplier.ContactUser;
            }
            else
            {
                ClearSupplierInfo();
            }
            // The details are cleared in both branches. Rebinding the same list and refreshing
            // redraws the grid empty for the new supplier.
            DetailItems.Clear();
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearSupplierInfo()
        {
            cboSummary.ResetText();
            cboReceiveUser.ResetText();
            cboPayUser.ResetText();
            cboPaymentMode.ResetText();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit dispose, before the base
            // class runs its own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
