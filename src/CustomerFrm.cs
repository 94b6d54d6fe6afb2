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
    /// 客户资料：客户列表（新增、修改、删除，修改密码设置客户的网站密码），滚动到最后一行时加载下一页
    /// </summary>
    public partial class CustomerFrm : BaseSimpleListFrm
    {
        public CustomerFrm()
        {
            InitializeComponent();
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.Customers; }
        }

        protected override string PrimaryKeyName
        {
            get { return "CustomerId"; }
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
        /// 加载客户列表的第一页
        /// </summary>
        protected override void LoadData()
        {
            PageIndex = 1;
            gc.DataSource = CustomerManager.GetList(null, PageIndex, PageSize, out TotalCount);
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
            ((List<VCustomer>)gc.DataSource).AddRange(CustomerManager.GetList(null, PageIndex, PageSize, out TotalCount));
            gc.RefreshDataSource();
        }

        /// <summary>
        /// 新增、修改客户
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            CustomerEditFrm frm = new CustomerEditFrm(primaryKeyValue);
            frm.DataChanged += RefreshData;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 删除选中的客户
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true))
            {
                return;
            }
            DeleteRows(dgv, CurrentModuleId, PrimaryKeyName, "CustomerName", CustomerManager.Delete, LoadData);
        }

        /// <summary>
        /// 修改密码：选中客户登录网站的密码
        /// </summary>
        protected override void ModifyPassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.ModifyPassword, true) || PrimaryKeyValue <= 0)
            {
                return;
            }
            CustomerPasswordFrm frm = new CustomerPasswordFrm(PrimaryKeyValue);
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
