using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.Common;
using ZalbeRio.Config;
using ZalbeRio.Api.Data;
using System.ServiceModel;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using System.ComponentModel;

namespace RaldeRel
{
    public partial class SystemSettingFrm : BaseFrm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadData()
        {
            this.txtPageSize.Value = ParseInt(GetSetting(SettingName.PageSize), 50);
            this.txtOutXlsPath.Text = GetSetting(SettingName.Default_OutExcelFilePath);
            this.txtReportCompanyAddress.Text = GetSetting(SettingName.ReportCompanyAddress);
            this.txtReportHeader.Text = GetSetting(SettingName.ReportCompanyName);
            txtMainDataDays.Value = ConfigManager.GetValueToInt("MainDataDays", 10).Value;
            this.txtLoadLogDays.Value = ParseNumber(GetSetting(SettingName.WorkLogDataDays), 1);
            this.cboNavigationShowMode.SelectedIndex = ParseInt(GetSetting(SettingName.NavigationShowMode), 1);
            this.txtReportHeader.Text = GetConfigValue(GetText(7724));
            this.txtReportCompanyAddress.Text = GetConfigValue(GetText(7752));
            this.chkPageSize.Checked = GetConfigBool(GetText(7796), false);
            this.chkBarCodeAllowEmpty.Checked = GetConfigBool(SettingName.BarCodeAllowEmpty, false);
            this.cboSynEnabled.SelectedIndex = (GetConfigBool(GetText(8302), false) ? 0 : 1);
            string synUrl = GetConfigValue(GetText(8208));
            if (!IsNotEmpty(synUrl))
            {
                this.txtSynUrl.Text = ProductItem.SynUrl;
            }
            else
            {
                this.txtSynUrl.Text = synUrl;
            }
            this.txtCustomerKey.Text = GetConfigValue(GetText(77952));
            this.txtCompanyName.Text = GetConfigValue(GetText(6764));
            this.txtContactUser.Text = GetConfigValue(GetText(73974));
            this.txtTel.Text = GetConfigValue(GetText(6790));
            this.txtAddress.Text = GetConfigValue(GetText(6800));
            this.txtMessageAttachment.Value = GetMessageAttachmentMax();
            this.chkAutoRepairSelfCheck.Checked = GetAutoRepairSelfCheck();
            ComboBoxEditHelper.SetSelectItem(this.cboCustomerReturnOrderUpdate, (int?)(int)GetCustomerReturnOrderUpdate(), 0);
            ComboBoxEditHelper.SetSelectItem(this.cboSendSupplierOrderUpdate, (int?)(int)GetSendSupplierOrderUpdate(), 0);
            ComboBoxEditHelper.SetSelectItem(this.cboSupplierReturnOrderUpdate, (int?)(int)GetSupplierReturnOrderUpdate(), 0);
            ComboBoxEditHelper.SetSelectItem(this.cboSendCustomerOrderUpdate, (int?)(int)GetSendCustomerOrderUpdate(), 0);
            ComboBoxEditHelper.SetSelectItem(this.cboRepairQuoteOrder, (int?)(int)GetRepairQuoteOrderUpdate(), 0);
            ComboBoxEditHelper.SetSelectItem(this.cboRKOrderUpdate, (int?)(int)GetRKOrderUpdate(), 0);
            ComboBoxEditHelper.SetSelectItem(this.cboCKOrderUpdate, (int?)(int)GetCKOrderUpdate(), 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadDefaultData()
        {
            List<MyListItem> values = EnumExtensions.GetListItem(UpdateLaterEvent.CheckAndClose, false);
            ComboBoxEditHelper.LoadData(cboCustomerReturnOrderUpdate, values, true, TextEditStyles.DisableTextEditor);
            cboCustomerReturnOrderUpdate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComboBoxEditHelper.LoadData(cboSendSupplierOrderUpdate, values, true, TextEditStyles.DisableTextEditor);
            cboSendSupplierOrderUpdate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComboBoxEditHelper.LoadData(cboSupplierReturnOrderUpdate, values, true, TextEditStyles.DisableTextEditor);
            cboSupplierReturnOrderUpdate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComboBoxEditHelper.LoadData(cboSendCustomerOrderUpdate, values, true, TextEditStyles.DisableTextEditor);
            cboSendCustomerOrderUpdate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComboBoxEditHelper.LoadData(cboRepairQuoteOrder, values, true, TextEditStyles.DisableTextEditor);
            cboRepairQuoteOrder.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComboBoxEditHelper.LoadData(cboRKOrderUpdate, values, true, TextEditStyles.DisableTextEditor);
            cboRKOrderUpdate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComboBoxEditHelper.LoadData(cboCKOrderUpdate, values, true, TextEditStyles.DisableTextEditor);
            cboCKOrderUpdate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSynProduct()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += this.SynProduct_DoWork;
            backgroundWorker.RunWorkerCompleted += this.SynProduct_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SynProduct_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.SynProduct();
                return;
            }
            catch (Exception)
            {
                return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SynProduct_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                throw e.Error;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SynProduct()
        {
            try
            {
                this.btnTrySyn.Enabled = false;
                this.btnTrySyn.Text = GetText(78134);
                foreach (DBSynProductState dbsynProductState in SynManager.GetNotSynProductList(1))
                {
                    ReturnInfo returnInfo = dbsynProductState.SynProduct();
                    if (returnInfo.Fail)
                    {
                        string[] array = returnInfo.ToString().Split(new char[]
                        {
                            ','
                        });
                        if (array != null)
                        {
                            if (array.Length != 0)
                            {
                                if (array[0] != GetText(1696))
                                {
                                    HandleFailedNo(dbsynProductState.MainNo + "");
                                    if (BaseFrm.MsgBox(GetText(78152), MsgType.Ask, null))
                                    {
                                        HandleFailedQuery(GetText(78188) +
                                                          ProductItem.WebQueryOrderUrl +
                                                          dbsynProductState);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseFrm.MsgBox(GetText(78242) + ex.GetDesc(), MsgType.Error, null);
            }
            finally
            {
                this.btnTrySyn.Enabled = true;
                this.btnTrySyn.Text = GetText(78254);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnRepairStateInfo_Click(object sender, EventArgs e)
        {
            new RepairStateInfoFrm().ShowDialog(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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
