/*
 * Runs a parcel-tracking lookup window. On load it calls the login check and connection setup,
 * then binds courier codes and names to the left grid. Clicking query sends the trimmed tracking
 * number and the focused row's CompanyCode to KDHelper.GetData. It then either shows the returned
 * message in lblMsg or binds the time-ordered events to the detail grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalbeRio.Data;
using ZalbeRio.BLL;
using DevExpress.XtraEditors;
using ZalbeRio.DevControlEx;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.KuaiDi;

namespace RaldeRel
{
    public class KDFrm : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gcCompany;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvCompany;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.TextEdit txtKDCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gcShipDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvShipDetail;
        private DevExpress.XtraGrid.Columns.GridColumn Ftime;
        private DevExpress.XtraGrid.Columns.GridColumn Fcontext;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.LabelControl lblMsg;
        public KDFrm()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            //验证
            string resMsg = string.Empty; //返回验证失败原因
            DataServiceHelper.LoginVerification(out resMsg);

            CommonHelper.SetDBBetaConnect();
            LoadData();
        }


        void LoadData()
        {
            // Projects to just CompanyCode and CompanyName; the company grid's columns bind by
            // those exact field names, so renaming either breaks the columns.
            var _list = ShippingManager.Getist().Select(e => new { e.CompanyCode, e.CompanyName }).ToList();
            gcCompany.DataSource = _list;
        }


        private void dgvCompany_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            var _expressCode = (txtKDCode.Text as string).Trim();
            if (string.IsNullOrEmpty(_expressCode))
            {
                lblMsg.Text = "请输入快递单号";
                return;
            }

            // Holds the focused row's CompanyCode value despite the variable name; an empty value
            // stops the query before any lookup.
            var _companyName = dgvCompany.GetStringValue("CompanyCode", "");

            if (string.IsNullOrEmpty(_companyName))
            {
                lblMsg.Text = "请选择快递公司";
                return;
            }

            var _msg = KDHelper.GetData(_companyName, _expressCode);

            // A null data list is the failure case: the message is shown and the detail grid keeps
            // whatever it displayed before.
            if (_msg.data == null)
            {
                lblMsg.Text = _msg.message;
                return;
            }

            // Sorting here fixes the display order because the detail view has user sorting turned
            // off; the earliest event appears first.
            gcShipDetail.DataSource = _msg.data.OrderBy(t=>t.ftime).ToList();

        }


        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Detail columns bind to fields named ftime and context on the items GetData returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.txtKDCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gcCompany = new DevExpress.XtraGrid.GridControl();
            this.dgvCompany = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcShipDetail = new DevExpress.XtraGrid.GridControl();
            this.dgvShipDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Ftime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Fcontext = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.lblMsg = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtKDCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcShipDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(581, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(53, 23);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // txtKDCode
            // 
            this.txtKDCode.Location = new System.Drawing.Point(343, 9);
            this.txtKDCode.Name = "txtKDCode";
            this.txtKDCode.Size = new System.Drawing.Size(236, 20);
            this.txtKDCode.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(286, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "快递单号";
            // 
            // gcCompany
            // 
            this.gcCompany.Location = new System.Drawing.Point(12, 12);
            this.gcCompany.MainView = this.dgvCompany;
            this.gcCompany.Name = "gcCompany";
            this.gcCompany.Size = new System.Drawing.Size(268, 602);
            this.gcCompany.TabIndex = 3;
            this.gcCompany.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvCompany});
            // 
            // dgvCompany
            // 
            this.dgvCompany.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.dgvCompany.GridControl = this.gcCompany;
            this.dgvCompany.Name = "dgvCompany";
            this.dgvCompany.OptionsView.ShowAutoFilterRow = true;
            this.dgvCompany.OptionsView.ShowGroupPanel = false;
            this.dgvCompany.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgvCompany_FocusedRowChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "称呼";
            this.gridColumn1.FieldName = "CompanyCode";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "单位";
            this.gridColumn2.FieldName = "CompanyName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gcShipDetail
            // 
            this.gcShipDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcShipDetail.Location = new System.Drawing.Point(286, 61);
            this.gcShipDetail.MainView = this.dgvShipDetail;
            this.gcShipDetail.Name = "gcShipDetail";
            this.gcShipDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gcShipDetail.Size = new System.Drawing.Size(489, 553);
            this.gcShipDetail.TabIndex = 13;
            this.gcShipDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvShipDetail});
            // 
            // dgvShipDetail
            // 
            this.dgvShipDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Ftime,
            this.Fcontext});
            this.dgvShipDetail.GridControl = this.gcShipDetail;
            this.dgvShipDetail.Name = "dgvShipDetail";
            this.dgvShipDetail.OptionsBehavior.Editable = false;
            this.dgvShipDetail.OptionsBehavior.ReadOnly = true;
            this.dgvShipDetail.OptionsCustomization.AllowColumnMoving = false;
            this.dgvShipDetail.OptionsCustomization.AllowColumnResizing = false;
            this.dgvShipDetail.OptionsCustomization.AllowFilter = false;
            this.dgvShipDetail.OptionsCustomization.AllowGroup = false;
            this.dgvShipDetail.OptionsCustomization.AllowQuickHideColumns = false;
            this.dgvShipDetail.OptionsCustomization.AllowSort = false;
            this.dgvShipDetail.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.dgvShipDetail.OptionsView.RowAutoHeight = true;
            this.dgvShipDetail.OptionsView.ShowColumnHeaders = false;
            this.dgvShipDetail.OptionsView.ShowGroupPanel = false;
            // 
            // Ftime
            // 
            this.Ftime.AppearanceCell.Options.UseTextOptions = true;
            this.Ftime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Ftime.Caption = "时间";
            this.Ftime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.Ftime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.Ftime.FieldName = "ftime";
            this.Ftime.Name = "Ftime";
            this.Ftime.OptionsColumn.ShowCaption = false;
            this.Ftime.Visible = true;
            this.Ftime.VisibleIndex = 0;
            this.Ftime.Width = 200;
            // 
            // Fcontext
            // 
            this.Fcontext.AppearanceCell.Options.UseTextOptions = true;
            this.Fcontext.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.Fcontext.Caption = "内容";
            this.Fcontext.ColumnEdit = this.repositoryItemMemoEdit1;
            this.Fcontext.FieldName = "context";
            this.Fcontext.Name = "Fcontext";
            this.Fcontext.OptionsColumn.ShowCaption = false;
            this.Fcontext.Visible = true;
            this.Fcontext.VisibleIndex = 1;
            this.Fcontext.Width = 271;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(286, 41);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(76, 14);
            this.lblMsg.TabIndex = 14;
            this.lblMsg.Text = "正在查询。。.";
            // 
            // KDFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 626);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.gcShipDetail);
            this.Controls.Add(this.gcCompany);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtKDCode);
            this.Controls.Add(this.btnQuery);
            this.Name = "KDFrm";
            this.Text = "快递查询";
            this.Load += new EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtKDCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcShipDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }

}
