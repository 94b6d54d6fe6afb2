/*
 * Provides a base form for adding orders that moves order data between DevExpress grid views and
 * typed row objects. The SetRowData overloads copy one item's fields into a chosen grid row,
 * finding each cell by its column's Name. GetShipItems walks the grid's rows in order and collects
 * one shipping entry per row through GetShipItem. LoadShipDefaultData hands a grid to InitGridView
 * with the shipping-order module id. Lists of exchange, fee and shipping items and the current
 * business type are kept as protected state that derived forms share.
 */
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{

    public class BaseAddOrderFrm : BaseOrderFrm
    {
        public BaseAddOrderFrm()
        {
            InitializeComponent();
        }

        protected List<VCRKOrderList> ExchangeItems;

        protected List<VProductFee> FeeOrderItems;
        protected List<VShippingOrderList> ShipOrderItems;//物流地址数据表
        protected BusinessType CurrentBusinessType;

        private IContainer components;

        private void BaseAddOrderFrm_Load(object sender, EventArgs e)
        {
        }

        protected void TotalFeeMoney(GridView dgv, LabelControl lblTitle, TextEdit txtMoney)
        {

        }

        /// <summary>
        /// Writes each value with SetRowCellValue and finds the cell by the column's Name, so the
        /// grid must already hold rowIndex and columns with those names.
        /// </summary>
        protected void SetRowData(GridView dgv, VExchangeProductDetails item, int rowIndex)
        {
            dgv.SetRowCellValue(rowIndex, cfdProductGuid.Name, item.ProductGuid);
            dgv.SetRowCellValue(rowIndex, cfdSerialNumber.Name, item.SerialNumber);
            dgv.SetRowCellValue(rowIndex, cfdProductName.Name, item.ProductName);
            dgv.SetRowCellValue(rowIndex, cfdBarCode.Name, item.BarCode);
            dgv.SetRowCellValue(rowIndex, cfdColorName.Name, item.ColorName);
            dgv.SetRowCellValue(rowIndex, cfdModelName.Name, item.ModelName);
            dgv.SetRowCellValue(rowIndex, cfdBrandName.Name, item.BrandName);
            dgv.SetRowCellValue(rowIndex, cfdModelName.Name, item.ModelName);
            dgv.SetRowCellValue(rowIndex, cfdQuantity.Name, item.Quantity);
            dgv.SetRowCellValue(rowIndex, cfdPrice.Name, item.Price);
            dgv.SetRowCellValue(rowIndex, cfdWarehouseName.Name, item.WarehouseName);
        }

        /// <summary>
        /// Fills the fee columns of one row from a VProductFee, and the item's SubjectId goes into
        /// the cfdFeeSubjectId column.
        /// </summary>
        protected void SetRowData(GridView dgv, VProductFee item, int rowIndex, RepairState state)
        {
            dgv.SetRowValue(rowIndex, cfdOrderDt.Name, item.OrderDt);
            dgv.SetRowValue(rowIndex, cfdSubjectName.Name, item.SubjectName);
            dgv.SetRowValue(rowIndex, cfdFeeSubjectId.Name, item.SubjectId);
            dgv.SetRowValue(rowIndex, cfdFeeName.Name, item.FeeName);
            dgv.SetRowValue(rowIndex, cfdTotalMoney.Name, item.TotalMoney);
            dgv.SetRowValue(rowIndex, cfdRemark.Name, item.Remark);
            
        }

        /// <summary>
        ///   物流
        /// </summary>
        protected void SetRowData(GridView dgv, VShippingOrderList item, int rowIndex, RepairState state)
        {

        }

        /// <summary>
        /// Builds one entry per grid row in row order, so list index i matches row i, and a grid
        /// with zero rows yields an empty list.
        /// </summary>
        protected List<VShippingOrderList> GetShipItems(GridView dgv, RepairState state)
        {
            var files = new List<VShippingOrderList>();
            for (int i = 0; i < dgv.RowCount; i++)
            {
                var model = GetShipItem(dgv, i, state);
                files.Add(model);
            }
            return files;
        }

        protected VShippingOrderList GetShipItem(GridView dgv, int rowIndex, RepairState state)
        {

            return new VShippingOrderList();
        }

        protected void LoadShipDefaultData(GridView dgv)
        {
            InitGridView(dgv, ModuleID.OrderShipList, true, true);
        }

        /// <summary>
        /// Releases the component container only on an explicit dispose and not on the finalizer
        /// path, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(442, 262);
            this.Name = "BaseAddOrderFrm";
            this.Text = "BaseAddOrderFrm";
            this.ResumeLayout(false);
        }
    }
}
