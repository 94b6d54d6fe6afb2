using System;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 角色管理：角色列表（新增、修改、删除，编辑授权打开角色定义）
    /// </summary>
    public partial class RoleFrm : BaseSimpleListFrm
    {
        public RoleFrm()
        {
            InitializeComponent();
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.Roles; }
        }

        protected override string PrimaryKeyName
        {
            get { return "RoleId"; }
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
        /// 加载角色列表（系统角色不在其中）
        /// </summary>
        protected override void LoadData()
        {
            var list = RoleManager.GetAllList();
            gc.DataSource = list;
            BarManagerHelper.SetText(tsInfo, list.Count);
        }

        /// <summary>
        /// 新增、修改角色
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            RoleEditFrm frm = new RoleEditFrm(primaryKeyValue);
            frm.DataChanged += RefreshData;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 删除选中的角色和它的权限
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true))
            {
                return;
            }
            DeleteRows(dgv, CurrentModuleId, PrimaryKeyName, "RoleName", ids =>
            {
                ids.ForEach(RoleManager.DeleteRoleModuleActionMapping);
                return RoleManager.Delete(ids);
            }, LoadData);
        }

        /// <summary>
        /// 编辑授权：角色定义，选中角色可用的模块和动作
        /// </summary>
        protected override void Authority_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Authorize, true) || PrimaryKeyValue <= 0)
            {
                return;
            }
            RoleModuleActionEditFrm frm = new RoleModuleActionEditFrm(RoleManager.Get(PrimaryKeyValue));
            frm.ShowDialog(this);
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
