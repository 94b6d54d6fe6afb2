namespace RaldeRel
{
    partial class ReceiveMoneyOrderFrm
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popProduct = new DevExpress.XtraBars.PopupMenu(this.components);
            this.gpTitle = new DevExpress.XtraEditors.GroupControl();
            this.lblOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblObjectName = new DevExpress.XtraEditors.LabelControl();
            this.cboObjectName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderDt = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderDt = new DevExpress.XtraEditors.DateEdit();
            this.lblOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderCode = new DevExpress.XtraEditors.TextEdit();
            this.lblSummary = new DevExpress.XtraEditors.LabelControl();
            this.cboSummary = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblReceiveMode = new DevExpress.XtraEditors.LabelControl();
            this.cboReceiveMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTotalMoney = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalMoney = new DevExpress.XtraEditors.SpinEdit();
            this.lblPayUser = new DevExpress.XtraEditors.LabelControl();
            this.cboPayUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblReceiveUser = new DevExpress.XtraEditors.LabelControl();
            this.cboReceiveUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.lblCreatedUser = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedUser = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboObjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSummary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiveMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalMoney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPayUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiveUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).BeginInit();
            this.gpTitle.SuspendLayout();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.barMain, this.bar3 });
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.tsInfo });
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.MaxItemId = 1;
            this.bmMain.StatusBar = this.bar3;
            // 
            // barMain
            // 
            this.barMain.BarName = "工具栏";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "工具栏";
            // 
            // bar3
            // 
            this.bar3.BarName = "状态栏";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.tsInfo) });
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "状态栏";
            // 
            // tsInfo
            // 
            this.tsInfo.Id = 0;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControls
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // popProduct
            // 
            this.popProduct.Manager = this.bmMain;
            this.popProduct.Name = "popProduct";
            // 
            // gpTitle
            // 
            this.gpTitle.Controls.Add(this.lblOrderTitle);
            this.gpTitle.Controls.Add(this.lblObjectName);
            this.gpTitle.Controls.Add(this.cboObjectName);
            this.gpTitle.Controls.Add(this.lblOrderDt);
            this.gpTitle.Controls.Add(this.txtOrderDt);
            this.gpTitle.Controls.Add(this.lblOrderCode);
            this.gpTitle.Controls.Add(this.txtOrderCode);
            this.gpTitle.Controls.Add(this.lblSummary);
            this.gpTitle.Controls.Add(this.cboSummary);
            this.gpTitle.Controls.Add(this.lblReceiveMode);
            this.gpTitle.Controls.Add(this.cboReceiveMode);
            this.gpTitle.Controls.Add(this.lblTotalMoney);
            this.gpTitle.Controls.Add(this.txtTotalMoney);
            this.gpTitle.Controls.Add(this.lblPayUser);
            this.gpTitle.Controls.Add(this.cboPayUser);
            this.gpTitle.Controls.Add(this.lblReceiveUser);
            this.gpTitle.Controls.Add(this.cboReceiveUser);
            this.gpTitle.Controls.Add(this.label3);
            this.gpTitle.Controls.Add(this.txtRemark);
            this.gpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpTitle.Name = "gpTitle";
            this.gpTitle.ShowCaption = false;
            this.gpTitle.Size = new System.Drawing.Size(782, 150);
            this.gpTitle.TabIndex = 0;
            // 
            // lblOrderTitle
            // 
            this.lblOrderTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblOrderTitle.Location = new System.Drawing.Point(350, 12);
            this.lblOrderTitle.Name = "lblOrderTitle";
            this.lblOrderTitle.Text = "收款单";
            // 
            // lblObjectName
            // 
            this.lblObjectName.Location = new System.Drawing.Point(20, 63);
            this.lblObjectName.Name = "lblObjectName";
            this.lblObjectName.Text = "对象：";
            // 
            // cboObjectName
            // 
            this.cboObjectName.Location = new System.Drawing.Point(90, 60);
            this.cboObjectName.Name = "cboObjectName";
            this.cboObjectName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboObjectName.Size = new System.Drawing.Size(160, 20);
            this.cboObjectName.TabIndex = 1;
            this.cboObjectName.TextChanged += new System.EventHandler(this.cboObjectName_TextChanged);
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Location = new System.Drawing.Point(270, 63);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Text = "日期：";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.Location = new System.Drawing.Point(340, 60);
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.txtOrderDt.Size = new System.Drawing.Size(160, 20);
            this.txtOrderDt.TabIndex = 2;
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Location = new System.Drawing.Point(520, 63);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Text = "单号：";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(590, 60);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Size = new System.Drawing.Size(160, 20);
            this.txtOrderCode.TabIndex = 3;
            // 
            // lblSummary
            // 
            this.lblSummary.Location = new System.Drawing.Point(20, 93);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Text = "摘要：";
            // 
            // cboSummary
            // 
            this.cboSummary.Location = new System.Drawing.Point(90, 90);
            this.cboSummary.Name = "cboSummary";
            this.cboSummary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboSummary.Size = new System.Drawing.Size(160, 20);
            this.cboSummary.TabIndex = 4;
            // 
            // lblReceiveMode
            // 
            this.lblReceiveMode.Location = new System.Drawing.Point(270, 93);
            this.lblReceiveMode.Name = "lblReceiveMode";
            this.lblReceiveMode.Text = "收款方式：";
            // 
            // cboReceiveMode
            // 
            this.cboReceiveMode.Location = new System.Drawing.Point(340, 90);
            this.cboReceiveMode.Name = "cboReceiveMode";
            this.cboReceiveMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboReceiveMode.Size = new System.Drawing.Size(160, 20);
            this.cboReceiveMode.TabIndex = 5;
            // 
            // lblTotalMoney
            // 
            this.lblTotalMoney.Location = new System.Drawing.Point(520, 93);
            this.lblTotalMoney.Name = "lblTotalMoney";
            this.lblTotalMoney.Text = "金额：";
            // 
            // txtTotalMoney
            // 
            this.txtTotalMoney.Location = new System.Drawing.Point(590, 90);
            this.txtTotalMoney.Name = "txtTotalMoney";
            this.txtTotalMoney.Size = new System.Drawing.Size(160, 20);
            this.txtTotalMoney.TabIndex = 6;
            // 
            // lblPayUser
            // 
            this.lblPayUser.Location = new System.Drawing.Point(20, 123);
            this.lblPayUser.Name = "lblPayUser";
            this.lblPayUser.Text = "付款人：";
            // 
            // cboPayUser
            // 
            this.cboPayUser.Location = new System.Drawing.Point(90, 120);
            this.cboPayUser.Name = "cboPayUser";
            this.cboPayUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboPayUser.Size = new System.Drawing.Size(160, 20);
            this.cboPayUser.TabIndex = 7;
            // 
            // lblReceiveUser
            // 
            this.lblReceiveUser.Location = new System.Drawing.Point(270, 123);
            this.lblReceiveUser.Name = "lblReceiveUser";
            this.lblReceiveUser.Text = "收款人：";
            // 
            // cboReceiveUser
            // 
            this.cboReceiveUser.Location = new System.Drawing.Point(340, 120);
            this.cboReceiveUser.Name = "cboReceiveUser";
            this.cboReceiveUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboReceiveUser.Size = new System.Drawing.Size(160, 20);
            this.cboReceiveUser.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(520, 123);
            this.label3.Name = "label3";
            this.label3.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(590, 120);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(160, 20);
            this.txtRemark.TabIndex = 9;
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemSpinEdit1 });
            this.gcMain.TabIndex = 10;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.dgv });
            this.gcMain.TextChanged += new System.EventHandler(this.gcMain_TextChanged);
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnNewProduct);
            this.pnlButtom.Controls.Add(this.lblCreatedUser);
            this.pnlButtom.Controls.Add(this.txtCreatedUser);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(782, 40);
            this.pnlButtom.TabIndex = 11;
            // 
            // btnNewProduct
            // 
            this.btnNewProduct.Location = new System.Drawing.Point(15, 9);
            this.btnNewProduct.Name = "btnNewProduct";
            this.btnNewProduct.Size = new System.Drawing.Size(100, 23);
            this.btnNewProduct.TabIndex = 0;
            this.btnNewProduct.Text = "选择收款明细";
            this.btnNewProduct.Click += new System.EventHandler(this.btnNewProduct_Click);
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.Location = new System.Drawing.Point(570, 12);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Text = "制单人：";
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(630, 9);
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.Size = new System.Drawing.Size(130, 20);
            this.txtCreatedUser.TabIndex = 1;
            // 
            // ReceiveMoneyOrderFrm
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
            this.Name = "ReceiveMoneyOrderFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收款单";
            this.Load += new System.EventHandler(this.ReceiveMoneyOrderFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiveUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPayUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalMoney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiveMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSummary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboObjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            this.gpTitle.ResumeLayout(false);
            this.gpTitle.PerformLayout();
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
