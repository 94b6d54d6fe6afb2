/*
 * Builds and saves a supplier exchange-return order that pairs outgoing rows (items sent back to
 * the supplier) with incoming replacement rows, and feeds the saved order to a report. Products
 * arrive through AddInRow, which appends incoming rows to InDetailItems and rebinds gcIn, while
 * LoadSupplierData binds OutDetailItems to gcOut. UpdateData validates the header controls and
 * both grids, builds the header, then merges fresh copies of the incoming and outgoing rows from
 * GetAllDetails and passes them to SuppReturnOrderManager.AddOrder. On success the form switches
 * to view mode and raises its changed event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SupplierExchangedReturnOrderFrm : BaseOrderFrm
    {
        #region 处理产品条码相关


        #region 添加产品

        /// <summary>
        /// Ignores the event unless e.Changed is set and the product list is non-empty.
        /// </summary>
        private void AddInRow(OrderDataEventArgs e)
        {
            #region 检验产品点击次数

            if (!e.Changed)
            {
                return;
            }

            #endregion

            var productList = e.ProductList;

            if (productList == null || productList.Count == 0)
            {
                return;
            }

           

            #region 验证产品是否超过点击次数

            // Each product becomes one incoming row with quantity 1, good type, a new Guid serial
            // and the warehouse in cboInWarehouse. With a limit of 50 and 49 rows already present,
            // adding three products adds one row, then shows the message and stops.
            foreach (var product in productList)
            {
                if (InDetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    BaseFrm.MsgBox("添加产品条码不能超过" + ProductItem.OrderMaxProductCount + "个!");
                    break;
                }

                #region 验证产品是否已经添加
                var detailItem = new VSupplierReturnOrderDetails();
                detailItem.GoodType = GoodType.Good.GetValue();
                detailItem.ProductGuid = StockManager.CreateNewProductGuid(ProductItem.RegeditCustomerID);
                detailItem.SerialNumber = Guid.NewGuid().ToString();
                detailItem.ProductId = product.ProductId;
                detailItem.ProductName = product.ProductName;
                detailItem.Quantity = 1;
                detailItem.Price = product.RetailPrice;
                detailItem.BuyDt = txtOrderDt.DateTime;
                detailItem.SaleDt = product.SaleDt;
                detailItem.DetailsRemark = string.Empty;
                detailItem.ReturnType = OrderReturnType.Exchanged.GetValue();
                detailItem.CRK = (int)CRK.In;
                detailItem.WarehouseId = cboInWarehouse.Tag.ToInt(0);
              
                InDetailItems.Add(detailItem);
                #endregion
            }
            #endregion

            #region 添加以旧换新订单明细
            // Rebinding and refreshing are needed so the grid shows rows added to the same list
            // instance.
            gcIn.DataSource = InDetailItems;
            gcIn.RefreshDataSource();
            #endregion
        }
        #endregion

        #endregion


        #region UpdateData

        /// <summary>
        /// Returns true only when the order was validated, saved and the form switched to view
        /// mode. Any failed check returns false, and most failed checks show a message or mark the
        /// field first.
        /// </summary>
        private bool UpdateData()
        {
            #region 1.验证数据的有效性

            #region 验证供应商
            if (cboSupplier.IsNullOrEmpty(lblSupplier))
            {
                return false;
            }
            #endregion

            #region 更换入仓库信息
            if (cboInWarehouse.IsNullOrEmpty(lblInWarehouse))
            {
                return false;
            }
            #endregion

            #region 更换出仓库信息
            if (cboOutWarehouse.IsNullOrEmpty(lblOutWarehouse))
            {
                return false;
            }
            #endregion

            #region 验证单据日期
            if (string.IsNullOrWhiteSpace(txtOrderDt.Text))
            {
                return false;
            }
            #endregion

            // Both the grid row count and the backing list must be non-empty, so an unbound grid
            // or an empty list both stop the save.
            if (dgvOut.RowCount <= 0 || OutDetailItems == null || OutDetailItems.Count == 0)
            {
                MsgBox("请选择出库产品!");
                return false;
            }

            if (dgvIn.RowCount <= 0 || InDetailItems == null || InDetailItems.Count == 0)
            {
                MsgBox("请选择更换入库产品!");
                return false;
            }
            #endregion

            // Commits any cell still being edited in the outgoing grid so its value reaches the
            // bound list before it is read.
            dgvOut.CloseEditor();

            #region 2.生成TOrder数据对象

            var returnOrderHeader = new TSupplierReturnOrder();


            #region 设置订单获取类型
            returnOrderHeader.SupplierId = cboSupplier.Tag.ToInt();
            returnOrderHeader.SupplierName = cboSupplier.Text;

            #endregion
            #region OrderDt 订单日期  时分秒
            returnOrderHeader.OrderDt = txtOrderDt.DateTime; 
            #endregion
            returnOrderHeader.InWarehouseId = cboInWarehouse.Tag.ToInt();
            returnOrderHeader.InWarehouseName = cboInWarehouse.Text;
            returnOrderHeader.OutWarehouseId = cboOutWarehouse.Tag.ToInt();
            returnOrderHeader.OutWarehouseName = cboOutWarehouse.Text;
            returnOrderHeader.OrderUser = cboOrderUser.Text;
            // Counts rows, not summed Quantity: two incoming rows and three outgoing rows give 5.
            returnOrderHeader.TotalQuantity = InDetailItems.Count + OutDetailItems.Count;
            returnOrderHeader.Remark = txtRemark.Text;
            returnOrderHeader.OrderId = txtOrderCode.Tag.ToInt();
            returnOrderHeader.OrderCode = txtOrderCode.Text.Trim();
            returnOrderHeader.ShippingOrderCode = this.txtShippingOrderCode.Text.Trim();
            returnOrderHeader.ShippingCompanyId = this.cboShippingCompany.Tag.ToNullInt();
            #endregion

            #region 验证明细记录
            // Detail validation runs after the header is built, so a failure here discards that
            // header object.
            if (!IsVaildDetails())
            {
                return false;
            }
            #endregion

            #region 3.生成TOrderDetail数据对象

            var items = GetAllDetails();

            #endregion

            #region 4.保存Order订单

            // Starts at code 1, so when the form is not in the New state no save call is made and
            // the method continues as if it had succeeded.
            var returnInfo = new ReturnInfo(1, "");
            if (CurrentEditState == EditStatus.New)
            {
                returnInfo = SuppReturnOrderManager.AddOrder(returnOrderHeader, items);
            }

            #endregion

            #region 5.验证是否保存成功

            if (returnInfo.Code != 1)
            {
                MsgBox(returnInfo.Message);
                return false;
            }

            #endregion
            // Storing the id in the tag keeps it available to code that reads txtOrderCode.Tag
            // after the save.
            txtOrderCode.Tag = returnOrderHeader.OrderId;
            SetEditState(EditStatus.View);
            MsgBox("保存成功，单号：" + returnOrderHeader.OrderCode);

            // Raises the changed event with true only after a successful save, so listeners can
            // refresh.
            var eArgs = new DataEventArgs(true);
            OnChanged(eArgs);

            return true;
        }
        #endregion

        #region 验证明细表

        /// <summary>
        /// Closes both editors first so pending edits are counted. Then it requires rows in both
        /// grids and a GoodType above 0 on every incoming row, reading a missing value with 0 as
        /// the fallback. The first bad incoming cell is flagged through GridViewHelper and stops
        /// the check.
        /// </summary>
        private bool IsVaildDetails()
        {
            dgvOut.CloseEditor();
            dgvIn.CloseEditor();

            #region 出库

            if (dgvOut.RowCount <= 0)
            {
                BaseFrm.MsgBox("更换出产品不能为空！");
                return false;
            }

            #endregion

            #region 入库

            if (dgvIn.RowCount <= 0)
            {
                BaseFrm.MsgBox("更换入产品不能为空！");
                return false;
            }

            for (int i = 0; i < dgvIn.RowCount; i++)
            {
                if (dgvIn.GetRowCellValue(i, "GoodType").ToInt(0) <= 0)
                {
                    GridViewHelper.MsgBox(dgvIn, i, "GoodType");
                    return false;
                }
            }

            #endregion

            return true;
        }

        #endregion 验证明细表

        #region 获取有效的明细记录

        /// <summary>
        /// Incoming rows come first in the merged list, followed by outgoing rows. Both are new
        /// objects, so the lists bound to the grids are not changed by the save.
        /// </summary>
        private List<VSupplierReturnOrderDetails> GetAllDetails()
        {
            dgvOut.CloseEditor();
            dgvIn.CloseEditor();

            var inDetails = this.GetInDetails();
            var outDetails = this.GetOutDetails();

            List<VSupplierReturnOrderDetails> woDetails = new List<VSupplierReturnOrderDetails>();
            woDetails.AddRange(inDetails);
            woDetails.AddRange(outDetails);
            return woDetails;
        }

        #endregion 获取有效的明细记录

        #region 获取出库获取明细记录
        /// <summary>
        /// Reads the list bound to gcOut and copies each row, keeping its price, invoice, next
        /// state and plan date. It forces the return type to exchanged, the state to
        /// SupplierReturn_ExChanged and the direction to out.
        /// </summary>
        private List<VSupplierReturnOrderDetails> GetOutDetails()
        {
            List<VSupplierReturnOrderDetails> details = gcOut.DataSource as List<VSupplierReturnOrderDetails>;
            List<VSupplierReturnOrderDetails> rList = new List<VSupplierReturnOrderDetails>();

            foreach (var item in details)
            {
                VSupplierReturnOrderDetails detailItem = new VSupplierReturnOrderDetails();
                detailItem.ProductGuid = item.ProductGuid;
                detailItem.SerialNumber = item.SerialNumber;
                detailItem.ProductId = item.ProductId;
                detailItem.ProductName = item.ProductName.ObjToString();
                detailItem.Quantity = item.Quantity;
                detailItem.Price = item.Price;
                detailItem.BuyDt = item.BuyDt;
                detailItem.SaleDt = item.SaleDt;
                detailItem.InvoiceNo = item.InvoiceNo.ObjToString();
                detailItem.BarCode = item.BarCode.ObjToString();
                detailItem.ReturnType = OrderReturnType.Exchanged.GetValue();
                detailItem.DetailsRemark = item.DetailsRemark.ObjToString();
                detailItem.StateId = RepairState.SupplierReturn_ExChanged.GetValue();
                detailItem.NextStateId = item.NextStateId;
                detailItem.NextStateName = item.NextStateName;
                detailItem.CRK = CRK.Out.GetValue();

                // The reminder flag is set only when a planned completion date is present.
                detailItem.IsRemind = ((object)item.PlanCompleteDt).HasValue();
                detailItem.PlanCompleteDt = item.PlanCompleteDt;
                detailItem.CommodityType = item.CommodityType;
                detailItem.GoodType = item.GoodType;
                rList.Add(detailItem);
            }

            return rList;
        }
        #endregion

        #region 获取入库获取明细记录
        /// <summary>
        /// Copies each row bound to gcIn. Replacement items are saved with price 0, an empty
        /// invoice number, direction in and commodity type Own, whatever the grid held.
        /// </summary>
        private List<VSupplierReturnOrderDetails> GetInDetails()
        {
            List<VSupplierReturnOrderDetails> details = gcIn.DataSource as List<VSupplierReturnOrderDetails>;
            List<VSupplierReturnOrderDetails> rList = new List<VSupplierReturnOrderDetails>();
            VSupplierReturnOrderDetails detailItem;

            foreach (var item in details)
            {
                detailItem = new VSupplierReturnOrderDetails();
                detailItem.ProductGuid = item.ProductGuid;
                detailItem.SerialNumber = item.SerialNumber;
                detailItem.ProductId = item.ProductId;
                detailItem.ProductName = item.ProductName.ObjToString();
                detailItem.Quantity = item.Quantity;
                detailItem.Price = 0m;
                detailItem.BuyDt = item.BuyDt;
                detailItem.SaleDt = item.SaleDt;
                detailItem.InvoiceNo = string.Empty;
                detailItem.BarCode = item.BarCode.ObjToString();
                detailItem.ReturnType = OrderReturnType.Exchanged.GetValue();
                detailItem.DetailsRemark = item.DetailsRemark.ObjToString();
                detailItem.CRK = CRK.In.GetValue();
                detailItem.CommodityType = CommodityType.Own.GetValue();
                detailItem.GoodType = item.GoodType;

                rList.Add(detailItem);
            }
            return rList;
        }
        #endregion

        #region Event
        private void cboSupplier_TextChanged(object sender, EventArgs e)
        {
            LoadSupplierData();
        }
       
        #endregion
        #region 加载供应商数据
        /// <summary>
        /// Does nothing until form loading has finished, so setting the combo during initialisation
        /// does not trigger lookups. A supplier id below 1 returns early and leaves the outgoing
        /// grid binding as it was.
        /// </summary>
        private void LoadSupplierData()
        {
            if (!IsLoadDataCompleted())
            {
                return;
            }
            int companyId = cboSupplier.Tag.ToInt();
            if (companyId < 1)
            {
                ClearSupplierInfo();
                return;
            }

            VSupplier item = SupplierManager.Get(companyId);
            if (item == null)
            {
                ClearSupplierInfo();
            }
            else
            {
                // Rewrites the combo with the name and id stored for the supplier.
                cboSupplier.SetTextValue(item.SupplierName, item.SupplierId);
            }

            #region 加载出库产品信息
            // Creates the outgoing list on first use so the save checks and GetOutDetails find a
            // list rather than null.
            if (OutDetailItems == null)
            {
                OutDetailItems = new List<VSupplierReturnOrderDetails>();
            }


            gcOut.DataSource = OutDetailItems;
            gcOut.RefreshDataSource();
            #endregion
        }
        private void ClearSupplierInfo()
        {
        }
        #endregion

        #region LoadRptData

        /// <summary>
        /// Loads the report layout registered for the current module.
        /// </summary>
        protected override void LoadRptData()
        {
            ReportHelper.LoadReportFile(Report, CurrentModuleId);
        }

        /// <summary>
        /// Fetches the rows of the order identified by PrimaryKeyValue, converts them to a
        /// DataTable and fills them into the report.
        /// </summary>
        protected override void ReportFetchRecord()
        {
            DataTable dt = SuppReturnOrderManager.GetOrderList(PrimaryKeyValue).ToDataTable();
            Report.FillRecordToReport(dt);
        }
        #endregion

        /// <summary>
        /// Outgoing rows list bad goods first and also get next-state and service-level choices.
        /// Incoming rows list good goods first and get only the good-type choices.
        /// </summary>
        private void LoadCombobox()
        {
            LoadDataHelper.LoadGoodTypeGridData_BadFirst(dgvOut);
            LoadDataHelper.LoadNextState(dgvOut, RepairState.SupplierReturn_ExChanged);
            LoadDataHelper.LoadGoodTypeGridData_GoodFirst(dgvIn);
            LoadDataHelper.LoadServiceLevel(dgvOut);
        }
    }
}
