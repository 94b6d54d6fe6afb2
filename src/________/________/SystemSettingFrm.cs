using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraTab;
using System.Web;
using DevExpress.XtraEditors;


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
            Company.Save("CompanyName", this.txtCompanyName.Text.Trim());
            Company.Save("CompanyTel", this.txtTel.Text.Trim());
            Company.Save("CompanyAddress", this.txtAddress.Text.Trim());
            Company.Save("CompanyContactUser", this.txtContactUser.Text.Trim());
            Company.Save("ReportHeader", this.txtReportHeader.Text.Trim().Replace("\r\n", "<br />"));
            Company.Save("ReportCompanyAddress", this.txtReportCompanyAddress.Text.Trim().Replace("\r\n", "<br />"));
            Company.Save("AllowMessageSound", this.chkAllowMessageSound.Checked ? "1" : "0");
            Company.Save("BarCodeAllowEmpty", this.chkBarCodeAllowEmpty.Checked ? "1" : "0");
            Company.Save("AutoRepairSelfCheck", this.chkAutoRepairSelfCheck.Checked ? "1" : "0");
            Company.Save("OutXlsPath", this.txtOutXlsPath.Text.Trim());
            Company.Save("RememberPageSize", this.chkPageSize.Checked ? "1" : "0");
            Company.Save("ControlNavigationMode", this.cboNavigationShowMode.SelectedIndex.ToString());
            Company.Save("MessageAttachment", this.txtMessageAttachment.EditValue.ToString());
            Company.Save("MainDataDays", this.txtMainDataDays.EditValue.ToString());
            Company.Save("LordAlert", this.txtLoadLogDays.EditValue.ToString());

            Company.Save("CustomerOrderType", this.cboSendCustomerOrderUpdate.SelectedIndex.ToString(), "OrderController");
            Company.Save("CustomerOrderType", this.cboCustomerReturnOrderUpdate.SelectedIndex.ToString(), "OrderController");
            Company.Save("SupplierOrderType", this.cboSendSupplierOrderUpdate.SelectedIndex.ToString(), "OrderController");
            Company.Save("SupplierOrderType", this.cboSupplierReturnOrderUpdate.SelectedIndex.ToString(), "OrderController");
            Company.Save("RepairQuoteOrderType", this.cboRepairQuoteOrder.SelectedIndex.ToString(), "OrderController");
            Company.Save("RKOrderType", this.cboRKOrderUpdate.SelectedIndex.ToString(), "OrderController");
            Company.Save("CKOrderType", this.cboCKOrderUpdate.SelectedIndex.ToString(), "OrderController");
            Company.Save("PaymentMoneyOrderType", this.cboPaymentMoneyOrder.SelectedIndex.ToString(), "OrderController");
            Company.Save("ReceiveMoneyType", this.cboReceiveMoneyOrder.SelectedIndex.ToString(), "OrderController");

            Company.Save("Enabled", this.cboSynEnabled.SelectedIndex.ToString(), "Synchrodata");
            Company.Save("CustomerKey", this.txtCustomerKey.Text.Trim(), "Synchrodata");
            Company.Save("UrlPost", this.txtSynUrl.Text.Trim(), "Synchrodata");
            
            Company.Save("UserConfigs", "");
            #endregion

            #region 淘宝接口配置
            if (VersionManage.IsSupFunction("Taobao_Comm"))
            {
                Company.Save("apiurl", this.txtTBApi.Text.Trim(), "Taobaoapi");
            }
            #endregion

            this.Close();
        }
        #endregion

        #region 窗体关闭
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SystemSettingFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Company.isAllowInSetting = false;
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
