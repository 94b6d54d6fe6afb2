using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid.Columns;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class BarHelperFrm : BaseFrm
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 添加行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentTId <= 0)
            {
                MsgBox.ShowDialog("请先在模块维护页面，保存模块后再添加命令按钮！");
                return;
            }

            if (string.IsNullOrWhiteSpace(CurrentModuleId))
            {
                MsgBox.ShowDialog("请选择模块！");
                return;
            }

            int? id = CurrentBarType;
            if (id <= 0)
            {
                MsgBox.ShowDialog("请选择菜单位置！");
                return;
            }

            List<int> IntSelectRows = ZalbeRio.DevControlEx.GridViewHelper.GetIntSelectRowsList(dgvAction, "BarId");
            if (IntSelectRows.Count <= 0)
            {
                MsgBox.ShowDialog("请先选择选项！");
                return;
            }

            List<VToolBarList> VModelList = (gcAction.DataSource as List<VToolBarList>).Where(x => IntSelectRows.Contains(x.BarId)).ToList();

            List<int> ExistRows = ZalbeRio.DevControlEx.GridViewHelper.GetIntSelectRowsList(dgvSelect, "BarId");

            List<TToolBarFormMapping> tmodel = new List<TToolBarFormMapping>();
            foreach (var item in VModelList)
            {
                if (!ExistRows.Contains(item.BarId))
                {
                    TToolBarFormMapping model = new TToolBarFormMapping();
                    model.Caption = item.Caption;
                    model.BarId = item.BarId;
                    model.IsDelete = false;
                    model.BarType = CurrentBarType.Value;
                    model.Sort = 0;
                    model.ParentId = 0;
                    model.Module = CurrentModuleId;
                    model.ActionTag = string.Empty;

                    tmodel.Add(model);
                }
            }
            if (ToolBarManager.Add(CurrentModuleId, CurrentBarType.Value, tmodel) != 1)
            {
                MsgBox.ShowDialog("添加失败！");
            }
            LoadSelect(null);

        }
        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 移除行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<int> ids = ZalbeRio.DevControlEx.GridViewHelper.GetIntSelectRowsList(dgvSelect, "ToolBarFormMappingId");
            if (ids.Count > 0)
            {
                ToolBarManager.Delete(ids);
                LoadSelect(null);
            }
            else
            {
                MsgBox.ShowDialog("请先选择选项！");
                return;
            }
        }

        #region 常规操作
        /// <summary>
        /// 默认模块按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadModule_Click(object sender, EventArgs e)
        {
            LoadDefaultData();
        }

        /// <summary>
        /// 刷新按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadSelect(null);
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #endregion

        #region 页面初始化加载
        /// <summary>
        /// 加载功能位置下拉列表
        /// </summary>
        void LoadParentLookup()
        {
            RepositoryItemLookUpEdit ParentLookup = new RepositoryItemLookUpEdit();

            List<VToolBarList> ParentList = ToolBarManager.GetList(CurrentModuleId, CurrentBarType);
            VToolBarList EmptyModel = new VToolBarList();
            EmptyModel.BarId = 0;
            EmptyModel.Caption = "";
            ParentList.Add(EmptyModel);

            var ParentModel = ParentList.Select(x => new
            {
                ParentId = x.BarId,
                ItemName = x.Caption
            }).ToList();
            LookUpColumnInfo ParentLookupColumn = new LookUpColumnInfo("ParentId", "菜单位置");
            ParentLookupColumn.Visible = false;
            ParentLookup.Columns.Add(ParentLookupColumn);
            ParentLookup.Columns.Add(new LookUpColumnInfo("ItemName", "位置"));
            ParentLookup.DataSource = ParentModel;

            dgvSelect.SetColumnRepositoryItem("ParentId", ParentLookup, "ItemName", "ParentId");
        }
        /// <summary>
        /// 各种下拉菜单加载
        /// </summary>
        void LoadLookup()
        {
            RepositoryItemLookUpEdit BarTypeLookup = new RepositoryItemLookUpEdit();
            List<MyListItem> BarTypelist = new List<MyListItem>();
            foreach (BarType item in Enum.GetValues(typeof(BarType)))
            {
                string key = item.ToString();
                int value = (int)item;
                BarTypelist.Add(new MyListItem(value, key));
            }

            var BarTypeModel = BarTypelist.Select(x => new
            {
                BarType = x.Value,
                ItemName = x.ItemName
            }).ToList();

            LookUpColumnInfo BarTypeLookupInfo = new LookUpColumnInfo("BarType", "菜单位置");
            BarTypeLookupInfo.Visible = false;
            BarTypeLookup.Columns.Add(BarTypeLookupInfo);
            BarTypeLookup.Columns.Add(new LookUpColumnInfo("ItemName", "位置"));
            BarTypeLookup.DataSource = BarTypeModel;

            dgvSelect.SetColumnRepositoryItem("BarType", BarTypeLookup, "ItemName", "BarType");

            RepositoryItemLookUpEdit AlignmentLookup = new RepositoryItemLookUpEdit();
            List<MyListItem> Alignmentlist = new List<MyListItem>();
            foreach (BarItemLinkAlignment item in Enum.GetValues(typeof(BarItemLinkAlignment)))
            {
                string key = item.ToString();
                int value = (int)item;
                Alignmentlist.Add(new MyListItem(value, key));
            }

            var AlignmentModel = Alignmentlist.Select(x => new
            {
                Alignment = x.Value,
                ItemName = x.ItemName
            }).ToList();

            LookUpColumnInfo AlignmentLookupInfo = new LookUpColumnInfo("Alignment", "菜单位置");
            AlignmentLookupInfo.Visible = false;
            AlignmentLookup.Columns.Add(AlignmentLookupInfo);
            AlignmentLookup.Columns.Add(new LookUpColumnInfo("ItemName", "位置"));
            AlignmentLookup.DataSource = AlignmentModel;

            dgvSelect.SetColumnRepositoryItem("Alignment", AlignmentLookup, "ItemName", "Alignment");
        }
        #endregion

        #region 查询加载
        /// <summary>
        /// 模块列表焦点切换，加载选项列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvModule_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            LoadSelect(null);

        }

        #endregion

        #region 编辑切换事件
        /// <summary>
        /// 右侧功能区域显示隐藏按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVisibleModule_Click(object sender, EventArgs e)
        {
            if (splitContainer2.SplitterDistance == 300)
            {
                splitContainer2.SplitterDistance = 0;
            }
            else
            {
                splitContainer2.SplitterDistance = 300;
            }
        }

        /// <summary>
        /// 按钮菜单位置切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSelect(null);
        }

        #endregion

        #region 控件自身
        void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                btnAddRow.Enabled = true;
                tbtnCopyRow.Enabled = false;
                btnRemoveRow.Enabled = false;

                contextMenuStrip1.Show(Cursor.Position);
                return;
            }

        }

        private void dgvSelect_MouseDown(object sender, MouseEventArgs e)
        {
            hitInfo = dgvSelect.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.RowHandle < 0)
            {
                hitInfo = null;
            }

            if (e.Button == MouseButtons.Right)
            {
                btnAddRow.Enabled = false;
                btnRemoveRow.Enabled = true;
                tbtnCopyRow.Enabled = true;

                contextMenuStrip1.Show(Cursor.Position);
                return;
            }
        }

        private void dgvSelect_MouseMove(object sender, MouseEventArgs e)
        {
            if (hitInfo != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Rectangle dragRect = new Rectangle(new Point(hitInfo.HitPoint.X - SystemInformation.DragSize.Width / 2, hitInfo.HitPoint.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);
                    if (!dragRect.Contains(new Point(e.X, e.Y)))
                    {
                        if (hitInfo.InRow)
                        {
                            gcSelect.DoDragDrop(new object[] { hitInfo.RowHandle, gcSelect }, DragDropEffects.All);
                        }
                    }
                    return;
                }

            }
        }
        #endregion
    }
}
