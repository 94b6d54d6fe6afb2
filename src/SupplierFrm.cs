using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 厂商资料：厂商列表（新增、修改、删除），滚动到最后一行时加载下一页
    /// </summary>
    public partial class SupplierFrm : BaseSimpleListFrm
    {
        public SupplierFrm()
        {
            InitializeComponent();
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.Suppliers; }
        }

        protected override string PrimaryKeyName
        {
            get { return "SupplierId"; }
        }

        protected override int PrimaryKeyValue
        {
            get { return GridViewHelper.GetIntValue(dgv, PrimaryKeyName, 0); }
        }

        /// <summary>
        /// 加载工具栏和列表列
        /// </summary>
        protected override void LoadDefaultData()
        {
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            InitGridView(dgv, CurrentModuleId, true, true);
            SetLoadDataCompleted();
        }

        /// <summary>
        /// 加载厂商列表的第一页
        /// </summary>
        protected override void LoadData()
        {
            PageIndex = 1;
            gc.DataSource = SupplierManager.GetList(null, PageIndex, PageSize, out TotalCount);
            BarManagerHelper.SetText(tsInfo, TotalCount);
        }

        /// <summary>
        /// 滚动到最后一行时加载下一页
        /// </summary>
        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            if (dgv.IsRowVisible(dgv.RowCount - 1) != RowVisibleState.Visible || dgv.RowCount >= TotalCount)
            {
                return;
            }
            PageIndex++;
            ((List<VSupplier>)gc.DataSource).AddRange(SupplierManager.GetList(null, PageIndex, PageSize, out TotalCount));
            gc.RefreshDataSource();
        }

        /// <summary>
        /// 新增、修改厂商
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            SupplierEditFrm frm = new SupplierEditFrm(primaryKeyValue);
            frm.DataChanged += RefreshData;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 删除选中的厂商
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true))
            {
                return;
            }
            DeleteRows(dgv, CurrentModuleId, PrimaryKeyName, "SupplierName", SupplierManager.Delete, LoadData);
        }

        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXls(dgv);
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            Modify_ItemClick(null, null);
        }

        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            SetColumnWidth(CurrentModuleId, tsInfo, e);
        }
    }
}
