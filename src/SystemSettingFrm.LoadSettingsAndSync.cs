/*
 * Fills the system settings form from stored configuration and uploads pending product-state
 * records in the background. LoadDefaultData gives the seven update-later combo boxes their item
 * list, and LoadData then selects saved values in them, so the list has to be loaded first.
 * DoSynProduct starts a BackgroundWorker whose DoWork runs SynProduct off the UI thread, and
 * SynProduct sends every control change and message box back through Invoke. Each pending record
 * goes to the data service and is marked uploaded on success, or on a failure message whose first
 * comma-separated part is non-empty.
 */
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
            // Passes 50 as the default page size for StrExt.ToInt when the stored text is used.
            this.txtPageSize.Value = StrExt.ToInt(CommonHelper.GetDefaultValue(SettingName.PageSize), 50);
            this.txtOutXlsPath.Text = CommonHelper.GetDefaultValue(SettingName.Default_OutExcelFilePath);
            this.txtReportCompanyAddress.Text = CommonHelper.GetDefaultValue(SettingName.ReportCompanyAddress);
            this.txtReportHeader.Text = CommonHelper.GetDefaultValue(SettingName.ReportCompanyName);
            // GetValueToInt returns a nullable int with 10 supplied as its default, and .Value
            // unwraps it.
            txtMainDataDays.Value = ConfigManager.GetValueToInt(SettingName.WorkDataDays, 10).Value;
            this.txtLoadLogDays.Value = Utils.ToInt(CommonHelper.GetDefaultValue(SettingName.WorkLogDataDays), 1);
            // The stored navigation mode is used directly as a list position, so it must fall
            // inside the combo's item range.
            this.cboNavigationShowMode.SelectedIndex = StrExt.ToInt(CommonHelper.GetDefaultValue(SettingName.NavigationShowMode), 1);
            // Assigns the header and address again, this time from ConfigManager, replacing the
            // CommonHelper values set above; these later values are what the form shows.
            this.txtReportHeader.Text = ConfigManager.GetValueToString(SettingName.ReportHeader);
            this.txtReportCompanyAddress.Text = ConfigManager.GetValueToString(SettingName.ReportCompanyAddress);
            this.chkPageSize.Checked = ConfigManager.GetValueToBool(SettingName.PageSize, false);
            this.chkBarCodeAllowEmpty.Checked = ConfigManager.GetValueToBool(SettingName.BarCodeAllowEmpty, false);
            // Index 0 stands for sync enabled and 1 for disabled, so the combo's items must stay
            // in that order.
            this.cboSynEnabled.SelectedIndex = (ConfigManager.GetValueToBool(SettingName.SynOutEnabled, false) ? 0 : 1);
            string synUrl = ConfigManager.GetValueToString(SettingName.SynUrl);
            // When no sync URL is stored, the product's built-in sync address is shown instead.
            if (!StrExt.HasValue(synUrl))
            {
                this.txtSynUrl.Text = ProductItem.SynUrl;
            }
            else
            {
                this.txtSynUrl.Text = synUrl;
            }
            // The customer key is read with a literal key string rather than a SettingName member.
            this.txtCustomerKey.Text = ConfigManager.GetValueToString("CustomerKey");
            this.txtCompanyName.Text = ConfigManager.GetValueToString(SettingName.CompanyName);
            this.txtContactUser.Text = ConfigManager.GetValueToString(SettingName.ContactUser);
            this.txtTel.Text = ConfigManager.GetValueToString(SettingName.Tel);
            this.txtAddress.Text = ConfigManager.GetValueToString(SettingName.Address);
            this.txtMessageAttachment.Value = ConfigManager.MessageAttachmentMaxSize;
            this.chkAutoRepairSelfCheck.Checked = ConfigManager.AutoRepairSelfCheck;
            // Each update-later combo is selected by its FormItem value cast to int?, with 0 as
            // the fallback; the combos must already hold the items added by LoadDefaultData.
            ComboBoxEditHelper.SetSelectItem(this.cboCustomerReturnOrderUpdate, (int?)(int)FormItem.UpdateLaterCustomerReturnOrder, 0);
            ComboBoxEditHelper.SetSelectItem(this.cboSendSupplierOrderUpdate, (int?)(int)FormItem.UpdateLaterSendSupplierOrder, 0);
            ComboBoxEditHelper.SetSelectItem(this.cboSupplierReturnOrderUpdate, (int?)(int)FormItem.UpdateLaterSupplierReturnOrder, 0);
            ComboBoxEditHelper.SetSelectItem(this.cboSendCustomerOrderUpdate, (int?)(int)FormItem.UpdateLaterSendCustomerOrder, 0);
            ComboBoxEditHelper.SetSelectItem(this.cboRepairQuoteOrder, (int?)(int)FormItem.UpdateLaterRepairQuoteOrder, 0);
            ComboBoxEditHelper.SetSelectItem(this.cboRKOrderUpdate, (int?)(int)FormItem.UpdateLaterRKOrder, 0);
            ComboBoxEditHelper.SetSelectItem(this.cboCKOrderUpdate, (int?)(int)FormItem.UpdateLaterCKOrder, 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadDefaultData()
        {
            // Builds one enum-derived list, and all seven combos share it.
            List<MyListItem> values = EnumExtensions.GetListItem(UpdateLaterEvent.CheckAndClose, false);
            // TextEditStyle is also set directly after each helper call, which keeps the combos
            // selection-only.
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
            // Creates a new worker on every call; its handlers run SynProduct and then report the
            // result.
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += this.SynProduct_DoWork;
            backgroundWorker.RunWorkerCompleted += this.SynProduct_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SynProduct_DoWork(object sender, DoWorkEventArgs e)
        {
            // SynProduct handles its own errors, and any exception that still escapes it is
            // dropped here, so the worker finishes without an Error.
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
            // Rethrows an error from the worker on the thread that raises RunWorkerCompleted.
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
                // This code runs on the worker thread, so the button is changed through Invoke on
                // the UI thread. Disabling it blocks a second manual sync while this one runs.
                this.Invoke(new Action(() =>
                {
                    this.btnTrySyn.Enabled = false;
                    this.btnTrySyn.Text = "同步中...";
                }));
                // Uploads the records returned as not yet synced, one request per record.
                foreach (DBSynProductState dbsynProductState in SynManager.GetNotSynProductList(1))
                {
                    ReturnInfo returnInfo = DataServiceHelper.SynProductState(dbsynProductState);
                    // A Code of 1 means the service accepted the record.
                    if (returnInfo.Code != 1)
                    {
                        // The message is split on commas. For example, "E1,bad" gives
                        // ["E1","bad"], so the record is marked uploaded and the user is asked. A
                        // message that starts with a comma gives an empty first part, so the
                        // record stays pending for the next sync.
                        string[] array = returnInfo.Message.Split(new char[]
                        {
                            ','
                        });
                        if (array != null)
                        {
                            if (array.Length != 0)
                            {
                                if (array[0] != string.Empty)
                                {
                                    SynManager.UpdateIsUpload(dbsynProductState.PStateId + "");
                                    // Shows the question on the UI thread. The Func<bool> returns
                                    // the user's answer, and the worker waits until the box is
                                    // closed.
                                    if ((bool)this.Invoke(new Func<bool>(() => BaseFrm.MsgBox("同步失败：" + returnInfo.Message + "，是否到网站查询该产品？", MsgType.Ask, null))))
                                    {
                                        // The query URL is the website, then the query path, then
                                        // "?id=" and the record's ProductGuid.
                                        Utils.OpenBrowser(ProductItem.WebSite +
                                                          ProductItem.WebQueryOrderUrl + "?id=" +
                                                          dbsynProductState.ProductGuid);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //同步成功，标记为已上传
                        SynManager.UpdateIsUpload(dbsynProductState.PStateId + "");
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while listing or uploading ends the loop, and any records after it
                // stay pending.
                this.Invoke(new Action(() => BaseFrm.MsgBox("同步失败：" + ex.Message, MsgType.Error, null)));
            }
            finally
            {
                // Runs whether the loop finished or failed, so the button is always enabled again
                // with its normal caption.
                this.Invoke(new Action(() =>
                {
                    this.btnTrySyn.Enabled = true;
                    this.btnTrySyn.Text = "手动同步";
                }));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnRepairStateInfo_Click(object sender, EventArgs e)
        {
            // Opens the dialog modally, owned by this form, and blocks until it closes.
            new RepairStateInfoFrm().ShowDialog(this);
        }
        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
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
