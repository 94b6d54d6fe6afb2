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
using ZalbeRio.Common.WinForm;
using ZalbeRio.Data;

namespace RaldeRel
{
    public partial class SupplierExchangedReturnOrderFrm : BaseOrderFrm
    {
        #region 处理产品条码相关


        #region 添加产品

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

            foreach (var product in productList)
            {
                if (InDetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    BaseFrm.MsgBox("添加产品条码不能超过" + ProductItem.OrderMaxProductCount + "个!");
                    return;
                }

                #region 验证产品是否已经添加
                var detailItem = new VSupplierReturnOrderDetails();
                detailItem.GoodType = GoodType.Good.GetValue();
                detailItem.ProductGuid = product.ProductGuid;
                detailItem.SerialNumber = product.SerialNumber;
                detailItem.ProductId = product.ProductId;
                detailItem.ProductName = product.ProductName;
                detailItem.Quantity = 1;
                detailItem.Price = product.ProductSaleAmount;
                detailItem.BuyDt = product.BuyDt;
                detailItem.SaleDt = product.SaleDt;
                detailItem.DetailsRemark = string.Empty;
                detailItem.ReturnType = OrderReturnType.Exchanged.GetValue();
                detailItem.CRK = (int)CRK.In;
                detailItem.OrderTypeId = ZalbeRio.Common.ObjectExt.ObjToInt(cboInWarehouse.GetSelectValue());
              
                InDetailItems.Add(detailItem);
                #endregion
            }
            #endregion

            #region 添加以旧换新订单明细
            gcIn.BindGridControl(InDetailItems);
            gcIn.RefreshDataSource();
            #endregion
        }
        #endregion

        #endregion


        #region UpdateData

        private bool UpdateData()
        {
            #region 1.验证数据的有效性

            #region 验证供应商
            if (!cboSupplier.HasSelectValue(lblSupplier))
            {
                return false;
            }
            #endregion

            #region 更换入仓库信息
            if (!cboInWarehouse.HasSelectValue(lblInWarehouse))
            {
                return false;
            }
            #endregion

            #region 更换出仓库信息
            if (!cboOutWarehouse.HasSelectValue(lblOutWarehouse))
            {
                return false;
            }
            #endregion

            #region 验证单据日期
            if (!txtOrderDt.HasEditValue(lblOrderDt))
            {
                return false;
            }
            #endregion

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

            dgvOut.CloseEditor();

            #region 2.生成TOrder数据对象

            var returnOrderHeader = new TSupplierReturnOrder();


            #region 设置订单获取类型
            returnOrderHeader.CompanyId = cboSupplier.GetSelectValue().ToInt();
            returnOrderHeader.CompanyName = cboSupplier.GetEditValue();

            #endregion
            #region OrderDt 订单日期  时分秒
            returnOrderHeader.OrderDt = txtOrderDt.GetDate(); 
            #endregion
            returnOrderHeader.InWarehouse = cboInWarehouse.GetSelectValue().ToInt();
            returnOrderHeader.InWarehouseName = cboInWarehouse.GetEditValue();
            returnOrderHeader.OutWarehouse = cboOutWarehouse.GetSelectValue().ToInt();
            returnOrderHeader.OutWarehouseName = cboOutWarehouse.GetEditValue();
            returnOrderHeader.OrderUser = cboOrderUser.GetEditValue();
            returnOrderHeader.CompletedUser = "";
            returnOrderHeader.OrderLocation = "";
            returnOrderHeader.CompletedRemark = "";
            returnOrderHeader.OrderRemark = txtRemark.GetEditValue();
            returnOrderHeader.OrderCode = txtOrderCode.Text.ToInt();
            returnOrderHeader.OrderNo = txtOrderCode.GetEditValue().Trim();
            returnOrderHeader.ShippingOrderCode = this.txtShippingOrderCode.GetEditValue().Trim();
            returnOrderHeader.ShippingCompanyId = this.cboShippingCompany.GetSelectValue().ToInt(0);
            #endregion

            #region 验证明细记录
            if (!IsVaildDetails())
            {
                return false;
            }
            #endregion

            #region 3.生成TOrderDetail数据对象

            var items = GetAllDetails();

            #endregion

            #region 4.保存Order订单

            var returnInfo = new ReturnInfo(1, "");
            if (CurrentEditState == EditStatus.New)
            {
                returnInfo = SuppReturnOrderManager.AddOrder(returnOrderHeader, items);
            }

            #endregion

            #region 5.验证是否保存成功

            if (returnInfo.Status != 1)
            {
                MsgBox(returnInfo.Msg);
                return false;
            }

            #endregion
            txtOrderCode.EditValue = returnOrderHeader.OrderCode;
            CurrentEditState = EditStatus.View;
            MsgBox("保存成功，单号：" + returnOrderHeader.OrderNo);

            var eArgs = new DataEventArgs(true);
            OnChanged(eArgs);

            return true;
        }
        #endregion

        #region 验证明细表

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
                if (dgvIn.GetRowCellValue(i, CommonConstants.EmptyName).ToInt(0) <= 0)
                {
                    dgvIn.SetRowCellValue(i, CommonConstants.EmptyName, "");
                    return false;
                }
            }

            #endregion

            return true;
        }

        #endregion 验证明细表

        #region 获取有效的明细记录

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
        private void LoadSupplierData()
        {
            if (!IsLoadDataCompleted())
            {
                return;
            }
            int companyId = cboSupplier.GetSelectValue().ToInt();
            if (companyId < 1)
            {
                ClearSupplierInfo();
                return;
            }

            VSupplier item = (VSupplier)cboSupplier.GetSelectedDataRow();
            if (item == null)
            {
                ClearSupplierInfo();
            }
            else
            {
                cboSupplier.SetSelectItemValue(item.SupplierId.ToInt());
            }

            #region 加载出库产品信息
            if (OutDetailItems == null)
            {
                OutDetailItems = new List<VSupplierReturnOrderDetails>();
            }


            gcOut.BindGridControl(OutDetailItems);
            gcOut.RefreshDataSource();
            #endregion
        }
        private void ClearSupplierInfo()
        {
        }
        #endregion

        #region LoadRptData

        protected override void LoadRptData()
        {
            ((XFrmSupplierReturnOrderReport)Report).LoadRptData(this);
        }

        protected override void ReportFetchRecord()
        {
            DataTable dt = SuppReturnOrderManager.GetOrderList(OrderItem.OrderId).ToDataTable();
            ((XFrmSupplierReturnOrderReport)Report).BindReportDataTable(dt);
        }
        #endregion

        private void LoadCombobox()
        {
            LoadDataHelper.LoadGoodTypeGridData_BadFirst(dgvOut, CommonConstants.EmptyName,CommonConstants.Select);
            LoadDataHelper.LoadNextState(dgvOut, aul, CommonConstants.AllString,CommonConstants.Select);
            LoadDataHelper.LoadGoodTypeGridData_GoodFirst(dgvIn, CommonConstants.EmptyName, CommonConstants.Select);
            LoadDataHelper.LoadServiceLevel(dgvOut, CommonConstants.EmptyName, CommonConstants.Select);
        }
    }
}
