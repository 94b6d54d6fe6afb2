using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 用户管理：用户列表（新增、修改、删除，启用/停用在编辑窗口中设置）
    /// </summary>
    public partial class UserFrm : BaseSimpleListFrm
    {
        public UserFrm()
        {
            InitializeComponent();
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.Users; }
        }

        protected override string PrimaryKeyName
        {
            get { return "UserId"; }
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
        /// 加载用户列表
        /// </summary>
        protected override void LoadData()
        {
            var list = UserManager.GetList();
            gc.DataSource = list;
            BarManagerHelper.SetText(tsInfo, list.Count);
        }

        /// <summary>
        /// 新增、修改用户
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            UserEditFrm frm = new UserEditFrm(primaryKeyValue);
            frm.DataChanged += RefreshData;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 删除选中的用户（系统用户不能删除）
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true))
            {
                return;
            }
            List<int> ids = GridViewHelper.GetIntSelectRowsList(dgv, PrimaryKeyName);
            if (ids.Any(UserManager.IsSystemUser))
            {
                MsgBox("系统用户不能删除");
                return;
            }
            DeleteRows(dgv, CurrentModuleId, PrimaryKeyName, "UserName", UserManager.Delete, LoadData);
        }

        /// <summary>
        /// 编辑授权：给选中的用户分配角色
        /// </summary>
        protected override void Authority_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Authorize, true) || PrimaryKeyValue <= 0)
            {
                return;
            }
            UserRoleEditFrm frm = new UserRoleEditFrm(UserManager.GetById(PrimaryKeyValue));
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
