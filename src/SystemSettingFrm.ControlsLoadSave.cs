/*
 * Backs the system settings form by loading its values when it opens and writing them back to
 * configuration when the user saves. The form then locks the export path box and selects the first
 * sync option before filling the controls from defaults and stored data. Saving checks trial
 * status and modify rights first, then batches most values through CommonHelper.SetDefaultValue
 * into ConfigManager.Update and writes the rest one key at a time. Other handlers clear the grid
 * layout and login user caches, open help pages in the browser, switch sync controls on or off
 * from the sync combo, test product sync, and pick the Excel export folder.
 */
#region Using Namespace

using System;
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using ZalbeRio;
using ZalbeRio.BLL;

using ZalbeRio.Common;
using ZalbeRio.Config;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using RaldeRel;


#endregion

namespace RaldeRel
{
    public partial class SystemSettingFrm : BaseFrm
    {
        #region Controls - Load - Save

        // 这里放置控件
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-style control fields; each page of the tab control groups one area of settings,
        /// and every value saved in btnUpdate_Click is read straight from these controls.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tpBase;
        private DevExpress.XtraEditors.LabelControl lblOutXlsPath;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SpinEdit txtLoadLogDays;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.SpinEdit txtMainDataDays;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraTab.XtraTabPage tpCache;
        private DevExpress.XtraEditors.SimpleButton btnClearGridCache;
        private DevExpress.XtraEditors.SimpleButton btnClearLoginUserCache;
        private DevExpress.XtraTab.XtraTabPage tpReport;
        private DevExpress.XtraEditors.TextEdit txtReportHeader;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.TextEdit txtReportCompanyAddress;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.CheckEdit chkPageSize;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage tpSyn;
        private DevExpress.XtraEditors.SimpleButton btnTrySyn;
        private System.Windows.Forms.LinkLabel lnkQueryOrder;
        private System.Windows.Forms.LinkLabel lnkSynHelp;
        /// <summary>
        /// Index 0 means sync is enabled: saving turns it into SynOutEnabled "True", and the change
        /// handler unlocks the sync URL and test button only at index 0.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboSynEnabled;
        private DevExpress.XtraEditors.LabelControl lblSynEnabled;
        private DevExpress.XtraEditors.LabelControl lblSynUrl;
        private DevExpress.XtraEditors.LabelControl lblCustomerKey;
        private DevExpress.XtraEditors.TextEdit txtSynUrl;
        private DevExpress.XtraEditors.TextEdit txtCustomerKey;
        /// <summary>
        /// Set read-only on load, so its text only changes through the folder dialog in
        /// txtOutXlsPath_ButtonClick.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit txtOutXlsPath;
        private DevExpress.XtraTab.XtraTabPage tpCompany;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtContactUser;
        private DevExpress.XtraEditors.LabelControl lblContactUser;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl lblTel;
        private DevExpress.XtraEditors.TextEdit txtCompanyName;
        private DevExpress.XtraEditors.LabelControl lblCompanyName;
        private DevExpress.XtraEditors.SpinEdit txtMessageAttachment;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkAutoRepairSelfCheck;
        private DevExpress.XtraTab.XtraTabPage tpOrder;
        private DevExpress.XtraEditors.GroupControl gpOrder;
        private DevExpress.XtraEditors.ComboBoxEdit cboSendCustomerOrderUpdate;
        private DevExpress.XtraEditors.LabelControl lblSendCustomerOrder;
        private DevExpress.XtraEditors.ComboBoxEdit cboSupplierReturnOrderUpdate;
        private DevExpress.XtraEditors.LabelControl lblSupplierReturnOrder;
        private DevExpress.XtraEditors.ComboBoxEdit cboSendSupplierOrderUpdate;
        private DevExpress.XtraEditors.LabelControl lblSendSupplierOrder;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerReturnOrderUpdate;
        private DevExpress.XtraEditors.LabelControl lblCustomerReturnOrder;
        private DevExpress.XtraEditors.ComboBoxEdit cboCKOrderUpdate;
        private DevExpress.XtraEditors.LabelControl lblCKOrder;
        private DevExpress.XtraEditors.ComboBoxEdit cboRKOrderUpdate;
        private DevExpress.XtraEditors.LabelControl lblRKOrder;
        private DevExpress.XtraEditors.ComboBoxEdit cboPaymentMoneyOrder;
        private DevExpress.XtraEditors.LabelControl lblPaymentMoneyOrder;
        private DevExpress.XtraEditors.ComboBoxEdit cboReceiveMoneyOrder;
        private DevExpress.XtraEditors.LabelControl lblReceiveMoneyOrder;
        private DevExpress.XtraEditors.CheckEdit chkBarCodeAllowEmpty;
        private DevExpress.XtraEditors.SimpleButton btnRepairStateInfo;
        private DevExpress.XtraEditors.SpinEdit txtPageSize;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkAllowMessageSound;
        /// <summary>
        /// Saved as the selected index rather than the displayed text, so the order of its items
        /// decides which mode each stored number means.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboNavigationShowMode;
        private DevExpress.XtraEditors.LabelControl lblNavShowMode;
        private DevExpress.XtraEditors.ComboBoxEdit cboRepairQuoteOrder;
        private DevExpress.XtraEditors.LabelControl lblRepairQuoteOrder;
        private DevExpress.XtraTab.XtraTabPage tpTB;
        private DevExpress.XtraEditors.LabelControl lblTBApi;
        /// <summary>
        /// Optional address; an empty value is not written on save, and a value that is not an
        /// absolute URI is not written either.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtTBApi;

