using System;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 门店资料：门店列表（新增、修改、删除，查询按查询窗口的条件筛选）
    /// </summary>
    public partial class ShopFrm : BaseSimpleListFrm
    {
        /// <summary>
        /// 查询条件
        /// </summary>
        private WShop WItem;

        public ShopFrm()
        {
            InitializeComponent();
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.Shops; }
        }

        protected override string PrimaryKeyName
        {
            get { return "ShopId"; }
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
        /// 加载门店列表
        /// </summary>
        protected override void LoadData()
        {
            var list = ShopManager.GetList(WItem);
            gc.DataSource = list;
            BarManagerHelper.SetText(tsInfo, list.Count);
        }

        /// <summary>
        /// 新增、修改门店
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            ShopEditFrm frm = new ShopEditFrm(primaryKeyValue);
            frm.DataChanged += RefreshData;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 删除选中的门店（发生过业务单据的门店不能删除）
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true))
            {
                return;
            }
            ReturnInfo info = ShopManager.CanDelete(GridViewHelper.GetIntSelectRowsList(dgv, PrimaryKeyName));
            if (info.Code != 1)
            {
                MsgBox(info.Message);
                return;
            }
            DeleteRows(dgv, CurrentModuleId, PrimaryKeyName, "ShopName", ShopManager.Delete, LoadData);
        }

        /// <summary>
        /// 查询：查询窗口的条件筛选列表
        /// </summary>
        protected override void Query_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Query, true))
            {
                return;
            }
            ShopQueryFrm queryFrm = new ShopQueryFrm();
            queryFrm.DataChanged += LoadSearchData;
            queryFrm.Show(this);
        }

        private void LoadSearchData(DataEventArgs e)
        {
            if (e.Changed)
            {
                WItem = (WShop)e.Item;
                LoadData();
            }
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
