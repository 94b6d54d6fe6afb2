using System;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 仓库管理：仓库列表（新增、修改、删除，启用/停用和默认仓库在编辑窗口中设置）
    /// </summary>
    public partial class WarehouseFrm : BaseSimpleListFrm
    {
        public WarehouseFrm()
        {
            InitializeComponent();
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.Warehouse; }
        }

        protected override string PrimaryKeyName
        {
            get { return "WarehouseId"; }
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
        /// 加载仓库列表
        /// </summary>
        protected override void LoadData()
        {
            var list = WarehouseManager.GetList();
            gc.DataSource = list;
            BarManagerHelper.SetText(tsInfo, list.Count);
        }

        /// <summary>
        /// 新增、修改仓库
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            WarehouseEditFrm frm = new WarehouseEditFrm(primaryKeyValue);
            frm.DataChanged += RefreshData;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 删除选中的仓库（默认仓库和有库存记录的仓库不能删除）
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true))
            {
                return;
            }
            ReturnInfo info = WarehouseManager.CanDelete(GridViewHelper.GetIntSelectRowsList(dgv, PrimaryKeyName));
            if (info.Code != 1)
            {
                MsgBox(info.Message);
                return;
            }
            DeleteRows(dgv, CurrentModuleId, PrimaryKeyName, "WarehouseName", WarehouseManager.Delete, LoadData);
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
