namespace RaldeRel
{
    public partial class SystemSettingFrm
    {
        private void InitializeComponent()
        {
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.lblTel = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.txtContactUser = new DevExpress.XtraEditors.TextEdit();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblCustomerReturnOrder = new DevExpress.XtraEditors.LabelControl();
            this.lblTBApi = new DevExpress.XtraEditors.LabelControl();
            this.lblSendCustomerOrder = new DevExpress.XtraEditors.LabelControl();
            this.txtTBApi = new DevExpress.XtraEditors.TextEdit();
            this.lblSendSupplierOrder = new DevExpress.XtraEditors.LabelControl();
            this.lblCompanyName = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplierReturnOrder = new DevExpress.XtraEditors.LabelControl();
            this.lblContactUser = new DevExpress.XtraEditors.LabelControl();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.cboCustomerReturnOrderUpdate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSendCustomerOrderUpdate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSendSupplierOrderUpdate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSupplierReturnOrderUpdate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gpOrder = new DevExpress.XtraEditors.GroupControl();
            this.lblCustomerKey = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerKey = new DevExpress.XtraEditors.TextEdit();
            this.cboRepairQuoteOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRepairQuoteOrder = new DevExpress.XtraEditors.LabelControl();
            this.lnkQueryOrder = new System.Windows.Forms.LinkLabel();
            this.txtSynUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblSynUrl = new DevExpress.XtraEditors.LabelControl();
            this.lnkSynHelp = new System.Windows.Forms.LinkLabel();
            this.cboSynEnabled = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSynEnabled = new DevExpress.XtraEditors.LabelControl();
            this.btnTrySyn = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearGridCache = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearLoginUserCache = new DevExpress.XtraEditors.SimpleButton();
            this.txtOutXlsPath = new DevExpress.XtraEditors.ButtonEdit();
            this.lblOutXlsPath = new DevExpress.XtraEditors.LabelControl();
            this.txtReportCompanyAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtReportHeader = new DevExpress.XtraEditors.TextEdit();
            this.txtMessageAttachment = new DevExpress.XtraEditors.SpinEdit();
            this.txtMainDataDays = new DevExpress.XtraEditors.SpinEdit();
            this.lblPaymentMoneyOrder = new DevExpress.XtraEditors.LabelControl();
            this.lblRKOrder = new DevExpress.XtraEditors.LabelControl();
            this.lblCKOrder = new DevExpress.XtraEditors.LabelControl();
            this.lblReceiveMoneyOrder = new DevExpress.XtraEditors.LabelControl();
            this.cboRKOrderUpdate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboCKOrderUpdate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboPaymentMoneyOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboReceiveMoneyOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkAllowMessageSound = new DevExpress.XtraEditors.CheckEdit();
            this.chkBarCodeAllowEmpty = new DevExpress.XtraEditors.CheckEdit();
            this.chkAutoRepairSelfCheck = new DevExpress.XtraEditors.CheckEdit();
            this.btnRepairStateInfo = new DevExpress.XtraEditors.SimpleButton();
            this.chkPageSize = new DevExpress.XtraEditors.CheckEdit();
            this.txtPageSize = new DevExpress.XtraEditors.SpinEdit();
            this.txtLoadLogDays = new DevExpress.XtraEditors.SpinEdit();
            this.lblNavShowMode = new DevExpress.XtraEditors.LabelControl();
            this.cboNavigationShowMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tpBase = new DevExpress.XtraTab.XtraTabPage();
            this.tpCompany = new DevExpress.XtraTab.XtraTabPage();
            this.tpCache = new DevExpress.XtraTab.XtraTabPage();
            this.tpReport = new DevExpress.XtraTab.XtraTabPage();
            this.tpSyn = new DevExpress.XtraTab.XtraTabPage();
            this.tpTB = new DevExpress.XtraTab.XtraTabPage();
            this.tpOrder = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTBApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerReturnOrderUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSendCustomerOrderUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSendSupplierOrderUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierReturnOrderUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpOrder)).BeginInit();
            this.gpOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepairQuoteOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSynUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSynEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutXlsPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportCompanyAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessageAttachment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMainDataDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRKOrderUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCKOrderUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPaymentMoneyOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiveMoneyOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowMessageSound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarCodeAllowEmpty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRepairSelfCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPageSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadLogDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNavigationShowMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpBase.SuspendLayout();
            this.tpCompany.SuspendLayout();
            this.tpCache.SuspendLayout();
            this.tpReport.SuspendLayout();
            this.tpSyn.SuspendLayout();
            this.tpTB.SuspendLayout();
            this.tpOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(30, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "公司名称：";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(105, 40);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(330, 20);
            this.txtCompanyName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(30, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "地址：";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(105, 130);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(330, 20);
            this.txtAddress.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(135, 107);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(205, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "提示：此处填写信息显示在屏幕右下角";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(135, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(228, 14);
            this.label6.TabIndex = 7;
            this.label6.Text = "提示：用于区分不同用户之间的数据同步";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(135, 136);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(174, 14);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "提示：多个收款账号用/隔开";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(105, 70);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(330, 20);
            this.txtTel.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(135, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "提示：此处填写信息显示在";
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(105, 100);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Size = new System.Drawing.Size(330, 20);
            this.txtContactUser.TabIndex = 1;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(297, 366);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 26);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(402, 366);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "退出";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblCustomerReturnOrder
            // 
            this.lblCustomerReturnOrder.Location = new System.Drawing.Point(20, 37);
            this.lblCustomerReturnOrder.Name = "lblCustomerReturnOrder";
            this.lblCustomerReturnOrder.Size = new System.Drawing.Size(60, 14);
            this.lblCustomerReturnOrder.TabIndex = 1;
            this.lblCustomerReturnOrder.Text = "客户退件：";
            // 
            // lblTBApi
            // 
            this.lblTBApi.Location = new System.Drawing.Point(30, 43);
            this.lblTBApi.Name = "lblTBApi";
            this.lblTBApi.Size = new System.Drawing.Size(41, 14);
            this.lblTBApi.TabIndex = 12;
            this.lblTBApi.Text = "API：";
            this.lblTBApi.Visible = false;
            // 
            // lblSendCustomerOrder
            // 
            this.lblSendCustomerOrder.Location = new System.Drawing.Point(20, 115);
            this.lblSendCustomerOrder.Name = "lblSendCustomerOrder";
            this.lblSendCustomerOrder.Size = new System.Drawing.Size(60, 14);
            this.lblSendCustomerOrder.TabIndex = 1;
            this.lblSendCustomerOrder.Text = "客户发件：";
            // 
            // txtTBApi
            // 
            this.txtTBApi.Location = new System.Drawing.Point(90, 43);
            this.txtTBApi.Name = "txtTBApi";
            this.txtTBApi.Properties.MaxLength = 30;
            this.txtTBApi.Size = new System.Drawing.Size(352, 20);
            this.txtTBApi.TabIndex = 11;
            this.txtTBApi.Visible = false;
            // 
            // lblSendSupplierOrder
            // 
            this.lblSendSupplierOrder.Location = new System.Drawing.Point(20, 63);
            this.lblSendSupplierOrder.Name = "lblSendSupplierOrder";
            this.lblSendSupplierOrder.Size = new System.Drawing.Size(60, 14);
            this.lblSendSupplierOrder.TabIndex = 1;
            this.lblSendSupplierOrder.Text = "供应商发件：";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(30, 40);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(48, 14);
            this.lblCompanyName.TabIndex = 0;
            this.lblCompanyName.Text = "机构名：";
            // 
            // lblSupplierReturnOrder
            // 
            this.lblSupplierReturnOrder.Location = new System.Drawing.Point(20, 89);
            this.lblSupplierReturnOrder.Name = "lblSupplierReturnOrder";
            this.lblSupplierReturnOrder.Size = new System.Drawing.Size(60, 14);
            this.lblSupplierReturnOrder.TabIndex = 1;
            this.lblSupplierReturnOrder.Text = "供应商退件：";
            // 
            // lblContactUser
            // 
            this.lblContactUser.Location = new System.Drawing.Point(30, 100);
            this.lblContactUser.Name = "lblContactUser";
            this.lblContactUser.Size = new System.Drawing.Size(36, 14);
            this.lblContactUser.TabIndex = 0;
            this.lblContactUser.Text = "联系人:";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(30, 130);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 14);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "地址：";
            // 
            // cboCustomerReturnOrderUpdate
            // 
            this.cboCustomerReturnOrderUpdate.Location = new System.Drawing.Point(95, 34);
            this.cboCustomerReturnOrderUpdate.Name = "cboCustomerReturnOrderUpdate";
            this.cboCustomerReturnOrderUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomerReturnOrderUpdate.Size = new System.Drawing.Size(228, 20);
            this.cboCustomerReturnOrderUpdate.TabIndex = 0;
            // 
            // cboSendCustomerOrderUpdate
            // 
            this.cboSendCustomerOrderUpdate.Location = new System.Drawing.Point(95, 112);
            this.cboSendCustomerOrderUpdate.Name = "cboSendCustomerOrderUpdate";
            this.cboSendCustomerOrderUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSendCustomerOrderUpdate.Size = new System.Drawing.Size(228, 20);
            this.cboSendCustomerOrderUpdate.TabIndex = 0;
            // 
            // cboSendSupplierOrderUpdate
            // 
            this.cboSendSupplierOrderUpdate.Location = new System.Drawing.Point(95, 60);
            this.cboSendSupplierOrderUpdate.Name = "cboSendSupplierOrderUpdate";
            this.cboSendSupplierOrderUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSendSupplierOrderUpdate.Size = new System.Drawing.Size(228, 20);
            this.cboSendSupplierOrderUpdate.TabIndex = 0;
            // 
            // cboSupplierReturnOrderUpdate
            // 
            this.cboSupplierReturnOrderUpdate.Location = new System.Drawing.Point(95, 86);
            this.cboSupplierReturnOrderUpdate.Name = "cboSupplierReturnOrderUpdate";
            this.cboSupplierReturnOrderUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSupplierReturnOrderUpdate.Size = new System.Drawing.Size(228, 20);
            this.cboSupplierReturnOrderUpdate.TabIndex = 0;
            // 
            // gpOrder
            // 
            this.gpOrder.Controls.Add(this.cboPaymentMoneyOrder);
            this.gpOrder.Controls.Add(this.lblPaymentMoneyOrder);
            this.gpOrder.Controls.Add(this.cboCKOrderUpdate);
            this.gpOrder.Controls.Add(this.cboRepairQuoteOrder);
            this.gpOrder.Controls.Add(this.cboReceiveMoneyOrder);
            this.gpOrder.Controls.Add(this.lblRepairQuoteOrder);
            this.gpOrder.Controls.Add(this.lblCKOrder);
            this.gpOrder.Controls.Add(this.lblReceiveMoneyOrder);
            this.gpOrder.Controls.Add(this.cboRKOrderUpdate);
            this.gpOrder.Controls.Add(this.lblRKOrder);
            this.gpOrder.Controls.Add(this.cboSendCustomerOrderUpdate);
            this.gpOrder.Controls.Add(this.lblSendCustomerOrder);
            this.gpOrder.Controls.Add(this.cboSupplierReturnOrderUpdate);
            this.gpOrder.Controls.Add(this.lblSupplierReturnOrder);
            this.gpOrder.Controls.Add(this.cboSendSupplierOrderUpdate);
            this.gpOrder.Controls.Add(this.lblSendSupplierOrder);
            this.gpOrder.Controls.Add(this.cboCustomerReturnOrderUpdate);
            this.gpOrder.Controls.Add(this.lblCustomerReturnOrder);
            this.gpOrder.Location = new System.Drawing.Point(25, 21);
            this.gpOrder.Name = "gpOrder";
            this.gpOrder.Size = new System.Drawing.Size(437, 231);
            this.gpOrder.TabIndex = 2;
            this.gpOrder.Text = "单据设置";
            // 
            // lblCustomerKey
            // 
            this.lblCustomerKey.Location = new System.Drawing.Point(45, 200);
            this.lblCustomerKey.Name = "lblCustomerKey";
            this.lblCustomerKey.Size = new System.Drawing.Size(24, 14);
            this.lblCustomerKey.TabIndex = 11;
            this.lblCustomerKey.Text = "KEY:";
            this.lblCustomerKey.Visible = false;
            // 
            // txtCustomerKey
            // 
            this.txtCustomerKey.Location = new System.Drawing.Point(105, 200);
            this.txtCustomerKey.Name = "txtCustomerKey";
            this.txtCustomerKey.Properties.MaxLength = 30;
            this.txtCustomerKey.Size = new System.Drawing.Size(352, 20);
            this.txtCustomerKey.TabIndex = 3;
            this.txtCustomerKey.Visible = false;
            // 
            // cboRepairQuoteOrder
            // 
            this.cboRepairQuoteOrder.Location = new System.Drawing.Point(95, 138);
            this.cboRepairQuoteOrder.Name = "cboRepairQuoteOrder";
            this.cboRepairQuoteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRepairQuoteOrder.Size = new System.Drawing.Size(228, 20);
            this.cboRepairQuoteOrder.TabIndex = 0;
            this.cboRepairQuoteOrder.Visible = false;
            // 
            // lblRepairQuoteOrder
            // 
            this.lblRepairQuoteOrder.Location = new System.Drawing.Point(20, 141);
            this.lblRepairQuoteOrder.Name = "lblRepairQuoteOrder";
            this.lblRepairQuoteOrder.Size = new System.Drawing.Size(60, 14);
            this.lblRepairQuoteOrder.TabIndex = 1;
            this.lblRepairQuoteOrder.Text = "维修报价：";
            this.lblRepairQuoteOrder.Visible = false;
            // 
            // lnkQueryOrder
            // 
            this.lnkQueryOrder.AutoSize = true;
            this.lnkQueryOrder.Location = new System.Drawing.Point(195, 80);
            this.lnkQueryOrder.Name = "lnkQueryOrder";
            this.lnkQueryOrder.Size = new System.Drawing.Size(99, 14);
            this.lnkQueryOrder.TabIndex = 7;
            this.lnkQueryOrder.TabStop = true;
            this.lnkQueryOrder.Text = "检测数据提取测试";
            this.lnkQueryOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkQueryOrder_LinkClicked);
            // 
            // txtSynUrl
            // 
            this.txtSynUrl.Location = new System.Drawing.Point(105, 160);
            this.txtSynUrl.Name = "txtSynUrl";
            this.txtSynUrl.Properties.MaxLength = 30;
            this.txtSynUrl.Size = new System.Drawing.Size(352, 20);
            this.txtSynUrl.TabIndex = 2;
            this.txtSynUrl.Visible = true;
            // 
            // lblSynUrl
            // 
            this.lblSynUrl.Location = new System.Drawing.Point(45, 160);
            this.lblSynUrl.Name = "lblSynUrl";
            this.lblSynUrl.Size = new System.Drawing.Size(48, 14);
            this.lblSynUrl.TabIndex = 10;
            this.lblSynUrl.Text = "网关：";
            this.lblSynUrl.Visible = true;
            // 
            // lnkSynHelp
            // 
            this.lnkSynHelp.AutoSize = true;
            this.lnkSynHelp.Location = new System.Drawing.Point(105, 80);
            this.lnkSynHelp.Name = "lnkSynHelp";
            this.lnkSynHelp.Size = new System.Drawing.Size(67, 14);
            this.lnkSynHelp.TabIndex = 8;
            this.lnkSynHelp.TabStop = true;
            this.lnkSynHelp.Text = "获取说明..";
            this.lnkSynHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSynHelp_LinkClicked);
            // 
            // cboSynEnabled
            // 
            this.cboSynEnabled.Location = new System.Drawing.Point(105, 40);
            this.cboSynEnabled.Name = "cboSynEnabled";
            this.cboSynEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.cboSynEnabled.Properties.Items.AddRange(new object[] {
            "启用",
            "关闭"});
            this.cboSynEnabled.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSynEnabled.Size = new System.Drawing.Size(120, 20);
            this.cboSynEnabled.TabIndex = 0;
            this.cboSynEnabled.SelectedIndexChanged += new System.EventHandler(this.cboSynEnabled_SelectedIndexChanged);
            // 
            // lblSynEnabled
            // 
            this.lblSynEnabled.Location = new System.Drawing.Point(45, 40);
            this.lblSynEnabled.Name = "lblSynEnabled";
            this.lblSynEnabled.Size = new System.Drawing.Size(48, 14);
            this.lblSynEnabled.TabIndex = 5;
            this.lblSynEnabled.Text = "是否启用";
            // 
            // btnTrySyn
            // 
            this.btnTrySyn.Location = new System.Drawing.Point(240, 37);
            this.btnTrySyn.Name = "btnTrySyn";
            this.btnTrySyn.Size = new System.Drawing.Size(90, 26);
            this.btnTrySyn.TabIndex = 1;
            this.btnTrySyn.Text = "手动同步";
            this.btnTrySyn.Click += new System.EventHandler(this.btnTrySyn_Click);
            // 
            // btnClearGridCache
            // 
            this.btnClearGridCache.Location = new System.Drawing.Point(135, 40);
            this.btnClearGridCache.Name = "btnClearGridCache";
            this.btnClearGridCache.Size = new System.Drawing.Size(177, 33);
            this.btnClearGridCache.TabIndex = 0;
            this.btnClearGridCache.Text = "清空检测界面缓存";
            this.btnClearGridCache.Click += new System.EventHandler(this.btnClearGridCache_Click);
            // 
            // btnClearLoginUserCache
            // 
            this.btnClearLoginUserCache.Location = new System.Drawing.Point(135, 110);
            this.btnClearLoginUserCache.Name = "btnClearLoginUserCache";
            this.btnClearLoginUserCache.Size = new System.Drawing.Size(177, 33);
            this.btnClearLoginUserCache.TabIndex = 1;
            this.btnClearLoginUserCache.Text = "清空登录界面记录";
            this.btnClearLoginUserCache.Click += new System.EventHandler(this.btnClearLoginUserCache_Click);
            // 
            // txtOutXlsPath
            // 
            this.txtOutXlsPath.Location = new System.Drawing.Point(135, 15);
            this.txtOutXlsPath.Name = "txtOutXlsPath";
            this.txtOutXlsPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtOutXlsPath.Size = new System.Drawing.Size(285, 20);
            this.txtOutXlsPath.TabIndex = 0;
            this.txtOutXlsPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtOutXlsPath_ButtonClick);
            // 
            // lblOutXlsPath
            // 
            this.lblOutXlsPath.Location = new System.Drawing.Point(45, 18);
            this.lblOutXlsPath.Name = "lblOutXlsPath";
            this.lblOutXlsPath.Size = new System.Drawing.Size(76, 14);
            this.lblOutXlsPath.TabIndex = 0;
            this.lblOutXlsPath.Text = "数据表导出至";
            // 
            // txtReportCompanyAddress
            // 
            this.txtReportCompanyAddress.Location = new System.Drawing.Point(30, 110);
            this.txtReportCompanyAddress.Name = "txtReportCompanyAddress";
            this.txtReportCompanyAddress.Properties.MaxLength = 100;
            this.txtReportCompanyAddress.Size = new System.Drawing.Size(426, 20);
            this.txtReportCompanyAddress.TabIndex = 1;
            // 
            // txtReportHeader
            // 
            this.txtReportHeader.Location = new System.Drawing.Point(30, 50);
            this.txtReportHeader.Name = "txtReportHeader";
            this.txtReportHeader.Properties.MaxLength = 100;
            this.txtReportHeader.Size = new System.Drawing.Size(426, 20);
            this.txtReportHeader.TabIndex = 0;
            // 
            // txtMessageAttachment
            // 
            this.txtMessageAttachment.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMessageAttachment.Location = new System.Drawing.Point(45, 104);
            this.txtMessageAttachment.Name = "txtMessageAttachment";
            this.txtMessageAttachment.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMessageAttachment.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMessageAttachment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.txtMessageAttachment.Properties.MaxLength = 1;
            this.txtMessageAttachment.Properties.MaxValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtMessageAttachment.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMessageAttachment.Size = new System.Drawing.Size(73, 20);
            this.txtMessageAttachment.TabIndex = 3;
            // 
            // txtMainDataDays
            // 
            this.txtMainDataDays.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMainDataDays.Location = new System.Drawing.Point(45, 75);
            this.txtMainDataDays.Name = "txtMainDataDays";
            this.txtMainDataDays.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMainDataDays.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMainDataDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.txtMainDataDays.Properties.MaxLength = 5;
            this.txtMainDataDays.Properties.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtMainDataDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMainDataDays.Size = new System.Drawing.Size(73, 20);
            this.txtMainDataDays.TabIndex = 3;
            // 
            // lblPaymentMoneyOrder
            // 
            this.lblPaymentMoneyOrder.Location = new System.Drawing.Point(20, 270);
            this.lblPaymentMoneyOrder.Name = "lblPaymentMoneyOrder";
            this.lblPaymentMoneyOrder.Size = new System.Drawing.Size(60, 14);
            this.lblPaymentMoneyOrder.TabIndex = 1;
            this.lblPaymentMoneyOrder.Text = "应付欠款：";
            this.lblPaymentMoneyOrder.Visible = false;
            // 
            // lblRKOrder
            // 
            this.lblRKOrder.Location = new System.Drawing.Point(20, 176);
            this.lblRKOrder.Name = "lblRKOrder";
            this.lblRKOrder.Size = new System.Drawing.Size(60, 14);
            this.lblRKOrder.TabIndex = 1;
            this.lblRKOrder.Text = "入库单：";
            // 
            // lblCKOrder
            // 
            this.lblCKOrder.Location = new System.Drawing.Point(20, 202);
            this.lblCKOrder.Name = "lblCKOrder";
            this.lblCKOrder.Size = new System.Drawing.Size(60, 14);
            this.lblCKOrder.TabIndex = 1;
            this.lblCKOrder.Text = "出库单：";
            // 
            // lblReceiveMoneyOrder
            // 
            this.lblReceiveMoneyOrder.Location = new System.Drawing.Point(20, 244);
            this.lblReceiveMoneyOrder.Name = "lblReceiveMoneyOrder";
            this.lblReceiveMoneyOrder.Size = new System.Drawing.Size(60, 14);
            this.lblReceiveMoneyOrder.TabIndex = 1;
            this.lblReceiveMoneyOrder.Text = "应收欠款：";
            this.lblReceiveMoneyOrder.Visible = false;
            // 
            // cboRKOrderUpdate
            // 
            this.cboRKOrderUpdate.Location = new System.Drawing.Point(95, 173);
            this.cboRKOrderUpdate.Name = "cboRKOrderUpdate";
            this.cboRKOrderUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRKOrderUpdate.Size = new System.Drawing.Size(228, 20);
            this.cboRKOrderUpdate.TabIndex = 0;
            // 
            // cboCKOrderUpdate
            // 
            this.cboCKOrderUpdate.Location = new System.Drawing.Point(95, 199);
            this.cboCKOrderUpdate.Name = "cboCKOrderUpdate";
            this.cboCKOrderUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCKOrderUpdate.Size = new System.Drawing.Size(228, 20);
            this.cboCKOrderUpdate.TabIndex = 0;
            // 
            // cboPaymentMoneyOrder
            // 
            this.cboPaymentMoneyOrder.Location = new System.Drawing.Point(95, 267);
            this.cboPaymentMoneyOrder.Name = "cboPaymentMoneyOrder";
            this.cboPaymentMoneyOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPaymentMoneyOrder.Size = new System.Drawing.Size(228, 20);
            this.cboPaymentMoneyOrder.TabIndex = 0;
            this.cboPaymentMoneyOrder.Visible = false;
            // 
            // cboReceiveMoneyOrder
            // 
            this.cboReceiveMoneyOrder.Location = new System.Drawing.Point(95, 241);
            this.cboReceiveMoneyOrder.Name = "cboReceiveMoneyOrder";
            this.cboReceiveMoneyOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboReceiveMoneyOrder.Size = new System.Drawing.Size(228, 20);
            this.cboReceiveMoneyOrder.TabIndex = 0;
            this.cboReceiveMoneyOrder.Visible = false;
            // 
            // chkAllowMessageSound
            // 
            this.chkAllowMessageSound.Location = new System.Drawing.Point(45, 226);
            this.chkAllowMessageSound.Name = "chkAllowMessageSound";
            this.chkAllowMessageSound.Properties.Caption = "弹出窗口信息提示音";
            this.chkAllowMessageSound.Size = new System.Drawing.Size(121, 19);
            this.chkAllowMessageSound.TabIndex = 11;
            this.chkAllowMessageSound.Visible = false;
            // 
            // chkBarCodeAllowEmpty
            // 
            this.chkBarCodeAllowEmpty.Location = new System.Drawing.Point(45, 188);
            this.chkBarCodeAllowEmpty.Name = "chkBarCodeAllowEmpty";
            this.chkBarCodeAllowEmpty.Properties.Caption = "检测条码为空时，不显示条码填写框";
            this.chkBarCodeAllowEmpty.Size = new System.Drawing.Size(318, 19);
            this.chkBarCodeAllowEmpty.TabIndex = 1;
            // 
            // chkAutoRepairSelfCheck
            // 
            this.chkAutoRepairSelfCheck.Location = new System.Drawing.Point(45, 251);
            this.chkAutoRepairSelfCheck.Name = "chkAutoRepairSelfCheck";
            this.chkAutoRepairSelfCheck.Properties.Caption = "无维修记录时自动设置【开机自检】";
            this.chkAutoRepairSelfCheck.Size = new System.Drawing.Size(147, 19);
            this.chkAutoRepairSelfCheck.TabIndex = 1;
            this.chkAutoRepairSelfCheck.Visible = false;
            // 
            // btnRepairStateInfo
            // 
            this.btnRepairStateInfo.Location = new System.Drawing.Point(105, 117);
            this.btnRepairStateInfo.Name = "btnRepairStateInfo";
            this.btnRepairStateInfo.Size = new System.Drawing.Size(225, 23);
            this.btnRepairStateInfo.TabIndex = 12;
            this.btnRepairStateInfo.Text = "开机自检时，提示故障码";
            this.btnRepairStateInfo.Visible = true;
            this.btnRepairStateInfo.Click += new System.EventHandler(this.btnRepairStateInfo_Click);
            // 
            // chkPageSize
            // 
            this.chkPageSize.Location = new System.Drawing.Point(30, 150);
            this.chkPageSize.Name = "chkPageSize";
            this.chkPageSize.Properties.Caption = "记忆列表分页数量，重启后生效";
            this.chkPageSize.Size = new System.Drawing.Size(112, 19);
            this.chkPageSize.TabIndex = 2;
            // 
            // txtPageSize
            // 
            this.txtPageSize.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtPageSize.Location = new System.Drawing.Point(45, 133);
            this.txtPageSize.Name = "txtPageSize";
            this.txtPageSize.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPageSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtPageSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.txtPageSize.Properties.MaxLength = 3;
            this.txtPageSize.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtPageSize.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtPageSize.Size = new System.Drawing.Size(73, 20);
            this.txtPageSize.TabIndex = 9;
            // 
            // txtLoadLogDays
            // 
            this.txtLoadLogDays.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtLoadLogDays.Location = new System.Drawing.Point(45, 44);
            this.txtLoadLogDays.Name = "txtLoadLogDays";
            this.txtLoadLogDays.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLoadLogDays.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtLoadLogDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.txtLoadLogDays.Properties.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtLoadLogDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtLoadLogDays.Size = new System.Drawing.Size(73, 20);
            this.txtLoadLogDays.TabIndex = 2;
            // 
            // lblNavShowMode
            // 
            this.lblNavShowMode.Location = new System.Drawing.Point(168, 165);
            this.lblNavShowMode.Name = "lblNavShowMode";
            this.lblNavShowMode.Size = new System.Drawing.Size(120, 14);
            this.lblNavShowMode.TabIndex = 10;
            this.lblNavShowMode.Text = "列表导航器显示样式：";
            // 
            // cboNavigationShowMode
            // 
            this.cboNavigationShowMode.Location = new System.Drawing.Point(45, 162);
            this.cboNavigationShowMode.Name = "cboNavigationShowMode";
            this.cboNavigationShowMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboNavigationShowMode.Properties.Items.AddRange(new object[] {
            "图标样式",
            "文字样式"});
            this.cboNavigationShowMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboNavigationShowMode.Size = new System.Drawing.Size(102, 20);
            this.cboNavigationShowMode.TabIndex = 12;
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(30, 70);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(48, 14);
            this.lblTel.TabIndex = 0;
            this.lblTel.Text = "电话：";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(491, 377);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tpBase;
            this.tabControl1.Size = new System.Drawing.Size(477, 350);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpBase,
            this.tpOrder,
            this.tpCompany,
            this.tpCache,
            this.tpReport,
            this.tpSyn,
            this.tpTB});
            // 
            // tpBase
            // 
            this.tpBase.Controls.Add(this.cboNavigationShowMode);
            this.tpBase.Controls.Add(this.chkAllowMessageSound);
            this.tpBase.Controls.Add(this.txtPageSize);
            this.tpBase.Controls.Add(this.lblNavShowMode);
            this.tpBase.Controls.Add(this.labelControl4);
            this.tpBase.Controls.Add(this.chkBarCodeAllowEmpty);
            this.tpBase.Controls.Add(this.chkAutoRepairSelfCheck);
            this.tpBase.Controls.Add(this.txtOutXlsPath);
            this.tpBase.Controls.Add(this.txtMessageAttachment);
            this.tpBase.Controls.Add(this.txtMainDataDays);
            this.tpBase.Controls.Add(this.labelControl3);
            this.tpBase.Controls.Add(this.label6);
            this.tpBase.Controls.Add(this.txtLoadLogDays);
            this.tpBase.Controls.Add(this.label7);
            this.tpBase.Controls.Add(this.lblOutXlsPath);
            this.tpBase.Name = "tpBase";
            this.tpBase.Padding = new System.Windows.Forms.Padding(3);
            this.tpBase.Size = new System.Drawing.Size(471, 321);
            this.tpBase.Text = "基本设置";
            // 
            // tpCompany
            // 
            this.tpCompany.Controls.Add(this.txtAddress);
            this.tpCompany.Controls.Add(this.lblAddress);
            this.tpCompany.Controls.Add(this.txtContactUser);
            this.tpCompany.Controls.Add(this.lblContactUser);
            this.tpCompany.Controls.Add(this.txtTel);
            this.tpCompany.Controls.Add(this.lblTel);
            this.tpCompany.Controls.Add(this.txtCompanyName);
            this.tpCompany.Controls.Add(this.lblCompanyName);
            this.tpCompany.Name = "tpCompany";
            this.tpCompany.Size = new System.Drawing.Size(471, 321);
            this.tpCompany.Text = "机构设置";
            // 
            // tpCache
            // 
            this.tpCache.Controls.Add(this.btnClearLoginUserCache);
            this.tpCache.Controls.Add(this.btnClearGridCache);
            this.tpCache.Name = "tpCache";
            this.tpCache.Padding = new System.Windows.Forms.Padding(3);
            this.tpCache.Size = new System.Drawing.Size(471, 321);
            this.tpCache.Text = "缓存记录";
            // 
            // tpReport
            // 
            this.tpReport.Controls.Add(this.chkPageSize);
            this.tpReport.Controls.Add(this.txtReportHeader);
            this.tpReport.Controls.Add(this.label2);
            this.tpReport.Controls.Add(this.txtReportCompanyAddress);
            this.tpReport.Controls.Add(this.label1);
            this.tpReport.Name = "tpReport";
            this.tpReport.Size = new System.Drawing.Size(471, 321);
            this.tpReport.Text = "订单打印标题";
            // 
            // tpSyn
            // 
            this.tpSyn.Controls.Add(this.btnRepairStateInfo);
            this.tpSyn.Controls.Add(this.lblSynUrl);
            this.tpSyn.Controls.Add(this.lblCustomerKey);
            this.tpSyn.Controls.Add(this.txtSynUrl);
            this.tpSyn.Controls.Add(this.txtCustomerKey);
            this.tpSyn.Controls.Add(this.btnTrySyn);
            this.tpSyn.Controls.Add(this.lnkQueryOrder);
            this.tpSyn.Controls.Add(this.lnkSynHelp);
            this.tpSyn.Controls.Add(this.cboSynEnabled);
            this.tpSyn.Controls.Add(this.lblSynEnabled);
            this.tpSyn.Name = "tpSyn";
            this.tpSyn.Size = new System.Drawing.Size(471, 321);
            this.tpSyn.Text = "同步设置";
            // 
            // tpTB
            // 
            this.tpTB.Controls.Add(this.lblTBApi);
            this.tpTB.Controls.Add(this.txtTBApi);
            this.tpTB.Name = "tpTB";
            this.tpTB.PageVisible = false;
            this.tpTB.Size = new System.Drawing.Size(471, 321);
            this.tpTB.Text = "淘宝API";
            // 
            // tpOrder
            // 
            this.tpOrder.Controls.Add(this.gpOrder);
            this.tpOrder.Name = "tpOrder";
            this.tpOrder.Size = new System.Drawing.Size(471, 321);
            this.tpOrder.Text = "单号触发";
            // 
            // SystemSettingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 400);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemSettingFrm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.SystemSettingFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpBase.ResumeLayout(false);
            this.tpBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboNavigationShowMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowMessageSound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarCodeAllowEmpty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRepairSelfCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutXlsPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessageAttachment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMainDataDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadLogDays.Properties)).EndInit();
            this.tpOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpOrder)).EndInit();
            this.gpOrder.ResumeLayout(false);
            this.gpOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPaymentMoneyOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCKOrderUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepairQuoteOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiveMoneyOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRKOrderUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSendCustomerOrderUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierReturnOrderUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSendSupplierOrderUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerReturnOrderUpdate.Properties)).EndInit();
            this.tpCompany.ResumeLayout(false);
            this.tpCompany.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            this.tpCache.ResumeLayout(false);
            this.tpReport.ResumeLayout(false);
            this.tpReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPageSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportCompanyAddress.Properties)).EndInit();
            this.tpSyn.ResumeLayout(false);
            this.tpSyn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSynUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSynEnabled.Properties)).EndInit();
            this.tpTB.ResumeLayout(false);
            this.tpTB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTBApi.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