        /// <summary>
        /// 载入事件
        /// </summary>
        private void SystemSettingFrm_Load(object sender, EventArgs e)
        {
            // Static setting that switches off cross-thread checks for every control in the
            // process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;

            SetFromInfo(this, "系统设置", this.Icon.ToBitmap());
            txtOutXlsPath.Properties.ReadOnly = true;
            // Selects the enabled option before the loaders run, so they can still change it; if
            // the index changes, the selection-changed handler also unlocks the sync URL and test
            // button.
            cboSynEnabled.SelectedIndex = 0;
            // Defaults are loaded before stored data, so values loaded later replace them on the
            // same controls.
            LoadDefaultData();
            LoadData();
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Both guards return before anything is written, so a trial stop or missing modify
            // right leaves the configuration untouched.
            if (RegHelper.IsTrialTip(true))
                return;

            if (!IsAuthority(this.CurrentModuleId, ActionType.Modify, true))
                return;

            try
            {
                // These settings are written together as one batch, each with a description, after
                // SetDefaultValue has processed the list.
                List<CacheSettingItem> items = new List<CacheSettingItem>()
                {
                    new CacheSettingItem(SettingName.Default_OutExcelFilePath, txtOutXlsPath.Text, "默认导出Excel的路径"),

                    new CacheSettingItem(SettingName.WorkLogDataDays, txtLoadLogDays.Value.ToString(), "作业日志记录的保存天数，小于等于0则不限制"),

                    new CacheSettingItem(SettingName.UpdateLaterCustomerReturnOrder,   cboCustomerReturnOrderUpdate.GetValueToString("")    ,"客户收货单更新配置"),
                    new CacheSettingItem(SettingName.UpdateLaterSendSupplierOrder,   cboSendSupplierOrderUpdate.GetValueToString("")        ,"送厂维修单更新配置"),
                    new CacheSettingItem(SettingName.UpdateLaterSupplierReturnOrder,   cboSupplierReturnOrderUpdate.GetValueToString("")    ,"返厂收货单更新配置"),
                    new CacheSettingItem(SettingName.UpdateLaterSendCustomerOrder,   cboSendCustomerOrderUpdate.GetValueToString("")        ,"返客维修单更新配置"),
                    new CacheSettingItem(SettingName.UpdateLaterRepairQuoteOrder,   cboRepairQuoteOrder.GetValueToString("")                ,"报价单更新配置"),
                    new CacheSettingItem(SettingName.UpdateLaterRKOrder,   cboRKOrderUpdate.GetValueToString("")                            ,"入库单更新配置"),
                    new CacheSettingItem(SettingName.UpdateLaterCKOrder,   cboCKOrderUpdate.GetValueToString("")                            ,"出库单更新配置"),

                    new CacheSettingItem(SettingName.PageSize, txtPageSize.Value.ToString()  ,"每页显示的记录数"),
                    new CacheSettingItem(SettingName.NavigationShowMode, cboNavigationShowMode.SelectedIndex.ToString()  ,"左侧导航模式"),
                };

                // Runs on the whole list before it is written, so anything it changes in the items
                // is what gets stored.
                CommonHelper.SetDefaultValue(items);
                ConfigManager.Update(items);

                // From here on each setting is written with its own call, so an exception part way
                // through leaves the earlier calls done; the catch below does no rollback.
                ConfigManager.Update(SettingName.ReportHeader, txtReportHeader.Text);
                ConfigManager.Update(SettingName.ReportCompanyAddress, this.txtReportCompanyAddress.Text);
                ConfigManager.Update(SettingName.PageSize, chkPageSize.Checked.ToString());

                // Stored as a boolean string: index 0 gives "True", any other index gives "False".
                ConfigManager.Update(SettingName.SynOutEnabled, (cboSynEnabled.SelectedIndex == 0).ToString());
                ConfigManager.Update(SettingName.SynUrl, txtSynUrl.Text);

                ConfigManager.Update(SettingName.WorkDataDays,  txtMainDataDays.Value.ToString()); 
                ConfigManager.Update(SettingName.CompanyName, txtCompanyName.Text); 
                ConfigManager.Update(SettingName.ContactUser, txtContactUser.Text ); 
                ConfigManager.Update(SettingName.Tel, this.txtTel.Text); 
                ConfigManager.Update(SettingName.Address, this.txtAddress.Text);

                // An empty box skips the update entirely rather than storing an empty address.
                if (!string.IsNullOrEmpty(txtTBApi.Text))
                {
                    // Requires a full absolute URI; a bare host name with no scheme fails, shows a
                    // message, and saving carries on, so the success message still appears
                    // afterwards.
                    if (Uri.IsWellFormedUriString(txtTBApi.Text, UriKind.Absolute))
                        ConfigManager.Update(SettingName.TBApi, txtTBApi.Text);
                    else
                        MsgBox("淘宝API地址格式不正确！");
                }

                // Passed as the spin editor's numeric value, and the two checkboxes below as
                // booleans, rather than as strings like the batch above.
                ConfigManager.Update(SettingName.MessageAttachmentMaxSize, txtMessageAttachment.Value);
                ConfigManager.Update(SettingName.AutoRepairSelfCheck, this.chkAutoRepairSelfCheck.Checked);
                ConfigManager.Update(SettingName.BarCodeAllowEmpty, chkBarCodeAllowEmpty.Checked);
                
                MsgBox("保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception from the writes above is shown only by its message text.
                MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// 删除所有表格布局
        /// </summary>
        private void btnClearGridCache_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure is caught without keeping the exception, so the user only sees a
                // generic failure message.
                GridManager.ClearCache();
                MsgBox("清除成功！");
            }
            catch
            {
                MsgBox("清除失败！");
            }
        }

        /// <summary>
        /// Clears the login user cache, with the same catch-all reporting as the grid cache button.
        /// </summary>
        private void btnClearLoginUserCache_Click(object sender, EventArgs e)
        {
            try
            {
                LoginUserManager.ClearCache();
                MsgBox("清除成功！");
            }
            catch
            {
                MsgBox("清除失败！");
            }
        }

        private void lnkSynHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The page name is appended to the site address as given, so the address must already
            // end with a path separator for the link to resolve.
            System.Diagnostics.Process.Start(ProductItem.WebSite + "SynHelp.html");
        }

