/*
 * Shows the fee lines for one product serial number, for either a customer or a supplier, and lets
 * the user add new ones. The constructor stores the object type and serial number, and every later
 * step reads them. CurrentModuleId turns the object type into a module id used for grid setup,
 * column widths and the permission check. LoadDefaultData sets column captions and fills the
 * read-only product fields. LoadData binds the fee list. A new fee goes from btnNew through Edit
 * to an OrderFeeFrm dialog, whose DataChanged event calls AddRow to save it and append it to the
 * bound list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.Data;
using ZalbeRio.BLL;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// ProductPaymentFrm 的摘要说明。
    /// </summary>
    public class ProductPaymentFrm : BaseListFrm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Key for the stock lookup, the fee query and every fee added from this form.
        /// </summary>
        private string SerialNumber; // 当前产品序列号
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.LabelControl lblProductGuid;
        private DevExpress.XtraEditors.TextEdit txtProduct;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.TextEdit txtProductGuid;
        private DevExpress.XtraEditors.LabelControl lblProduct;
        /// <summary>
        /// Selects the module id, the column captions and which side's fees are queried and saved.
        /// </summary>
        private ZalbeRio.BLL.ObjectType OType;
        /// <summary>
        /// Also the grid's data source; AddRow appends to this same list.
        /// </summary>
        private System.Collections.Generic.List<ZalbeRio.BLL.VProductFeeDetails> FeeOrderItems; //产品费用账单集合
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraGrid.Columns.GridColumn OrderDt;
        private DevExpress.XtraGrid.Columns.GridColumn FeeName;
        private DevExpress.XtraGrid.Columns.GridColumn ReceivablePayable;
        private DevExpress.XtraGrid.Columns.GridColumn ReceivedPaid;
        private DevExpress.XtraGrid.Columns.GridColumn TotalMoney;
        private DevExpress.XtraGrid.Columns.GridColumn Remark;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn CreatedUser;

        /// <summary>
        /// 产品（序列号）的费用：客户或厂商的收付款
        /// </summary>
        /// <param name="oType">客户或厂商</param>
        /// <param name="serialNumber">产品序列号</param>
        public ProductPaymentFrm(ObjectType oType, string serialNumber)
        {
            InitializeComponent();
            OType = oType;
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// 当前模块：客户或厂商的订单费用
        /// </summary>
        protected override string CurrentModuleId
        {
            // Only Supplier maps to the supplier module; Customer and any other value use the
            // customer module.
            get { return OType == ObjectType.Supplier ? ModuleID.SupplierOrderFeeList : ModuleID.CustomerOrderFeeList; }
        }

        private void ProductPaymentFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "费用管理", null);
            // Grid setup is keyed by the module id, so it depends on OType already being set by
            // the constructor.
            InitGridView(dgv, this.CurrentModuleId, true, true);
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, this.CurrentModuleId);
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
        }

        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            SetColumnWidth(this.CurrentModuleId, e);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            Edit(0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void LoadDefaultData()
        {
            // Only captions change here; the columns stay bound to the same fields. A type other
            // than Customer or Supplier keeps the designer captions.
            ObjectType otype = OType;
            if (otype == ObjectType.Customer)
            {
                ReceivablePayable.Caption = "应收应付";
                ReceivedPaid.Caption = "已收已付";
                TotalMoney.Caption = "金额（应收应付-已收已付）";
            }
            else if (otype == ObjectType.Supplier)
            {
                ReceivablePayable.Caption = "采购单价";
                ReceivedPaid.Caption = "优惠折让";
                // Built from the two captions just set, so it reads 金额(采购单价-优惠折让).
                TotalMoney.Caption = "金额(" + ReceivablePayable.Caption + "-" + ReceivedPaid.Caption + ")";
            }

            // If no stock record matches the serial number, the product fields stay empty, a
            // message is shown and the form closes.
            VStockDetails model = StockManager.Get(SerialNumber);
            if (model != null)
            {
                txtProductGuid.Text = model.ProductGuid;
                txtBarCode.Text = model.BarCode;
                txtProduct.Tag = model.SerialNumber;
                txtProduct.Text = model.ProductName;
            }
            else
            {
                BaseFrm.MsgBox("未找到产品信息");
                this.Close();
            }
        }

        protected override void LoadData()
        {
            // FeeOrderItems is null until this runs. AddRow calls Add on it, so it needs LoadData
            // to have run first.
            FeeOrderItems = ProductFeeManager.GetList(OType, SerialNumber);
            gcMain.DataSource = FeeOrderItems;
        }

        protected override void Edit(int primaryKeyValue = 0)
        {
            // Adding counts as the New action. If permission is missing, no dialog opens and
            // nothing changes.
            if (!IsAuthority(this.CurrentModuleId, ActionType.New, true))
            {
                return;
            }
            OrderFeeFrm frm = new OrderFeeFrm(OType);
            // The dialog only reports the entered fee. Saving it and updating the grid happen
            // here, in AddRow.
            frm.DataChanged += new DataFeeChangedEventHandler(AddRow);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 添加行
        /// </summary>
        private void AddRow(DataFeeEventArgs e)
        {
            // Nothing happens unless the dialog reports a change with a non-null item.
            if (e.Changed)
            {
                var item = e.Item;
                if (item != null)
                {
                    // The fee is saved before the grid changes. Any result code other than 1 shows
                    // the message and leaves the list untouched.
                    var result = ProductFeeManager.Add(OType, SerialNumber, item);
                    if (result.Code != 1)
                    {
                        BaseFrm.MsgBox("操作失败!\n" + result.Message);
                        return;
                    }
                    
                    // These values are filled in locally so the new row shows its type, serial
                    // number and entering user without a reload.
                    item.ObjectType = OType.GetValue();
                    item.SerialNumber = SerialNumber;
                    item.CreatedUser = ZalbeRio.BLL.UserManager.CurrentUser.UserName;
                    FeeOrderItems.Add(item);

                    // A plain List<T> raises no change notifications, so the grid is rebound and
                    // refreshed explicitly to show the appended row.
                    gcMain.DataSource = FeeOrderItems;
                    gcMain.RefreshDataSource();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the designer-created components before the base form disposes itself.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductPaymentFrm));
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.lblProductGuid = new DevExpress.XtraEditors.LabelControl();
            this.txtProduct = new DevExpress.XtraEditors.TextEdit();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.txtProductGuid = new DevExpress.XtraEditors.TextEdit();
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.OrderDt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.FeeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReceivablePayable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReceivedPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalMoney = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CreatedUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductGuid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBarCode
            // 
            this.lblBarCode.Location = new System.Drawing.Point(330, 50);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(36, 14);
            this.lblBarCode.TabIndex = 2;
            this.lblBarCode.Text = "条码：";
            // 
            // lblProductGuid
            // 
            this.lblProductGuid.Location = new System.Drawing.Point(30, 50);
            this.lblProductGuid.Name = "lblProductGuid";
            this.lblProductGuid.Size = new System.Drawing.Size(36, 14);
            this.lblProductGuid.TabIndex = 2;
            this.lblProductGuid.Text = "编号：";
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(90, 20);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Properties.ReadOnly = true;
            this.txtProduct.Size = new System.Drawing.Size(465, 20);
            this.txtProduct.TabIndex = 0;
            this.txtProduct.TabStop = false;
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(390, 50);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.ReadOnly = true;
            this.txtBarCode.Size = new System.Drawing.Size(165, 20);
            this.txtBarCode.TabIndex = 0;
            this.txtBarCode.TabStop = false;
            // 
            // txtProductGuid
            // 
            this.txtProductGuid.Location = new System.Drawing.Point(90, 50);
            this.txtProductGuid.Name = "txtProductGuid";
            this.txtProductGuid.Properties.ReadOnly = true;
            this.txtProductGuid.Size = new System.Drawing.Size(210, 20);
            this.txtProductGuid.TabIndex = 0;
            this.txtProductGuid.TabStop = false;
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(30, 20);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(48, 14);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Text = "产品名称:";
            // 
            // gcMain
            // 
            this.gcMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcMain.Location = new System.Drawing.Point(15, 90);
            this.gcMain.MainView = this.dgv;
            this.gcMain.Name = "gcMain";
            this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
            this.gcMain.Size = new System.Drawing.Size(555, 300);
            this.gcMain.TabIndex = 0;
            this.gcMain.TabStop = false;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.dgv.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.OrderDt,
            this.FeeName,
            this.ReceivablePayable,
            this.ReceivedPaid,
            this.TotalMoney,
            this.CreatedUser,
            this.Remark});
            this.dgv.FooterPanelHeight = 18;
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsBehavior.Editable = false;
            this.dgv.OptionsCustomization.AllowColumnMoving = false;
            this.dgv.OptionsCustomization.AllowFilter = false;
            this.dgv.OptionsCustomization.AllowGroup = false;
            this.dgv.OptionsCustomization.AllowQuickHideColumns = false;
            this.dgv.OptionsCustomization.AllowRowSizing = true;
            this.dgv.OptionsCustomization.AllowSort = false;
            this.dgv.OptionsFilter.AllowColumnMRUFilterList = false;
            this.dgv.OptionsFilter.AllowFilterEditor = false;
            this.dgv.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.dgv.OptionsFilter.AllowMRUFilterList = false;
            this.dgv.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.dgv.OptionsMenu.EnableColumnMenu = false;
            this.dgv.OptionsMenu.EnableFooterMenu = false;
            this.dgv.OptionsMenu.EnableGroupPanelMenu = false;
            this.dgv.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgv.OptionsView.ShowFooter = true;
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // OrderDt
            // 
            this.OrderDt.AppearanceCell.Options.UseTextOptions = true;
            this.OrderDt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.OrderDt.AppearanceHeader.Options.UseTextOptions = true;
            this.OrderDt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.OrderDt.Caption = "日　期";
            this.OrderDt.ColumnEdit = this.repositoryItemDateEdit1;
            this.OrderDt.FieldName = "OrderDt";
            this.OrderDt.Name = "OrderDt";
            this.OrderDt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "OrderDt", "合  计")});
            this.OrderDt.Visible = true;
            this.OrderDt.VisibleIndex = 0;
            this.OrderDt.Width = 95;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemDateEdit1.Mask.EditMask = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // FeeName
            // 
            this.FeeName.AppearanceHeader.Options.UseTextOptions = true;
            this.FeeName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FeeName.Caption = "费用科目";
            this.FeeName.FieldName = "FeeName";
            this.FeeName.Name = "FeeName";
            this.FeeName.Visible = true;
            this.FeeName.VisibleIndex = 1;
            this.FeeName.Width = 120;
            // 
            // ReceivablePayable
            // 
            this.ReceivablePayable.AppearanceCell.Options.UseTextOptions = true;
            this.ReceivablePayable.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ReceivablePayable.AppearanceHeader.Options.UseTextOptions = true;
            this.ReceivablePayable.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ReceivablePayable.Caption = "应收应付";
            this.ReceivablePayable.FieldName = "ReceivablePayable";
            this.ReceivablePayable.Name = "ReceivablePayable";
            this.ReceivablePayable.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.ReceivablePayable.Visible = true;
            this.ReceivablePayable.VisibleIndex = 2;
            this.ReceivablePayable.Width = 70;
            // 
            // ReceivedPaid
            // 
            this.ReceivedPaid.AppearanceCell.Options.UseTextOptions = true;
            this.ReceivedPaid.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ReceivedPaid.AppearanceHeader.Options.UseTextOptions = true;
            this.ReceivedPaid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ReceivedPaid.Caption = "已收已付";
            this.ReceivedPaid.FieldName = "ReceivedPaid";
            this.ReceivedPaid.Name = "ReceivedPaid";
            this.ReceivedPaid.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.ReceivedPaid.Visible = true;
            this.ReceivedPaid.VisibleIndex = 3;
            this.ReceivedPaid.Width = 70;
            // 
            // TotalMoney
            // 
            this.TotalMoney.AppearanceCell.Options.UseTextOptions = true;
            this.TotalMoney.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TotalMoney.AppearanceHeader.Options.UseTextOptions = true;
            this.TotalMoney.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TotalMoney.Caption = "金额（应收应付-已收已付）";
            this.TotalMoney.FieldName = "TotalMoney";
            this.TotalMoney.Name = "TotalMoney";
            this.TotalMoney.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.TotalMoney.Visible = true;
            this.TotalMoney.VisibleIndex = 4;
            this.TotalMoney.Width = 70;
            // 
            // CreatedUser
            // 
            this.CreatedUser.AppearanceCell.Options.UseTextOptions = true;
            this.CreatedUser.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CreatedUser.AppearanceHeader.Options.UseTextOptions = true;
            this.CreatedUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CreatedUser.Caption = "输入人员";
            this.CreatedUser.FieldName = "CreatedUser";
            this.CreatedUser.Name = "CreatedUser";
            this.CreatedUser.Visible = true;
            this.CreatedUser.VisibleIndex = 5;
            // 
            // Remark
            // 
            this.Remark.AppearanceHeader.Options.UseTextOptions = true;
            this.Remark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Remark.Caption = "备　注";
            this.Remark.FieldName = "Remark";
            this.Remark.Name = "Remark";
            this.Remark.Visible = true;
            this.Remark.VisibleIndex = 6;
            this.Remark.Width = 100;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(480, 400);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "取消(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNew
            // 
            this.btnNew.ImageIndex = 0;
            this.btnNew.Location = new System.Drawing.Point(375, 400);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(80, 23);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "新增(&N)";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // ProductPaymentFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 431);
            this.Controls.Add(this.lblBarCode);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblProductGuid);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.txtBarCode);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.txtProductGuid);
            this.Controls.Add(this.lblProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductPaymentFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "费用管理";
            this.Load += new System.EventHandler(this.ProductPaymentFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductGuid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
