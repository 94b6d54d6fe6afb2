/*
 * Lets the user pick a module in the module grid and a menu position in cboBarType, then place
 * buttons from the full button grid (gcAction) into that module's button list (gcSelect), remove
 * them, drag rows from the list, edit their settings and save. The load handler fills the position
 * combo, builds the grid lookups and loads the data. Every change of module, position or stored
 * data ends in LoadSelect, which reloads gcSelect from ToolBarManager and rebuilds the parent
 * lookup. CurrentModule and CurrentBarType are read again from the UI each time they are used.
 * hitInfo is set on mouse down and read on mouse move to start a drag. Add and remove write to the
 * store at once, while grid edits reach it only through the save button.
 */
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
            // CurrentTId is 0 when no module row is focused, and it is also 0 or less when the
            // focused module's MId is not positive, so adding is refused for a module without a
            // positive id.
            if (CurrentTId <= 0)
            {
                MsgBox("请先在模块维护页面，保存模块后再添加命令按钮！");
                return;
            }

            // An empty CurrentModuleId means no TModule row is focused.
            if (string.IsNullOrWhiteSpace(CurrentModuleId))
            {
                MsgBox("请选择模块！");
                return;
            }

            int? id = CurrentBarType;
            if (id <= 0)
            {
                MsgBox("请选择菜单位置！");
                return;
            }

            // Reads the TId column of every selected row in the full button grid.
            List<int> IntSelectRows = ZalbeRio.DevControlEx.GridViewHelper.GetIntSelectRowsList(dgvAction, "TId");
            if (IntSelectRows.Count <= 0)
            {
                MsgBox("请先选择选项！");
                return;
            }

            // Maps the selected ids back to full rows, relying on gcAction holding the
            // List<VToolBarList> set by LoadDefaultData.
            List<VToolBarList> VModelList = (gcAction.DataSource as List<VToolBarList>).Where(x => IntSelectRows.Contains(x.TId)).ToList();

            // A null selection data source counts as empty, so every chosen button is treated as
            // new.
            List<int> ExistRows = ((gcSelect.DataSource as List<VToolBarList>) ?? new List<VToolBarList>()).Select(x => x.TId).ToList();

            List<TToolBarFormMapping> tmodel = new List<TToolBarFormMapping>();
            foreach (var item in VModelList)
            {
                // Buttons already placed are skipped; selecting TIds 3 and 5 while gcSelect holds
                // 5 builds one mapping, for 3.
                if (!ExistRows.Contains(item.TId))
                {
                    TToolBarFormMapping model = new TToolBarFormMapping();
                    model.Title = item.Title;
                    model.TId = item.TId;
                    model.BarType = CurrentBarType.Value;
                    // New mappings start at ColIndex 0 with ParentId 0, the id the parent lookup
                    // shows as a blank entry.
                    model.ColIndex = 0;
                    model.ParentId = 0;
                    model.ModuleId = CurrentModuleId;

                    tmodel.Add(model);
                }
            }
            // A Code of 1 means success; the list reloads either way, so the grid shows what is
            // stored even after a failure.
            if (ToolBarManager.Add(CurrentModuleId, CurrentBarType.Value, tmodel).Code != 1)
            {
                MsgBox("添加失败！");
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
            // Removal uses the MId column of the selected mapping rows, not the button TId.
            List<int> ids = ZalbeRio.DevControlEx.GridViewHelper.GetIntSelectRowsList(dgvSelect, "MId");
            if (ids.Count > 0)
            {
                // The result of Delete is not checked; the reload shows whatever the store now
                // holds.
                ToolBarManager.Delete(ids);
                LoadSelect(null);
            }
            else
            {
                MsgBox("请先选择选项！");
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
            // Reloading from the store discards any unsaved edits in the selection grid.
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

            // Parent choices are the buttons already placed for this module and position.
            List<VToolBarList> ParentList = ToolBarManager.GetList(CurrentModuleId, CurrentBarType);
            // An entry with TId 0 and an empty title is added so a ParentId of 0 shows as blank
            // instead of an unmatched value.
            VToolBarList EmptyModel = new VToolBarList();
            EmptyModel.TId = 0;
            EmptyModel.Title = "";
            ParentList.Add(EmptyModel);

            // The projection renames TId to ParentId so the lookup's key matches the grid field it
            // edits.
            var ParentModel = ParentList.Select(x => new
            {
                ParentId = x.TId,
                ItemName = x.Title
            }).ToList();
            LookUpColumnInfo ParentLookupColumn = new LookUpColumnInfo("ParentId", "菜单位置");
            // The key column is hidden; the dropdown shows only the title.
            ParentLookupColumn.Visible = false;
            ParentLookup.Columns.Add(ParentLookupColumn);
            ParentLookup.Columns.Add(new LookUpColumnInfo("ItemName", "位置"));
            ParentLookup.DataSource = ParentModel;

            // Binds the editor to the ParentId column, showing ItemName and storing ParentId.
            dgvSelect.SetRepositoryItemLookUpEdit("ParentId", ParentLookup, "ItemName", "ParentId");
        }
        /// <summary>
        /// 各种下拉菜单加载
        /// </summary>
        void LoadLookup()
        {
            RepositoryItemLookUpEdit BarTypeLookup = new RepositoryItemLookUpEdit();
            List<MyListItem> BarTypelist = new List<MyListItem>();
            // Built from every BarType enum member, labelled with the enum identifiers rather than
            // the three Chinese labels used by cboBarType.
            foreach (BarType item in Enum.GetValues(typeof(BarType)))
            {
                string key = item.ToString();
                int value = (int)item;
                BarTypelist.Add(new MyListItem(value, key));
            }

            // The value field is named BarType to match the grid column it edits.
            var BarTypeModel = BarTypelist.Select(x => new
            {
                BarType = x.Value,
                ItemName = x.Name
            }).ToList();

            LookUpColumnInfo BarTypeLookupInfo = new LookUpColumnInfo("BarType", "菜单位置");
            BarTypeLookupInfo.Visible = false;
            BarTypeLookup.Columns.Add(BarTypeLookupInfo);
            BarTypeLookup.Columns.Add(new LookUpColumnInfo("ItemName", "位置"));
            BarTypeLookup.DataSource = BarTypeModel;

            dgvSelect.SetRepositoryItemLookUpEdit("BarType", BarTypeLookup, "ItemName", "BarType");

            RepositoryItemLookUpEdit AlignmentLookup = new RepositoryItemLookUpEdit();
            List<MyListItem> Alignmentlist = new List<MyListItem>();
            // Alignment choices come from the DevExpress BarItemLinkAlignment enum, stored as its
            // integer values.
            foreach (BarItemLinkAlignment item in Enum.GetValues(typeof(BarItemLinkAlignment)))
            {
                string key = item.ToString();
                int value = (int)item;
                Alignmentlist.Add(new MyListItem(value, key));
            }

            var AlignmentModel = Alignmentlist.Select(x => new
            {
                Alignment = x.Value,
                ItemName = x.Name
            }).ToList();

            LookUpColumnInfo AlignmentLookupInfo = new LookUpColumnInfo("Alignment", "菜单位置");
            AlignmentLookupInfo.Visible = false;
            AlignmentLookup.Columns.Add(AlignmentLookupInfo);
            AlignmentLookup.Columns.Add(new LookUpColumnInfo("ItemName", "位置"));
            AlignmentLookup.DataSource = AlignmentModel;

            dgvSelect.SetRepositoryItemLookUpEdit("Alignment", AlignmentLookup, "ItemName", "Alignment");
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
            // Each change of focused module reloads that module's buttons for the current
            // position.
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
            // Toggles between 300 and 0; any other width, such as 250 after a manual drag, is
            // reset to 300.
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
        /// <summary>
        /// A right-click in the other grids enables only adding, since copy and remove apply to the
        /// selection grid.
        /// </summary>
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
            // The hit is recorded on every press; a negative row handle (header or empty area)
            // clears it so no drag can start.
            hitInfo = dgvSelect.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.RowHandle < 0)
            {
                hitInfo = null;
            }

            if (e.Button == MouseButtons.Right)
            {
                // In the selection grid only remove and copy are offered.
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
                    // The rectangle is centred on the press point with the system drag size; the
                    // drag starts only once the pointer leaves it.
                    Rectangle dragRect = new Rectangle(new Point(hitInfo.HitPoint.X - SystemInformation.DragSize.Width / 2, hitInfo.HitPoint.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);
                    if (!dragRect.Contains(new Point(e.X, e.Y)))
                    {
                        if (hitInfo.InRow)
                        {
                            // The drag payload is an array of the row handle and the source grid
                            // control.
                            gcSelect.DoDragDrop(new object[] { hitInfo.RowHandle, gcSelect }, DragDropEffects.All);
                        }
                    }
                    return;
                }

            }
        }
        #endregion

        #region 窗体与数据
        /// <summary>
        /// Shared between dgvSelect_MouseDown, which sets or clears it, and dgvSelect_MouseMove,
        /// which reads it.
        /// </summary>
        private GridHitInfo hitInfo = null;

        /// <summary>
        /// 自定义工具栏：为模块选择顶部、右边、快捷工具栏的按钮
        /// </summary>
        public BarHelperFrm()
        {
            InitializeComponent();
        }

        private void BarHelperFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "自定义工具栏", null);
            // Only three positions are offered, each stored as its BarType integer value.
            cboBarType.Properties.Items.Add(new MyListItem((int)BarType.Top, "顶部"));
            cboBarType.Properties.Items.Add(new MyListItem((int)BarType.Right, "右边"));
            cboBarType.Properties.Items.Add(new MyListItem((int)BarType.Quick, "快捷"));
            // Selecting the first entry makes Top the starting position before any data loads.
            cboBarType.SelectedIndex = 0;
            // Lookups are built before the data so the grid columns have their editors when rows
            // arrive.
            LoadLookup();
            LoadDefaultData();
        }

        /// <summary>
        /// 当前选择的模块
        /// </summary>
        private TModule CurrentModule
        {
            // Read again from the focused row on every access; rows that are not TModule give
            // null.
            get { return dgvModule.GetFocusedRow() as TModule; }
        }

        protected override string CurrentModuleId
        {
            // Gives the empty-string fallback that the add, load and save checks test for.
            get { return CurrentModule == null ? string.Empty : CurrentModule.ModuleId; }
        }

        /// <summary>
        /// 当前选择模块的ID
        /// </summary>
        private int CurrentTId
        {
            get { return CurrentModule == null ? 0 : CurrentModule.MId; }
        }

        /// <summary>
        /// 当前选择的菜单位置
        /// </summary>
        private int? CurrentBarType
        {
            get
            {
                MyListItem item = cboBarType.SelectedItem as MyListItem;
                // Null when the combo has no MyListItem selected.
                return item == null ? (int?)null : item.Value;
            }
        }

        /// <summary>
        /// 加载模块列表与全部按钮
        /// </summary>
        private void LoadDefaultData()
        {
            gcModule.DataSource = ModuleManager.GetList(true);
            gcModule.RefreshDataSource();
            // The full button list is the source the add command copies from.
            gcAction.DataSource = ToolBarManager.GetAll();
            gcAction.RefreshDataSource();
            // Loads the selection for whichever module row is focused after the module grid is
            // filled.
            LoadSelect(null);
        }

        /// <summary>
        /// 加载当前模块与菜单位置已选的按钮（为 null 时从数据库读取）
        /// </summary>
        private void LoadSelect(List<VToolBarList> items)
        {
            // Null means reload from the store; a list that is passed in is shown as it is.
            if (items == null)
            {
                // With no module, an empty list is shown without a call to the store.
                items = string.IsNullOrEmpty(CurrentModuleId) ? new List<VToolBarList>() : ToolBarManager.GetList(CurrentModuleId, CurrentBarType);
            }
            gcSelect.DataSource = items;
            gcSelect.RefreshDataSource();
            // The parent lookup is rebuilt only when a module is selected; otherwise the previous
            // one stays attached.
            if (!string.IsNullOrEmpty(CurrentModuleId))
            {
                LoadParentLookup();
            }
        }

        /// <summary>
        /// 保存已选按钮的顺序与设置
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Closing the editor commits a cell still being edited into the data source, so Update
            // receives it.
            dgvSelect.CloseEditor();
            if (string.IsNullOrEmpty(CurrentModuleId) || CurrentBarType == null)
            {
                MsgBox("请选择模块与菜单位置！");
                return;
            }
            List<VToolBarList> items = gcSelect.DataSource as List<VToolBarList> ?? new List<VToolBarList>();
            // Update gets the whole list in its current order, including edited ParentId, BarType
            // and Alignment values.
            ReturnInfo result = ToolBarManager.Update(CurrentModuleId, CurrentBarType.Value, items);
            if (result.Code == 1)
            {
                MsgBox("保存成功！");
                // After success the list is reloaded so it shows the stored values.
                LoadSelect(null);
            }
            else
            {
                // On failure the grid keeps the unsaved edits so the user can retry.
                MsgBox("保存失败：" + result.Message);
            }
        }
        #endregion
    }
}
