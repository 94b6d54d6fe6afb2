/*
 * A WinForms order form for supplier exchanged-return orders, built on BaseOrderFrm, that moves
 * the order header between its editors and a TSupplierReturnOrder and shows the order's products
 * in a master grid with a detail grid. BindMasterGrid loads MasterList.MasterSource from a
 * SupplierReturnOrder query chosen by the search controls. It then wires and calls
 * MasterGridViewNavigator_PositionChanged, which rebuilds every detail row from the master list
 * and passes them to SetDetailDataBind. ChangeProduct edits master rows and rebuilds the details
 * the same way, while DeleteProduct filters the master and detail sources directly. RType decides
 * how supplier fields are read, validated and queried.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using ZalbeRio.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace RaldeRel
{
    public partial class SupplierExchangedReturnOrderFrm : BaseOrderFrm
    {
        public SupplierExchangedReturnOrderFrm()
        {
            InitializeComponent();
            // Init must run after InitializeComponent, because it configures grid views and panels
            // that the designer code creates.
            Init();
        }

        /// <summary>
        /// Selects the return kind. GetDataBind and CheckData branch on it, every query in
        /// BindMasterGrid passes it, and each built detail row stores it as ReturnType.
        /// </summary>
        public OrderReturnType RType { get; set; }

        private void Init()
        {
            this.detailGridView.OptionsCustomization.AllowSort = false;
            // Attaches detailGridView as the child level of MasterGrid under the relation name
            // VSupplierReturnOrderDetails.
            this.MasterGrid.LevelTree.Nodes.Add("VSupplierReturnOrderDetails", this.detailGridView);
            this.detailGridView.OptionsMenu.EnableColumnMenu = false;

            holderPanel.Visible = false;
            gridFlowStep.Visible = false;
        }

        protected override void InitToolBar()
        {
            AddToolItem("New.png", new ClickEventHandler(NewOrder), "创建退货.", "退货管理");
            AddToolItemInterval1();
            AddToolItem("audit.png", new ClickEventHandler(Audit), "审批", "退货管理");
            AddToolItem("cancel.png", new ClickEventHandler(CancelOrder), "取消退货", "退货管理");
            AddToolItemInterval2();
            AddToolItem("Edit.png", new ClickEventHandler(ChangeProduct), "更换设备", "退货管理");
            AddToolItem("Delete.png", new ClickEventHandler(DeleteProduct), "撤销设备", "退货管理");
            AddToolItemInterval3();
            AddToolItem("refurbish.png", new ClickEventHandler(DataBind), "刷新", "退货管理");
            AddToolItem("setup.png", new ClickEventHandler(OrderDetail), "修改单据", "退货管理");
            AddToolItem("print.png", new ClickEventHandler(UploadReport), "打印报表", "退货管理");
        }


        #region 基本功能

        /// <summary>
        /// Left empty, so the base class cannot fill the master grid through this path;
        /// BindMasterGrid sets the master source instead.
        /// </summary>
        public override void SetGrid(List<TOrder> list)
        {
        }

        /// <summary>
        /// 绑定头信息
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool SetDataBind(TOrder o)
        {
            // A null argument or an order of another type is replaced by a blank
            // TSupplierReturnOrder, so the header editors are cleared rather than left holding
            // stale values.
            TSupplierReturnOrder order = o as TSupplierReturnOrder;
            if (order == null)
            {
                order = new TSupplierReturnOrder();
            }
            this.OrderCode.Text = order.OrderCode;
            ZalbeRio.DevControlEx.ComboBoxEditHelper.SetComboBoxItemValue(this.cboWarehouse, order.InWarehouseId);

            this.cboSupplier.Text = order.SupplierName;
            this.cboSupplyUser.Text = order.SupplierUser;
            this.cboMobile.Text = order.SupplierMobile;
            this.cboAddress.Text = order.SupplierAddress;
            this.cboOrderUser.Text = order.OrderUser;
            this.OrderDt.DateTime = order.OrderDt;
            this.txtRemark.Text = order.Remark;
            this.milShippingOrderCode.EditValue = order.ShippingOrderCode;
            return true;
        }

        public override bool GetDataBind(TOrder o)
        {
            TSupplierReturnOrder order = o as TSupplierReturnOrder;
            // A new order (OrderId 0) gets an allocated id and a code derived from that id. An
            // existing order takes its code from the OrderCode text box.
            if (order.OrderId == 0)
            {
                order.OrderId = AllocateId();
                order.OrderCode = Operation.ID.GetDayShortCode(order.OrderId, 6);
            }
            else
            {
                order.OrderCode = this.OrderCode.Text.Trim();
            }
            order.InWarehouseId = ComboBoxEditHelper.GetSelectedValueInt(this.cboWarehouse);
            order.InWarehouseName = this.cboWarehouse.Text;
            // The source warehouse is always fixed to the system exchanged warehouse, whatever the
            // user picks; only the destination comes from cboWarehouse.
            order.OutWarehouseId = Sys.ExchangedWarehourseId;
            order.OutWarehouseName = "换货仓";
            // For supplier returns the supplier comes from the combo box, which CheckData requires
            // to be filled. Otherwise a fixed supplier id is used, and the name is built from the
            // CRK.Out text, three characters of code 12288, and the PoorGood name.
            if (this.RType == OrderReturnType.Supplier)
            {
                order.SupplierId = ComboBoxEditHelper.GetSelectedValueInt(this.cboSupplier);
                //已由IsNullOrEmpty检查过
                order.SupplierName = this.cboSupplier.Text;
            }
            else
            {
                order.SupplierId = Supplier.PngSupplierId;
                order.SupplierName = QSBase.CRKToString(CRK.Out) + "".PadRight(3, Convert.ToChar(12288)) + GoodType.PoorGood.ToString();
            }
            order.SupplierUser = this.cboSupplyUser.Text;
            order.SupplierMobile = this.cboMobile.Text;
            order.SupplierAddress = this.cboAddress.Text;
            order.OrderUser = this.cboOrderUser.Text;
            order.OrderDt = this.OrderDt.DateTime;
            order.Remark = this.txtRemark.Text;

            // ShippingOrderCode is written only when the order type text equals that literal; in
            // every other case the order keeps whatever value it already had.
            if (this.cboOrderType.Text == "入库")
                order.ShippingOrderCode = this.milShippingOrderCode.EditValue.ToString();
            return true;
        }

        public override BaseEditor[] GetUIControls()
        {
            return new BaseEditor[] { 
                this.cboWarehouse,
                this.cboSupplier,
                this.cboSupplyUser,
                this.cboMobile,
                this.cboOrderUser,
                this.cboAddress,
                this.cboOrderType,
                this.txtRemark,
                this.milShippingOrderCode,
                this.OrderDt,
            };
        }

        /// <summary>
        /// 绑定从表
        /// </summary>
        /// <param name="details"></param>
        public override void SetDetailDataBind(List<TOrderDetails> details)
        { 
            // Null details detach the detail grid source instead of binding an empty list.
            if (details == null) { this.detailList.MasterSource = null; return; }
            List<VSupplierReturnOrderDetails> list = new List<VSupplierReturnOrderDetails>();
            // The foreach casts each element to TSupplierReturnOrderDetails, so any other
            // TOrderDetails subtype in the list throws InvalidCastException.
            foreach (TSupplierReturnOrderDetails d in details)
            {
                list.Add((VSupplierReturnOrderDetails)d);
            }
            this.detailList.MasterSource = list;
        }

        /// <summary>
        /// 获取当前GridView从表明细数据
        /// </summary>
        /// <returns></returns>
        public override List<TOrderDetails> GetCurrGridDetailData()
        {
            // With no rows in the current view this returns null, not an empty list, so callers
            // must check for null.
            if (CurrView.RowCount == 0) return null;
            List<TOrderDetails> list = new List<TOrderDetails>();
            // Relies on detailList.MasterSource still holding the
            // List<VSupplierReturnOrderDetails> that SetDetailDataBind or DeleteProduct assigned.
            List<VSupplierReturnOrderDetails> l = (List<VSupplierReturnOrderDetails>)this.detailList.MasterSource;
            foreach (VSupplierReturnOrderDetails d in l)
            {
                list.Add((TOrderDetails)d);
            }
            return list;
        }

        #endregion

        #region 表格自定义操作

        protected override void MasterGridViewNavigator_PositionChanged(object sender, EventArgs e)
        {
            DataRow row = MasterGridViewNavigator.CurrentDataRow;
            // With no current master row, the current order is cleared and the details are left
            // untouched.
            if (row == null)
            {
                ClearCurrentOrder();
                return;
            }
            // Only the null check uses the current row. Details are rebuilt from every entry in
            // the master list, one detail per entry.
            List<VFullOrderList> l = (List<VFullOrderList>)this.MasterList.MasterSource;
            List<VSupplierReturnOrderDetails> details = new List<VSupplierReturnOrderDetails>();
            foreach (VFullOrderList v in l)
            {
                // The repair state is looked up per row from that row's warehouse, and supplies
                // StateId and IsRemind.
                VRepairState state = RepairStateManager.GetChildrenDefaultState(v.WarehouseId);
                VSupplierReturnOrderDetails d = new VSupplierReturnOrderDetails();
                d.ProductGuid = v.ProductGuid;
                d.ProductId = v.ProductId;
                d.ProductName = v.ProductName;
                d.ReturnType = this.RType.GetValue();
                // Each product counts as a single unit and is marked PoorGood. StateName is fixed
                // to the RepairState.迁仓Poor stream name, whichever state was looked up.
                d.Quantity = 1;
                d.StateId = state.StateId;
                d.BarCode = v.BarCode;
                d.SerialNumber = v.SerialNumber;
                d.ProductAddend = v.ProductAddend;
                d.ProductConfig = v.ProductConfig;
                d.InvoiceNo = v.InvoiceNo;
                d.WarehouseId = v.WarehouseId;
                d.GoodType = GoodType.PoorGood.GetValue();
                d.ProductProblems = v.ProductProblems;
                d.CommodityType = v.CommodityType;
                d.StateName = RepairState.迁仓Poor.GetStreamName();
                d.IsRemind = state.IsRemind;
                details.Add(d);
            }
            SetDetailDataBind(details);
        }

        protected override void ChangeProduct(object sender, EventArgs e)
        {
            // Exactly one selected product is required; zero or several selections stop with a
            // message.
            List<string> ret = GetSelectedGuid();
            if (ret == null || ret.Count == 0)
            {
                this.XtraMessageBoxShow(this, "请先选择商品.", "提示");
                return;
            }
            if (ret.Count > 1)
            {
                this.XtraMessageBoxShow(this, "设备更换时不允许选择多条记录.", "提示");
                return;
            }
            // Replacement candidates are products in either of the two system warehouses named
            // here, excluding product id 211.
            List<VProduct> list = ProductItem.GetProduct(" (WarehouseId = " + Sys.专用问题仓 + " or WarehouseId = " + Sys.复修仓 + " ) and ProductId NOT IN (211) ");
            if (list.Count == 0)
            {
                this.XtraMessageBoxShow(this, "没有可供选择的商品", "提示");
                return;
            }
            ProductItem.InitProducts(list);


            if (ProductItem.ShowDialog(false, this) == DialogResult.OK)
            {
                TProduct td = ProductItem.CurrentProduct;
                if (td == null)
                {
                    this.XtraMessageBoxShow(this, "请选择商品！", "提示");
                    return;
                }
                // A fresh product guid is created once. It is assigned to the master entries whose
                // guid matches the selected one, and those entries take the chosen product's id,
                // name, type and barcode with the serial number cleared.
                string sg = StockManager.CreateNewProductGuid((CRK.在库.GetValue()));
                List<VFullOrderList> l = (List<VFullOrderList>)this.MasterList.MasterSource;
                foreach (VFullOrderList v in l)
                {
                    if (v.ProductGuid == ret[0])
                    {
                        v.ProductGuid = sg;
                        v.ProductId = td.ProductId;
                        v.ProductName = td.ProductName;
                        v.CommodityType = td.CommodityType;
                        v.BarCode = td.BarCode;
                        v.SerialNumber = "";
                    }
                }
                // Called directly to rebuild the detail rows from the edited master list, since
                // changing list items does not move the navigator position.
                MasterGridViewNavigator_PositionChanged(null, EventArgs.Empty);
            }
        }

        protected override void DeleteProduct(object sender, EventArgs e)
        {
            List<string> ret = GetSelectedGuid();
            if (ret == null || ret.Count == 0)
            {
                this.XtraMessageBoxShow(this, "请先选择商品", "提示");
                return;
            }
            List<VFullOrderList> l = (List<VFullOrderList>)this.MasterList.MasterSource;
            List<VFullOrderList> n = new List<VFullOrderList>();
            // The master list keeps only entries whose guid is not among the selected guids.
            foreach (VFullOrderList v in l)
            {
                int i = ret.IndexOf(v.ProductGuid);
                if (i == -1)
                {
                    n.Add(v);
                }
            }
            this.MasterList.MasterSource = n;
            List<string> guids = new List<string>();
            List<VSupplierReturnOrderDetails> d = (List<VSupplierReturnOrderDetails>)this.detailList.MasterSource;
            List<VSupplierReturnOrderDetails> d2 = new List<VSupplierReturnOrderDetails>();
            // Guids are wrapped in quotes here and in the lookup below, so a detail row matches
            // exactly when its ProductGuid equals a selected guid. The list is never empty at this
            // point, because ret was checked above.
            foreach (string g in ret)
            {
                guids.Add("'" + g.ToString() + "'");
            }

            foreach (VSupplierReturnOrderDetails row in d)
            {
                if (guids.Count > 0 && guids.IndexOf("'" + row.ProductGuid + "'") != -1)
                {
                }
                else
                {
                    d2.Add(row);
                }
            }
            // Reassigning the source and calling RefreshData shows the filtered details without
            // going back through MasterGridViewNavigator_PositionChanged.
            this.detailList.MasterSource = d2;
            this.detailGridView.RefreshData();
        }

        #endregion


        public override void DataBind()
        {
            // The date-type field and both date pickers are passed on to BindMasterGrid.
            BindMasterGrid(this.DateType, this.DtpBeginDate.DateTime, this.DtpEndDate.DateTime);
        }
        public override void BindMasterGrid(int DateType, DateTime dtBegin, DateTime dtEnd)
        {
            // The range is read from the pickers' text, not from dtBegin or dtEnd. A begin picker
            // showing one day and an end picker showing another cover both whole days, from
            // 00:00:00 to 23:59:59. DateType is used only by the fallback query.
            string EndString = "23:59:59";
            DateTime Begin = QSBase.StringToDate(this.DtpBeginDate.Text + " 00:00:00");
            DateTime End = QSBase.StringToDate(this.DtpEndDate.Text + " " + EndString);
            // The order-id checkbox takes priority over the search-type combo. Otherwise the combo
            // text selects barcode, order code, shipping code or repair code matching against
            // NewTxtOrderID, and any other text lists by date type.
            if (this.ckbOrderId.Checked)
            {
                this.MasterList.MasterSource = SupplierReturnOrder.GetListOrderByTimeID(this.RType, Begin, this.NewTxtOrderID.Text, End, false);
            }
            else if (this.cmbSearch.Text == "商品条码")
            {
                this.MasterList.MasterSource = SupplierReturnOrder.GetListByTimeCode(this.RType, Begin, this.NewTxtOrderID.Text, End, false);
            }
            else if (this.cmbSearch.Text == "订单编号")
            {
                this.MasterList.MasterSource = SupplierReturnOrder.GetListByTimeOrderCode(this.RType, Begin, this.NewTxtOrderID.Text, End, false);
            }
            else if (this.cmbSearch.Text == "发运单号")
            {
                this.MasterList.MasterSource = SupplierReturnOrder.GetListByTimeShippingCode(this.RType, Begin, this.NewTxtOrderID.Text, End, false);
            }
            else if (this.cmbSearch.Text == "维修单号")
            {
                this.MasterList.MasterSource = SupplierReturnOrder.GetListByTimeRepairCode(this.RType, Begin, this.NewTxtOrderID.Text, End, false);
            }
            else
            {
                this.MasterList.MasterSource = SupplierReturnOrder.GetList(this.RType, DateType, Begin, End);
            }
            // The handler is removed before it is added, so repeated binds leave exactly one
            // subscription; removing a handler that is not attached does nothing.
            this.MasterGridViewNavigator.PositionChanged -= new EventHandler(MasterGridViewNavigator_PositionChanged);
            this.MasterGridViewNavigator.PositionChanged += new EventHandler(MasterGridViewNavigator_PositionChanged);
            // Invoked directly so the detail grid matches the newly loaded master data even if the
            // navigator position does not change.
            MasterGridViewNavigator_PositionChanged(null, EventArgs.Empty);
        }

        public override bool CheckData()
        {
            if (ComboBoxEditHelper.IsNullOrEmpty(this.cboWarehouse, LabWarehouse)) return false;
            // A supplier is required only for supplier returns, which matches the branch in
            // GetDataBind that reads cboSupplier.
            if (this.RType == OrderReturnType.Supplier && ComboBoxEditHelper.IsNullOrEmpty(this.cboSupplier, LabSupplyUnit)) return false;
            // Ends any open grid edit so that its value is committed before the data is collected.
            CurrView.CloseEditor();
            return true;
        }

        public override int GetCurrOrderId()
        {
            // Reads OrderId from the first row (index 0) of the current view, not from the focused
            // row.
            return GridViewHelper.GetIntValue(CurrView as DevExpress.XtraGrid.Views.Grid.GridView, 0, "OrderId");
        }
    }
}
