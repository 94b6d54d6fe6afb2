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
        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SystemSettingFrm_Load(object sender, EventArgs e)
        {                       
            this.txtCompanyName.Text = Company.loadConfigValue("Global", "CompanyName");
            this.txtTel.Text = Company.loadConfigValue("Global", "CompanyTel");
            this.txtAddress.Text = Company.loadConfigValue("Global", "CompanyAddress");
            this.txtContactUser.Text = Company.loadConfigValue("Global", "CompanyContactUser");

            this.txtReportHeader.Text = Company.loadConfigValue("Global", "ReportHeader");
            this.txtReportCompanyAddress.Text = Company.loadConfigValue("Global", "ReportCompanyAddress");


            this.chkAllowMessageSound.Checked = Convert.ToBoolean(Company.loadConfigValue("Global", "AllowMessageSound"));
            this.chkBarCodeAllowEmpty.Checked = Convert.ToBoolean(Company.loadConfigValue("Global", "BarCodeAllowEmpty"));
            this.chkAutoRepairSelfCheck.Checked = Convert.ToBoolean(Company.loadConfigValue("Global", "AutoRepairSelfCheck"));
            this.txtOutXlsPath.Text = Company.loadConfigValue("Global", "OutXlsPath");
            this.chkPageSize.Checked = Convert.ToBoolean(Company.loadConfigValue("Global", "RememberPageSize"));
            this.cboNavigationShowMode.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("Global", "ControlNavigationMode"));
            this.txtMessageAttachment.EditValue = Convert.ToInt32(Company.loadConfigValue("Global", "MessageAttachment"));
            this.txtMainDataDays.EditValue = Convert.ToInt32(Company.loadConfigValue("Global", "MainDataDays"));
            this.txtLoadLogDays.EditValue = Convert.ToInt32(Company.loadConfigValue("Global", "LordAlert"));
            

            this.cboSendCustomerOrderUpdate.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("OrderController", "CustomerOrderType"));
            this.cboCustomerReturnOrderUpdate.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("OrderController", "CustomerOrderType"));
            this.cboSendSupplierOrderUpdate.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("OrderController", "SupplierOrderType"));
            this.cboSupplierReturnOrderUpdate.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("OrderController", "SupplierOrderType"));
            this.cboRepairQuoteOrder.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("OrderController", "RepairQuoteOrderType"));
            this.cboRKOrderUpdate.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("OrderController", "RKOrderType"));
            this.cboCKOrderUpdate.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("OrderController", "CKOrderType"));
            this.cboPaymentMoneyOrder.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("OrderController", "PaymentMoneyOrderType"));
            this.cboReceiveMoneyOrder.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("OrderController", "ReceiveMoneyType"));

            this.cboSynEnabled.SelectedIndex = Convert.ToInt32(Company.loadConfigValue("Synchrodata", "Enabled"));
            this.txtSynUrl.Text = Company.loadConfigValue("Synchrodata", "UrlPost");
                        

            this.lnkQueryOrder.Location = new Point(170, 125);
            this.lnkQueryOrder.Text = "检测数据提取测试";
            this.lblCustomerKey.Text = "用户KEY:";

            if (!VersionManage.IsSupFunction("Automatic_Report_Exchange"))
            {
                this.tabControl1.TabPages.Remove(this.tpSyn);
            }

            if (!VersionManage.IsSupFunction("Taobao_Comm"))
            {
                this.tabControl1.TabPages.Remove(this.tpTB);//淘宝对接功能
            }

            Company.isAllowInSetting = true;

            #region 隐藏微信小程序设置页
            this.tabControl1.TabPages.Remove(this.tpOrder);
            #endregion
        }
        #endregion

        #region 修改设置信息
        /// <summary>
        /// 修改设置信息
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.Update();
        }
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

        /// <summary>
        /// 清空登录界面记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearLoginUserCache_Click(object sender, EventArgs e)
        {
            LoadingFrm frm = new LoadingFrm(false);
            frm.Show();
            Application.DoEvents();
            Company.Save("UserConfigs", "");
            frm.Close();
            MessageBox.Show(this, " 已清空登录界面上的用户名和密码记录。", Company.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 清空检测界面缓存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearGridCache_Click(object sender, EventArgs e)
        {
            LoadingFrm frm = new LoadingFrm(false);
            frm.Show();
            Application.DoEvents();

            //删除ORDERCACHE
            if (Directory.Exists(Consts.UserBasePath))
            {
                IOHelper.DeleteFolder(Consts.UserBasePath.Replace(@"/", @"\"));
            }

            //删除topitem
            string dataPath = Path.Combine(Application.StartupPath, "Config", "topitemQF.xml");
            if (File.Exists(dataPath))
            {
                File.Delete(dataPath);
            }
            System.GC.Collect();
            System.GC.AddMemoryPressure(2147483647L);//强制资源回收
            System.GC.Collect();
            frm.Close();
            MessageBox.Show(this, "已清空检测界面缓存数据。", Company.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        /// <summary>
        /// 防止快速点击才用
        /// </summary>
        private bool isConfigData = true;

        #region 数据导出文件路径设置
        /// <summary>
        /// 数据导出文件路径设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOutXlsPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.txtOutXlsPath.Text = IOHelper.GetFileDialog(this.txtOutXlsPath.Text.Trim());
        }

        #endregion

        /// <summary>
        /// 单据发送器选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSynEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboSynEnabled.SelectedIndex == 0)
            {
                this.lblSynUrl.Visible = true;
                this.txtSynUrl.Visible = true;
            }
            else
            {
                this.lblSynUrl.Visible = false;
                this.txtSynUrl.Visible = false;
            }
        }

        private void btnRepairStateInfo_Click(object sender, EventArgs e)
        {
            Frm_RepairStateSetting frm = new Frm_RepairStateSetting();
            frm.ShowDialog();
        }
    }
}
