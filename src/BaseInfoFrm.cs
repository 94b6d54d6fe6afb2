using System;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 基础信息列表：按模块编号列出一类基础信息（品牌、客户来源、保修类型……），新增、修改、删除
    /// </summary>
    public partial class BaseInfoFrm : BaseSimpleListFrm
    {
        /// <summary>
        /// 各类基础信息共用的工具栏和列表列（TToolBarFormMapping、TGrid 的模块编号）
        /// </summary>
        private const string ListModuleId = "BaseInfo";

        /// <summary>
        /// 列出指定模块的基础信息
        /// </summary>
        /// <param name="moduleId">模块编号，即 TBaseInfo.ModuleId</param>
        public BaseInfoFrm(string moduleId)
        {
            InitializeComponent();
            currentModuleId = moduleId;
        }

        protected override string PrimaryKeyName
        {
            get { return "InfoId"; }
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
            BarHelper.LoadNavItems(bmMain, this, ListModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, ListModuleId, BarType.Top);
            InitGridView(dgv, ListModuleId, true, true);
            SetLoadDataCompleted();
        }

        /// <summary>
        /// 加载本模块的基础信息
        /// </summary>
        protected override void LoadData()
        {
            var list = BaseInfoManager.GetList(CurrentModuleId);
            gc.DataSource = list;
            BarManagerHelper.SetText(tsInfo, list.Count);
        }

        /// <summary>
        /// 新增、修改基础信息
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            BaseInfoEditFrm frm = new BaseInfoEditFrm(CurrentModuleId, primaryKeyValue);
            frm.DataChanged += RefreshData;
            frm.ShowDialog(this);
        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true))
            {
                return;
            }
            DeleteRows(dgv, CurrentModuleId, PrimaryKeyName, "InfoName", BaseInfoManager.Delete, LoadData);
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
            SetColumnWidth(ListModuleId, tsInfo, e);
        }
    }
}
