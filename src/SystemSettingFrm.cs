/*
 * Settings dialog that copies the values of its tabbed editors into ConfigManager, one string per
 * setting key, and then closes. Update reads the controls in turn. Text boxes are trimmed, and
 * check boxes become "1" or "0". Drop-downs are stored by selected index or through
 * GetValueToString with an empty default, and spin editors by their numeric EditValue. After the
 * shared settings are written, the login user cache is cleared and the form closes itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraTab;
using System.Web;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Config;
using ZalbeRio.DevControlEx;


namespace RaldeRel
{
    public partial class SystemSettingFrm : BaseFrm
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SystemSettingFrm()
        {
            // InitializeComponent must run first so every editor exists before the Load or click
            // handlers read it.
            InitializeComponent();
        }
        #endregion

        #region 加载窗体
        #endregion

        #region 修改设置信息
        #endregion

        #region 退出
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so edits made in the tabs are discarded.
            this.Close();
        }
        #endregion

        #region 公用方法

        #region 修改设置信息
        /// <summary>
        /// 修改设置信息
        /// </summary>
        protected void Update()
        {
            #region 公共设置信息
            ConfigManager.Update(SettingName.CompanyName, this.txtCompanyName.Text.Trim());
            ConfigManager.Update(SettingName.Tel, this.txtTel.Text.Trim());
            ConfigManager.Update(SettingName.Address, this.txtAddress.Text.Trim());
            ConfigManager.Update(SettingName.ContactUser, this.txtContactUser.Text.Trim());
            // Each CRLF pair becomes the literal "<br />" before storing; the company address on
            // the next line gets the same treatment.
            ConfigManager.Update(SettingName.ReportHeader, this.txtReportHeader.Text.Trim().Replace("\r\n", "<br />"));
            ConfigManager.Update(SettingName.ReportCompanyAddress, this.txtReportCompanyAddress.Text.Trim().Replace("\r\n", "<br />"));
            ConfigManager.Update("AllowMessageSound", this.chkAllowMessageSound.Checked ? "1" : "0");
            ConfigManager.Update(SettingName.BarCodeAllowEmpty, this.chkBarCodeAllowEmpty.Checked ? "1" : "0");
            ConfigManager.Update(SettingName.AutoRepairSelfCheck, this.chkAutoRepairSelfCheck.Checked ? "1" : "0");
            ConfigManager.Update(SettingName.Default_OutExcelFilePath, this.txtOutXlsPath.Text.Trim());
            ConfigManager.Update(SettingName.PageSize, this.chkPageSize.Checked ? "1" : "0");
            ConfigManager.Update(SettingName.NavigationShowMode, this.cboNavigationShowMode.SelectedIndex.ToString());
            // The decimal spin values are stored as text, so 30 becomes "30". The editors limit
            // attachment size to 1–2 and both day counts to 1–30.
            ConfigManager.Update(SettingName.MessageAttachmentMaxSize, this.txtMessageAttachment.EditValue.ToString());
            ConfigManager.Update(SettingName.WorkDataDays, this.txtMainDataDays.EditValue.ToString());
            ConfigManager.Update(SettingName.WorkLogDataDays, this.txtLoadLogDays.EditValue.ToString());

            ConfigManager.Update(SettingName.UpdateLaterSendCustomerOrder, this.cboSendCustomerOrderUpdate.GetValueToString(""));
            ConfigManager.Update(SettingName.UpdateLaterCustomerReturnOrder, this.cboCustomerReturnOrderUpdate.GetValueToString(""));
            ConfigManager.Update(SettingName.UpdateLaterSendSupplierOrder, this.cboSendSupplierOrderUpdate.GetValueToString(""));
            ConfigManager.Update(SettingName.UpdateLaterSupplierReturnOrder, this.cboSupplierReturnOrderUpdate.GetValueToString(""));
            ConfigManager.Update(SettingName.UpdateLaterRepairQuoteOrder, this.cboRepairQuoteOrder.GetValueToString(""));
            ConfigManager.Update(SettingName.UpdateLaterRKOrder, this.cboRKOrderUpdate.GetValueToString(""));
            ConfigManager.Update(SettingName.UpdateLaterCKOrder, this.cboCKOrderUpdate.GetValueToString(""));
            // These two keys are plain strings rather than SettingName members, and they store the
            // selected index, so reordering the combo items changes what saved values mean.
            ConfigManager.Update("PaymentMoneyOrderType", this.cboPaymentMoneyOrder.SelectedIndex.ToString());
            ConfigManager.Update("ReceiveMoneyType", this.cboReceiveMoneyOrder.SelectedIndex.ToString());

            // Stores "True" only when the first list item is selected; any other index stores
            // "False".
            ConfigManager.Update(SettingName.SynOutEnabled, (this.cboSynEnabled.SelectedIndex == 0).ToString());
            ConfigManager.Update("CustomerKey", this.txtCustomerKey.Text.Trim());
            ConfigManager.Update(SettingName.SynUrl, this.txtSynUrl.Text.Trim());
            
            // Runs only after all shared keys have been written.
            LoginUserManager.ClearCache();
            #endregion

            #region 淘宝接口配置
            // The designer sets this tab's PageVisible to false, so the API value is saved only if
            // the page has been made visible before Update runs.
            if (this.tpTB.PageVisible)
            {
                ConfigManager.Update(SettingName.TBApi, this.txtTBApi.Text.Trim());
            }
            #endregion

            this.Close();
        }
        #endregion

        #endregion

        #region 清记载录

        #endregion

        /// <summary>
        /// 防止快速点击才用
        /// </summary>
        private bool isConfigData = true;

        #region 数据导出文件路径设置

        #endregion

    }
}