        private void lnkQueryOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the order query address with the default shell handler.
            System.Diagnostics.Process.Start(ProductItem.WebQueryOrderUrl);
        }

        /// <summary>
        /// Keeps the URL box and test button in step with the combo: only index 0 makes the URL
        /// editable and enables testing.
        /// </summary>
        private void cboSynEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSynEnabled.SelectedIndex == 0)
            {
                txtSynUrl.Properties.ReadOnly = false;
            }
            else
            {
                txtSynUrl.Properties.ReadOnly = true;
            }
            // Same condition as above, so the button is enabled exactly when the URL box is
            // editable.
            btnTrySyn.Enabled = cboSynEnabled.SelectedIndex == 0;

        }
        private void btnTrySyn_Click(object sender, EventArgs e)
        {
            // Checked again here because the handler can run even when the combo is not at index
            // 0; in that case it only shows a message and stops.
            if (cboSynEnabled.SelectedIndex != 0)
            {
                MsgBox("尝试发送空产品信息");
                return;
            }

            // Stops before syncing when the URL box is empty; the label is passed along with the
            // box.
            if (TextEditHelper.IsNullOrEmpty(this.txtSynUrl, lblSynUrl))
                return;

            // Runs the sync with the URL as it stands in the box, which may not have been saved
            // yet.
            DoSynProduct();
        }

        private void txtOutXlsPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            FolderBrowserDialog ofd = new FolderBrowserDialog();
            ofd.Description = "请选择导出Excel文件的默认目录";

            var dialogResult = ofd.ShowDialog();
            // Accepts either OK or Yes as confirmation; any other result leaves the current path
            // unchanged.
            if (dialogResult == System.Windows.Forms.DialogResult.Yes || dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Adds a trailing backslash so the stored folder ends with a separator, e.g. a
                // selected "D:\Exports" is saved as "D:\Exports\".
                this.txtOutXlsPath.Text = ofd.SelectedPath + @"\";
            }
        }

        #endregion
    }
}
