using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
namespace RaldeRel
{
    public partial class ShippingOrderFrm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShippingOrderFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gpTitle = new DevExpress.XtraEditors.GroupControl();
            this.gcReceive = new DevExpress.XtraEditors.GroupControl();
            this.lblReceiveAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblReceiveTel = new DevExpress.XtraEditors.LabelControl();
            this.lblReceiveUser = new DevExpress.XtraEditors.LabelControl();
            this.lblReceiveCompany = new DevExpress.XtraEditors.LabelControl();
            this.cboReceiveCompany = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtReceiveTel = new DevExpress.XtraEditors.TextEdit();
            this.txtReceiveUser = new DevExpress.XtraEditors.TextEdit();
            this.txtReceiveAddress = new DevExpress.XtraEditors.TextEdit();
            this.gcSend = new DevExpress.XtraEditors.GroupControl();
            this.lblSendAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblSendTel = new DevExpress.XtraEditors.LabelControl();
            this.lblSendUser = new DevExpress.XtraEditors.LabelControl();
            this.lblSendCompany = new DevExpress.XtraEditors.LabelControl();
            this.cboSendCompany = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtSendTel = new DevExpress.XtraEditors.TextEdit();
            this.txtSendUser = new DevExpress.XtraEditors.TextEdit();
            this.txtSendAddress = new DevExpress.XtraEditors.TextEdit();
            this.btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCompanyName = new DevExpress.XtraEditors.LabelControl();
            this.cboCompanyName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.txtShipOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblShipOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.popProduct = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).BeginInit();
            this.gpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcReceive)).BeginInit();
            this.gcReceive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiveCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSend)).BeginInit();
            this.gcSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSendCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipOrderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain,
            this.bar3});
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tsInfo});
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.MaxItemId = 21;
            this.bmMain.StatusBar = this.bar3;
            // 
            // barMain
            // 
            this.barMain.BarName = "数据导航";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "数据导航";
            // 
            // bar3
            // 
            this.bar3.BarName = "功能";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tsInfo)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "功能";
            this.bar3.Visible = false;
            // 
            // tsInfo
            // 
            this.tsInfo.Caption = "tsInfo";
            this.tsInfo.Id = 20;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(782, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 495);
            this.barDockControlBottom.Size = new System.Drawing.Size(782, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 475);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(782, 20);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 475);
            // 
            // gpTitle
            // 
            this.gpTitle.Controls.Add(this.cboCompanyName);
            this.gpTitle.Controls.Add(this.txtShipOrderCode);
            this.gpTitle.Controls.Add(this.txtRemark);
            this.gpTitle.Controls.Add(this.gcSend);
            this.gpTitle.Controls.Add(this.gcReceive);
            this.gpTitle.Controls.Add(this.lblCompanyName);
            this.gpTitle.Controls.Add(this.lblOrderTitle);
            this.gpTitle.Controls.Add(this.txtOrderCode);
            this.gpTitle.Controls.Add(this.lblOrderDt);
            this.gpTitle.Controls.Add(this.lblShipOrderCode);
            this.gpTitle.Controls.Add(this.txtOrderDt);
            this.gpTitle.Controls.Add(this.lblRemark);
            this.gpTitle.Controls.Add(this.lblOrderCode);
            this.gpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpTitle.Location = new System.Drawing.Point(0, 20);
            this.gpTitle.Name = "gpTitle";
            this.gpTitle.ShowCaption = false;
            this.gpTitle.Size = new System.Drawing.Size(782, 240);
            this.gpTitle.TabIndex = 18;
            this.gpTitle.Text = "基本信息";
            this.gpTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.gpTitle_Paint);
            // 
            // lblReceiveCompany
            // 
            this.lblReceiveCompany.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblReceiveCompany.Location = new System.Drawing.Point(15, 30);
            this.lblReceiveCompany.Name = "lblReceiveCompany";
            this.lblReceiveCompany.Size = new System.Drawing.Size(48, 14);
            this.lblReceiveCompany.TabIndex = 4;
            this.lblReceiveCompany.Text = "公司名称：";
            // 
            // cboReceiveCompany
            // 
            this.cboReceiveCompany.Location = new System.Drawing.Point(75, 30);
            this.cboReceiveCompany.MenuManager = this.bmMain;
            this.cboReceiveCompany.Name = "cboReceiveCompany";
            this.cboReceiveCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "选择", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "新增", null, null, true)});
            this.cboReceiveCompany.Size = new System.Drawing.Size(255, 20);
            this.cboReceiveCompany.TabIndex = 0;
            this.cboReceiveCompany.TextChanged += new System.EventHandler(this.cboReceiveCompany_TextChanged);
            // 
            // lblReceiveUser
            // 
            this.lblReceiveUser.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblReceiveUser.Location = new System.Drawing.Point(15, 60);
            this.lblReceiveUser.Name = "lblReceiveUser";
            this.lblReceiveUser.Size = new System.Drawing.Size(36, 14);
            this.lblReceiveUser.TabIndex = 4;
            this.lblReceiveUser.Text = "联系人：";
            // 
            // txtReceiveUser
            // 
            this.txtReceiveUser.Location = new System.Drawing.Point(75, 60);
            this.txtReceiveUser.MenuManager = this.bmMain;
            this.txtReceiveUser.Name = "txtReceiveUser";
            this.txtReceiveUser.Size = new System.Drawing.Size(75, 20);
            this.txtReceiveUser.TabIndex = 1;
            // 
            // lblReceiveTel
            // 
            this.lblReceiveTel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblReceiveTel.Location = new System.Drawing.Point(165, 60);
            this.lblReceiveTel.Name = "lblReceiveTel";
            this.lblReceiveTel.Size = new System.Drawing.Size(24, 14);
            this.lblReceiveTel.TabIndex = 4;
            this.lblReceiveTel.Text = "联系电话：";
            // 
            // txtReceiveTel
            // 
            this.txtReceiveTel.Location = new System.Drawing.Point(195, 60);
            this.txtReceiveTel.Name = "txtReceiveTel";
            this.txtReceiveTel.Size = new System.Drawing.Size(135, 20);
            this.txtReceiveTel.TabIndex = 2;
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblOrderCode.Location = new System.Drawing.Point(420, 50);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(24, 14);
            this.lblOrderCode.TabIndex = 4;
            this.lblOrderCode.Text = "订单编号:";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.EditValue = "";
            this.txtOrderCode.Location = new System.Drawing.Point(450, 50);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(120, 20);
            this.txtOrderCode.TabIndex = 7;
            this.txtOrderCode.ToolTip = "订单编号:";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.EditValue = null;
            this.txtOrderDt.Location = new System.Drawing.Point(630, 50);
            this.txtOrderDt.MenuManager = this.bmMain;
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOrderDt.Size = new System.Drawing.Size(120, 20);
            this.txtOrderDt.TabIndex = 6;
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblOrderDt.Location = new System.Drawing.Point(600, 50);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(24, 14);
            this.lblOrderDt.TabIndex = 4;
            this.lblOrderDt.Text = "下单日期：";
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Location = new System.Drawing.Point(645, 10);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(36, 14);
            this.lblCreatedUser.TabIndex = 4;
            this.lblCreatedUser.Text = "制单人：";
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(690, 10);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Size = new System.Drawing.Size(75, 20);
            this.txtCreatedUser.TabIndex = 14;
            this.txtCreatedUser.TabStop = false;
            // 
            // popProduct
            // 
            this.popProduct.Manager = this.bmMain;
            this.popProduct.Name = "popProduct";
            // 
            // cboCompanyName
            // 
            this.cboCompanyName.Location = new System.Drawing.Point(105, 50);
            this.cboCompanyName.Name = "cboCompanyName";
            this.cboCompanyName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "选...", null, null, true)});
            this.cboCompanyName.Size = new System.Drawing.Size(255, 20);
            this.cboCompanyName.TabIndex = 0;
            this.cboCompanyName.TextChanged += new System.EventHandler(this.cboReceiveCompany_TextChanged);
            // 
            // txtShipOrderCode
            // 
            this.txtShipOrderCode.Location = new System.Drawing.Point(105, 80);
            this.txtShipOrderCode.Name = "txtShipOrderCode";
            this.txtShipOrderCode.Properties.MaxLength = 100;
            this.txtShipOrderCode.Size = new System.Drawing.Size(255, 20);
            this.txtShipOrderCode.TabIndex = 15;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(450, 80);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 500;
            this.txtRemark.Size = new System.Drawing.Size(300, 20);
            this.txtRemark.TabIndex = 15;
            // 
            // gcSend
            // 
            this.gcSend.Controls.Add(this.cboSendCompany);
            this.gcSend.Controls.Add(this.lblSendTel);
            this.gcSend.Controls.Add(this.txtSendUser);
            this.gcSend.Controls.Add(this.txtSendAddress);
            this.gcSend.Controls.Add(this.lblSendUser);
            this.gcSend.Controls.Add(this.lblSendCompany);
            this.gcSend.Controls.Add(this.lblSendAddress);
            this.gcSend.Controls.Add(this.txtSendTel);
            this.gcSend.Location = new System.Drawing.Point(405, 110);
            this.gcSend.Name = "gcSend";
            this.gcSend.Size = new System.Drawing.Size(345, 120);
            this.gcSend.TabIndex = 14;
            this.gcSend.Text = "发货人信息";
            // 
            // cboSendCompany
            // 
            this.cboSendCompany.Location = new System.Drawing.Point(75, 30);
            this.cboSendCompany.Name = "cboSendCompany";
            this.cboSendCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "选择", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "新增", null, null, true)});
            this.cboSendCompany.Size = new System.Drawing.Size(255, 20);
            this.cboSendCompany.TabIndex = 0;
            this.cboSendCompany.TextChanged += new System.EventHandler(this.cboReceiveCompany_TextChanged);
            // 
            // lblSendTel
            // 
            this.lblSendTel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSendTel.Location = new System.Drawing.Point(165, 60);
            this.lblSendTel.Name = "lblSendTel";
            this.lblSendTel.Size = new System.Drawing.Size(24, 14);
            this.lblSendTel.TabIndex = 4;
            this.lblSendTel.Text = "联系电话：";
            // 
            // txtSendUser
            // 
            this.txtSendUser.Location = new System.Drawing.Point(75, 60);
            this.txtSendUser.MenuManager = this.bmMain;
            this.txtSendUser.Name = "txtSendUser";
            this.txtSendUser.Size = new System.Drawing.Size(75, 20);
            this.txtSendUser.TabIndex = 1;
            // 
            // txtSendAddress
            // 
            this.txtSendAddress.Location = new System.Drawing.Point(75, 90);
            this.txtSendAddress.Name = "txtSendAddress";
            this.txtSendAddress.Size = new System.Drawing.Size(255, 20);
            this.txtSendAddress.TabIndex = 5;
            // 
            // lblSendUser
            // 
            this.lblSendUser.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSendUser.Location = new System.Drawing.Point(15, 60);
            this.lblSendUser.Name = "lblSendUser";
            this.lblSendUser.Size = new System.Drawing.Size(36, 14);
            this.lblSendUser.TabIndex = 4;
            this.lblSendUser.Text = "联系人：";
            // 
            // lblSendCompany
            // 
            this.lblSendCompany.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSendCompany.Location = new System.Drawing.Point(15, 30);
            this.lblSendCompany.Name = "lblSendCompany";
            this.lblSendCompany.Size = new System.Drawing.Size(48, 14);
            this.lblSendCompany.TabIndex = 4;
            this.lblSendCompany.Text = "公司名称：";
            // 
            // lblSendAddress
            // 
            this.lblSendAddress.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSendAddress.Location = new System.Drawing.Point(15, 90);
            this.lblSendAddress.Name = "lblSendAddress";
            this.lblSendAddress.Size = new System.Drawing.Size(48, 14);
            this.lblSendAddress.TabIndex = 4;
            this.lblSendAddress.Text = "地址：";
            // 
            // txtSendTel
            // 
            this.txtSendTel.Location = new System.Drawing.Point(195, 60);
            this.txtSendTel.Name = "txtSendTel";
            this.txtSendTel.Size = new System.Drawing.Size(135, 20);
            this.txtSendTel.TabIndex = 2;
            // 
            // gcReceive
            // 
            this.gcReceive.Controls.Add(this.cboReceiveCompany);
            this.gcReceive.Controls.Add(this.lblReceiveTel);
            this.gcReceive.Controls.Add(this.txtReceiveUser);
            this.gcReceive.Controls.Add(this.txtReceiveAddress);
            this.gcReceive.Controls.Add(this.lblReceiveUser);
            this.gcReceive.Controls.Add(this.lblReceiveCompany);
            this.gcReceive.Controls.Add(this.lblReceiveAddress);
            this.gcReceive.Controls.Add(this.txtReceiveTel);
            this.gcReceive.Location = new System.Drawing.Point(30, 110);
            this.gcReceive.Name = "gcReceive";
            this.gcReceive.Size = new System.Drawing.Size(345, 120);
            this.gcReceive.TabIndex = 13;
            this.gcReceive.Text = "收货人信息";
            // 
            // txtReceiveAddress
            // 
            this.txtReceiveAddress.Location = new System.Drawing.Point(75, 90);
            this.txtReceiveAddress.Name = "txtReceiveAddress";
            this.txtReceiveAddress.Size = new System.Drawing.Size(255, 20);
            this.txtReceiveAddress.TabIndex = 5;
            // 
            // lblReceiveAddress
            // 
            this.lblReceiveAddress.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblReceiveAddress.Location = new System.Drawing.Point(15, 90);
            this.lblReceiveAddress.Name = "lblReceiveAddress";
            this.lblReceiveAddress.Size = new System.Drawing.Size(48, 14);
            this.lblReceiveAddress.TabIndex = 4;
            this.lblReceiveAddress.Text = "收货人地址：";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCompanyName.Location = new System.Drawing.Point(45, 50);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(48, 14);
            this.lblCompanyName.TabIndex = 4;
            this.lblCompanyName.Text = "公司名称：";
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.Location = new System.Drawing.Point(360, 10);
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Size = new System.Drawing.Size(69, 27);
            this.lblOrderTitle.TabIndex = 12;
            this.lblOrderTitle.Text = "出货申请单";
            // 
            // lblShipOrderCode
            // 
            this.lblShipOrderCode.Location = new System.Drawing.Point(45, 80);
            this.lblShipOrderCode.Name = "lblShipOrderCode";
            this.lblShipOrderCode.Size = new System.Drawing.Size(48, 14);
            this.lblShipOrderCode.TabIndex = 4;
            this.lblShipOrderCode.Text = "物流编码：";
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(420, 80);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(24, 14);
            this.lblRemark.TabIndex = 4;
            this.lblRemark.Text = "客户要求：";
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnNewProduct);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 455);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(782, 40);
            this.pnlButtom.TabIndex = 23;
            // 
            // btnNewProduct
            // 
            this.btnNewProduct.ImageIndex = 0;
            this.btnNewProduct.Location = new System.Drawing.Point(15, 10);
            this.btnNewProduct.Name = "btnNewProduct";
            this.btnNewProduct.Size = new System.Drawing.Size(80, 23);
            this.btnNewProduct.TabIndex = 11;
            this.btnNewProduct.Text = "新增出货货品";
            this.btnNewProduct.Click += new System.EventHandler(this.btnNewProduct_Click);
            // 
            // gcMain
            // 
            this.gcMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 260);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(782, 195);
            this.gcMain.TabIndex = 33;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // ShippingOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 522);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.gpTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "零星出货";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "零星出货";
            this.Load += new System.EventHandler(this.ShippingOrderFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiveCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).EndInit();
            this.gpTitle.ResumeLayout(false);
            this.gpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipOrderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSend)).EndInit();
            this.gcSend.ResumeLayout(false);
            this.gcSend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSendCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcReceive)).EndInit();
            this.gcReceive.ResumeLayout(false);
            this.gcReceive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
