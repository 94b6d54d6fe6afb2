/*
 * Lays out the sale order form: a bar manager with a top tools bar and a hidden bottom status bar,
 * a header group of customer and order editors docked at the top, a bottom panel with a button and
 * an operator field, and a grid that fills the space between them. Components are created first
 * and held in BeginInit and SuspendLayout while their properties are set, then released so layout
 * runs once. The Click, TextChanged and Load handlers are wired here.
 */
namespace RaldeRel {
    public partial class SaleOrderFrm : BaseOrderFrm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of Controls.Add matters for docking: gcMain is added first, so it docks last
        /// and fills the space that remains. For example, its height is 495 − 20 − 168 − 40 = 267
        /// pixels.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleOrderFrm));
            
            dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            bmMain = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barMain = new DevExpress.XtraBars.Bar();
            bar3 = new DevExpress.XtraBars.Bar();
            tsInfo = new DevExpress.XtraBars.BarStaticItem();
            popProduct = new DevExpress.XtraBars.PopupMenu(components);
            gpTitle = new DevExpress.XtraEditors.GroupControl();
            pnlButtom = new DevExpress.XtraEditors.PanelControl();
            btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            gcMain = new DevExpress.XtraGrid.GridControl();
            lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            txtShippingOrderCode = new DevExpress.XtraEditors.TextEdit();
            txtCustomerWebId = new DevExpress.XtraEditors.TextEdit();
            txtCustomerUser = new DevExpress.XtraEditors.TextEdit();
            lblOrderUser = new DevExpress.XtraEditors.LabelControl();
            lblCustomerUser = new DevExpress.XtraEditors.LabelControl();
            lblWebId = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            lblCustomerTel = new DevExpress.XtraEditors.LabelControl();
            lblAddress = new DevExpress.XtraEditors.LabelControl();
            txtCustomerAddress = new DevExpress.XtraEditors.TextEdit();
            txtCustomerTel = new DevExpress.XtraEditors.TextEdit();
            cboCustomerWebType = new DevExpress.XtraEditors.ComboBoxEdit();
            lblRemark = new DevExpress.XtraEditors.LabelControl();
            txtRemark = new DevExpress.XtraEditors.MemoEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            cboOrderUser = new DevExpress.XtraEditors.ComboBoxEdit();
            lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            lblCustomer = new DevExpress.XtraEditors.LabelControl();
            cboCustomer = new DevExpress.XtraEditors.ComboBoxEdit();
            txtOrderNO = new DevExpress.XtraEditors.TextEdit();
            txtCustomerCode = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)bmMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popProduct).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gpTitle).BeginInit();
            gpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlButtom).BeginInit();
            pnlButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCreatedUser.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtShippingOrderCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerWebId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerUser.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerAddress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerTel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboCustomerWebType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtRemark.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderDt.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderDt.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboOrderUser.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboCustomer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderNO.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerCode.Properties).BeginInit();
            SuspendLayout();
            // 
            // dgv
            // 
            dgv.GridControl = gcMain;
            dgv.Name = "dgv";
            // 
            // bmMain
            // 
            bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] { barMain, bar3 });
            bmMain.DockControls.Add(barDockControlTop);
            bmMain.DockControls.Add(barDockControlBottom);
            bmMain.DockControls.Add(barDockControlLeft);
            bmMain.DockControls.Add(barDockControlRight);
            bmMain.Form = this;
            bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] { tsInfo });
            bmMain.MainMenu = barMain;
            bmMain.MaxItemId = 21;
            bmMain.StatusBar = bar3;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(794, 20);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 495);
            barDockControlBottom.Size = new System.Drawing.Size(794, 27);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            barDockControlLeft.Size = new System.Drawing.Size(0, 475);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(794, 20);
            barDockControlRight.Size = new System.Drawing.Size(0, 475);
            // 
            // barMain
            // 
            barMain.BarName = "Tools";
            barMain.DockCol = 0;
            barMain.DockRow = 0;
            barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            barMain.OptionsBar.MultiLine = true;
            barMain.OptionsBar.UseWholeRow = true;
            barMain.Text = "Tools";
            // 
            // bar3
            // 
            bar3.BarName = "Custom 3";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(tsInfo) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Custom 3";
            bar3.Visible = false;
            // 
            // tsInfo
            // 
            tsInfo.Caption = "barStaticItem1";
            tsInfo.Id = 20;
            tsInfo.Name = "tsInfo";
            tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // popProduct
            // 
            popProduct.Manager = bmMain;
            popProduct.Name = "popProduct";
            // 
            // gpTitle
            // 
            gpTitle.Controls.Add(txtRemark);
            gpTitle.Controls.Add(lblOrderTitle);
            gpTitle.Controls.Add(txtOrderCode);
            gpTitle.Controls.Add(labelControl3);
            gpTitle.Controls.Add(lblCustomer);
            gpTitle.Controls.Add(cboCustomer);
            gpTitle.Controls.Add(lblOrderDt);
            gpTitle.Controls.Add(txtOrderDt);
            gpTitle.Controls.Add(txtCustomerWebId);
            gpTitle.Controls.Add(cboOrderUser);
            gpTitle.Controls.Add(txtCustomerTel);
            gpTitle.Controls.Add(labelControl2);
            gpTitle.Controls.Add(labelControl1);
            gpTitle.Controls.Add(lblAddress);
            gpTitle.Controls.Add(lblCustomerUser);
            gpTitle.Controls.Add(lblWebId);
            gpTitle.Controls.Add(txtOrderNO);
            gpTitle.Controls.Add(txtShippingOrderCode);
            gpTitle.Controls.Add(txtCustomerAddress);
            gpTitle.Controls.Add(txtCustomerCode);
            gpTitle.Controls.Add(txtCustomerUser);
            gpTitle.Controls.Add(lblRemark);
            gpTitle.Controls.Add(lblOrderUser);
            gpTitle.Controls.Add(lblCustomerTel);
            gpTitle.Controls.Add(lblOrderCode);
            gpTitle.Controls.Add(cboCustomerWebType);
            gpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            gpTitle.Location = new System.Drawing.Point(0, 20);
            gpTitle.Name = "gpTitle";
            gpTitle.ShowCaption = false;
            gpTitle.Size = new System.Drawing.Size(794, 168);
            gpTitle.TabIndex = 18;
            gpTitle.Text = "订单信息";
            // 
            // pnlButtom
            // 
            pnlButtom.Controls.Add(btnNewProduct);
            pnlButtom.Controls.Add(txtCreatedUser);
            pnlButtom.Controls.Add(lblCreatedUser);
            pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlButtom.Location = new System.Drawing.Point(0, 455);
            pnlButtom.Name = "pnlButtom";
            pnlButtom.Size = new System.Drawing.Size(794, 40);
            pnlButtom.TabIndex = 23;
            // 
            // btnNewProduct
            // 
            btnNewProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            btnNewProduct.ImageToTextIndent = 0;
            btnNewProduct.Location = new System.Drawing.Point(15, 10);
            btnNewProduct.Name = "btnNewProduct";
            btnNewProduct.Size = new System.Drawing.Size(80, 23);
            btnNewProduct.TabIndex = 12;
            btnNewProduct.Text = "新建产品单";
            btnNewProduct.Click += btnNewProduct_Click;
            // 
            // gcMain
            // 
            gcMain.Cursor = System.Windows.Forms.Cursors.Default;
            gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            gcMain.Location = new System.Drawing.Point(0, 188);
            gcMain.MainView = dgv;
            gcMain.MenuManager = bmMain;
            gcMain.Name = "gcMain";
            gcMain.Size = new System.Drawing.Size(794, 267);
            gcMain.TabIndex = 12;
            gcMain.TabStop = false;
            gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgv });
            // 
            // lblOrderTitle
            // 
            lblOrderTitle.Appearance.Font = new System.Drawing.Font("楷体_GB2312", 16F, System.Drawing.FontStyle.Bold);
            lblOrderTitle.Location = new System.Drawing.Point(360, 10);
            lblOrderTitle.Name = "lblOrderTitle";
            lblOrderTitle.Size = new System.Drawing.Size(69, 27);
            lblOrderTitle.TabIndex = 12;
            lblOrderTitle.Text = "订单信息";
            // 
            // lblCreatedUser
            // 
            lblCreatedUser.Location = new System.Drawing.Point(645, 10);
            lblCreatedUser.Name = "lblCreatedUser";
            lblCreatedUser.Size = new System.Drawing.Size(36, 14);
            lblCreatedUser.TabIndex = 4;
            lblCreatedUser.Text = "操作";
            // 
            // txtCreatedUser
            // 
            txtCreatedUser.Location = new System.Drawing.Point(690, 10);
            txtCreatedUser.Name = "txtCreatedUser";
            txtCreatedUser.Size = new System.Drawing.Size(75, 20);
            txtCreatedUser.TabIndex = 14;
            txtCreatedUser.TabStop = false;
            // 
            // txtShippingOrderCode
            // 
            txtShippingOrderCode.Location = new System.Drawing.Point(435, 110);
            txtShippingOrderCode.Name = "txtShippingOrderCode";
            txtShippingOrderCode.Size = new System.Drawing.Size(330, 20);
            txtShippingOrderCode.TabIndex = 10;
            // 
            // txtCustomerWebId
            // 
            txtCustomerWebId.Location = new System.Drawing.Point(210, 110);
            txtCustomerWebId.Name = "txtCustomerWebId";
            txtCustomerWebId.Size = new System.Drawing.Size(135, 20);
            txtCustomerWebId.TabIndex = 5;
            // 
            // txtCustomerUser
            // 
            txtCustomerUser.Location = new System.Drawing.Point(90, 80);
            txtCustomerUser.MenuManager = bmMain;
            txtCustomerUser.Name = "txtCustomerUser";
            txtCustomerUser.Size = new System.Drawing.Size(75, 20);
            txtCustomerUser.TabIndex = 2;
            // 
            // lblOrderUser
            // 
            lblOrderUser.Location = new System.Drawing.Point(585, 80);
            lblOrderUser.Name = "lblOrderUser";
            lblOrderUser.Size = new System.Drawing.Size(36, 14);
            lblOrderUser.TabIndex = 4;
            lblOrderUser.Text = "制单人";
            // 
            // lblCustomerUser
            // 
            lblCustomerUser.Appearance.ForeColor = System.Drawing.Color.Blue;
            lblCustomerUser.Location = new System.Drawing.Point(30, 80);
            lblCustomerUser.Name = "lblCustomerUser";
            lblCustomerUser.Size = new System.Drawing.Size(36, 14);
            lblCustomerUser.TabIndex = 4;
            lblCustomerUser.Text = "联系人";
            // 
            // lblWebId
            // 
            lblWebId.Location = new System.Drawing.Point(30, 110);
            lblWebId.Name = "lblWebId";
            lblWebId.Size = new System.Drawing.Size(36, 14);
            lblWebId.TabIndex = 4;
            lblWebId.Text = "旺旺号";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(375, 80);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(36, 14);
            labelControl2.TabIndex = 4;
            labelControl2.Text = "电话";
            // 
            // lblCustomerTel
            // 
            lblCustomerTel.Appearance.ForeColor = System.Drawing.Color.Blue;
            lblCustomerTel.Location = new System.Drawing.Point(180, 80);
            lblCustomerTel.Name = "lblCustomerTel";
            lblCustomerTel.Size = new System.Drawing.Size(24, 14);
            lblCustomerTel.TabIndex = 4;
            lblCustomerTel.Text = "手机";
            // 
            // lblAddress
            // 
            lblAddress.Location = new System.Drawing.Point(30, 140);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(48, 14);
            lblAddress.TabIndex = 4;
            lblAddress.Text = "收货地址";
            // 
            // txtCustomerAddress
            // 
            txtCustomerAddress.Location = new System.Drawing.Point(90, 140);
            txtCustomerAddress.Name = "txtCustomerAddress";
            txtCustomerAddress.Size = new System.Drawing.Size(255, 20);
            txtCustomerAddress.TabIndex = 6;
            // 
            // txtCustomerTel
            // 
            txtCustomerTel.Location = new System.Drawing.Point(210, 80);
            txtCustomerTel.Name = "txtCustomerTel";
            txtCustomerTel.Size = new System.Drawing.Size(135, 20);
            txtCustomerTel.TabIndex = 3;
            // 
            // cboCustomerWebType
            // 
            cboCustomerWebType.Location = new System.Drawing.Point(90, 110);
            cboCustomerWebType.Name = "cboCustomerWebType";
            cboCustomerWebType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboCustomerWebType.Size = new System.Drawing.Size(120, 20);
            cboCustomerWebType.TabIndex = 4;
            // 
            // lblRemark
            // 
            lblRemark.Location = new System.Drawing.Point(375, 140);
            lblRemark.Name = "lblRemark";
            lblRemark.Size = new System.Drawing.Size(24, 14);
            lblRemark.TabIndex = 4;
            lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            txtRemark.Location = new System.Drawing.Point(435, 140);
            txtRemark.MenuManager = bmMain;
            txtRemark.Name = "txtRemark";
            txtRemark.Properties.MaxLength = 500;
            txtRemark.Size = new System.Drawing.Size(330, 20);
            txtRemark.TabIndex = 11;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(375, 110);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(48, 14);
            labelControl1.TabIndex = 4;
            labelControl1.Text = "快递单号";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.ForeColor = System.Drawing.Color.Green;
            labelControl3.Location = new System.Drawing.Point(30, 20);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(48, 14);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "客户编号";
            // 
            // lblOrderDt
            // 
            lblOrderDt.Appearance.ForeColor = System.Drawing.Color.Red;
            lblOrderDt.Location = new System.Drawing.Point(375, 50);
            lblOrderDt.Name = "lblOrderDt";
            lblOrderDt.Size = new System.Drawing.Size(24, 14);
            lblOrderDt.TabIndex = 4;
            lblOrderDt.Text = "日期";
            // 
            // txtOrderDt
            // 
            txtOrderDt.EditValue = null;
            txtOrderDt.Location = new System.Drawing.Point(435, 50);
            txtOrderDt.MenuManager = bmMain;
            txtOrderDt.Name = "txtOrderDt";
            txtOrderDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtOrderDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtOrderDt.Size = new System.Drawing.Size(120, 20);
            txtOrderDt.TabIndex = 7;
            // 
            // cboOrderUser
            // 
            cboOrderUser.Location = new System.Drawing.Point(645, 80);
            cboOrderUser.Name = "cboOrderUser";
            cboOrderUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboOrderUser.Size = new System.Drawing.Size(120, 20);
            cboOrderUser.TabIndex = 9;
            // 
            // lblOrderCode
            // 
            lblOrderCode.Appearance.ForeColor = System.Drawing.Color.Red;
            lblOrderCode.Location = new System.Drawing.Point(585, 50);
            lblOrderCode.Name = "lblOrderCode";
            lblOrderCode.Size = new System.Drawing.Size(24, 14);
            lblOrderCode.TabIndex = 4;
            lblOrderCode.Text = "单号";
            // 
            // txtOrderCode
            // 
            txtOrderCode.EditValue = "";
            txtOrderCode.Location = new System.Drawing.Point(645, 50);
            txtOrderCode.Name = "txtOrderCode";
            txtOrderCode.Size = new System.Drawing.Size(120, 20);
            txtOrderCode.TabIndex = 0;
            txtOrderCode.TabStop = false;
            txtOrderCode.ToolTip = "单号";
            // 
            // lblCustomer
            // 
            lblCustomer.Appearance.ForeColor = System.Drawing.Color.Red;
            lblCustomer.Location = new System.Drawing.Point(30, 50);
            lblCustomer.Name = "lblCustomer";
            lblCustomer.Size = new System.Drawing.Size(48, 14);
            lblCustomer.TabIndex = 4;
            lblCustomer.Text = "客户(*)";
            // 
            // cboCustomer
            // 
            cboCustomer.Location = new System.Drawing.Point(90, 50);
            cboCustomer.MenuManager = bmMain;
            cboCustomer.Name = "cboCustomer";
            cboCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboCustomer.Size = new System.Drawing.Size(255, 20);
            cboCustomer.TabIndex = 1;
            cboCustomer.TextChanged += cboCustomer_TextChanged;
            // 
            // txtOrderNO
            // 
            txtOrderNO.Location = new System.Drawing.Point(435, 80);
            txtOrderNO.Name = "txtOrderNO";
            txtOrderNO.Size = new System.Drawing.Size(120, 20);
            txtOrderNO.TabIndex = 8;
            // 
            // txtCustomerCode
            // 
            txtCustomerCode.Location = new System.Drawing.Point(90, 20);
            txtCustomerCode.Name = "txtCustomerCode";
            txtCustomerCode.Size = new System.Drawing.Size(120, 20);
            txtCustomerCode.TabIndex = 0;
            txtCustomerCode.ToolTip = "客户编号";
            // 
            // SaleOrderFrm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(794, 522);
            Controls.Add(gcMain);
            Controls.Add(pnlButtom);
            Controls.Add(gpTitle);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "SaleOrderFrm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "SaleOrderFrm";
            Load += SaleOrderFrm_Load;
            ((System.ComponentModel.ISupportInitialize)bmMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)popProduct).EndInit();
            ((System.ComponentModel.ISupportInitialize)gpTitle).EndInit();
            gpTitle.ResumeLayout(false);
            gpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlButtom).EndInit();
            pnlButtom.ResumeLayout(false);
            pnlButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gcMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCreatedUser.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtShippingOrderCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerWebId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerUser.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerAddress.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerTel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboCustomerWebType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtRemark.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderDt.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderDt.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboOrderUser.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboCustomer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderNO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerCode.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        /// <summary>
        /// Owns both bars and is also the menu manager for the grid and several editors.
        /// </summary>
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar barMain;
        /// <summary>
        /// A hidden status bar whose only link is tsInfo.
        /// </summary>
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        /// <summary>
        /// Bound to bmMain, but no items are added to it here.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popProduct;
        private DevExpress.XtraEditors.GroupControl gpTitle;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.SimpleButton btnNewProduct;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraEditors.LabelControl lblOrderTitle;
        private DevExpress.XtraEditors.LabelControl lblCreatedUser;
        private DevExpress.XtraEditors.TextEdit txtCreatedUser;
        private DevExpress.XtraEditors.TextEdit txtShippingOrderCode;
        private DevExpress.XtraEditors.TextEdit txtCustomerWebId;
        private DevExpress.XtraEditors.TextEdit txtCustomerUser;
        private DevExpress.XtraEditors.LabelControl lblOrderUser;
        private DevExpress.XtraEditors.LabelControl lblCustomerUser;
        private DevExpress.XtraEditors.LabelControl lblWebId;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblCustomerTel;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtCustomerAddress;
        private DevExpress.XtraEditors.TextEdit txtCustomerTel;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerWebType;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        /// <summary>
        /// Input is capped at 500 characters.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblOrderDt;
        private DevExpress.XtraEditors.DateEdit txtOrderDt;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrderUser;
        private DevExpress.XtraEditors.LabelControl lblOrderCode;
        private DevExpress.XtraEditors.TextEdit txtOrderCode;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        /// <summary>
        /// The only header editor with a TextChanged handler.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomer;
        private DevExpress.XtraEditors.TextEdit txtOrderNO;
        private DevExpress.XtraEditors.TextEdit txtCustomerCode;
    }
}
