/*
 * Sets up a DevExpress TreeList and binds a flat list of MyTreeItem to it as a hierarchy. LoadData
 * clears the old columns and nodes and applies fixed display and behaviour options. It then adds
 * three columns bound to ItemName, CountNum and PsId, sets the parent and key field names, and
 * assigns the data source last. Because everything is cleared first, calling it again replaces the
 * tree instead of adding to it.
 */
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using ZalbeRio.Common;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalbeRio.DevControlEx
{
    public static class TreeListHelper
    {
        /// <summary>
        /// TreeList加载数据
        /// </summary>
        /// <param name="treeLeft">TreeList控件</param>
        /// <param name="data">数据</param>
        /// <param name="imageList">图片</param>
        /// <param name="dock">填充方式</param>
        public static void LoadData(this TreeList treeLeft, List<MyTreeItem> data, ImageList imageList,
            DockStyle dock = DockStyle.Fill)
        {
            // Clearing first keeps repeated calls from stacking duplicate columns or leftover
            // nodes.
            treeLeft.Columns.Clear();
            treeLeft.Nodes.Clear();
            treeLeft.SelectImageList = imageList;
            // Each node's image index is read from the Img property of its item and looked up in
            // the supplied image list.
            treeLeft.ImageIndexFieldName = "Img";
            treeLeft.Dock = dock;
            treeLeft.OptionsSelection.MultiSelect = false;
            // Expand buttons appear only on the focused row.
            treeLeft.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
            treeLeft.OptionsBehavior.AllowExpandOnDblClick = false;

            treeLeft.OptionsBehavior.AutoNodeHeight = false;
            // With auto-population off, only the three columns added below are shown, not one
            // column per item property.
            treeLeft.OptionsBehavior.AutoPopulateColumns = false;
            treeLeft.OptionsBehavior.PopulateServiceColumns = true;
            treeLeft.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeLeft.OptionsView.AnimationType = TreeListAnimationType.NeverAnimate;
            treeLeft.OptionsView.ExpandButtonCentered = false;
            treeLeft.OptionsView.ShowIndentAsRowStyle = true;
            treeLeft.OptionsView.ShowHorzLines = true;
            treeLeft.OptionsView.ShowIndicator = false;
            treeLeft.OptionsView.ShowRoot = true;
            treeLeft.OptionsView.ShowVertLines = false;
            treeLeft.RowHeight = 30;
            treeLeft.Cursor = Cursors.Hand;

            TreeListColumn treeListColumn1 = new TreeListColumn()
            {
                AppearanceHeader = {Options = {UseTextOptions = true}},
                Caption = "权限名称",
                FieldName = "ItemName",
                MinWidth = 100,
                Name = "Name",
                Visible = true,
                VisibleIndex = 0,
                Width = 132
            };
           
            treeListColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            treeListColumn1.BestFit();
            treeListColumn1.OptionsColumn.ReadOnly = true;
            treeListColumn1.OptionsColumn.AllowFocus = false;
            treeListColumn1.OptionsColumn.AllowEdit = false;
            treeListColumn1.OptionsColumn.AllowSort = false;

            TreeListColumn treeListColumn2 = new TreeListColumn()
            {
                AppearanceHeader = {Options = {UseTextOptions = true}},
                AppearanceCell = {Options = {UseTextOptions = true}},
                Caption = "权限启用",
                FieldName = "CountNum",
                MinWidth = 50,
                Name = "IsChecked",
                Visible = true,
                VisibleIndex = 1,
                Width = 60
        };

            // The CountNum values are right-aligned, while the header stays centred.
            treeListColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            treeListColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            treeListColumn2.OptionsColumn.ReadOnly = true;
            treeListColumn2.OptionsColumn.AllowSort = false;
            treeListColumn2.OptionsColumn.AllowFocus = false;
            treeListColumn2.OptionsColumn.AllowEdit = false;

           
            // PsId is bound but hidden, so its value stays in each node's data without being
            // displayed.
            TreeListColumn treeListColumn3 = new TreeListColumn() { FieldName = "PsId", Name = "PsId", Visible = false };
            treeLeft.Columns.AddRange(new[] { treeListColumn1, treeListColumn2, treeListColumn3 });
            // The key and parent field names are set before DataSource so binding builds the
            // hierarchy. An item with ParentId 2 is placed under the item whose ItemId is 2.
            treeLeft.ParentFieldName = "ParentId";
            treeLeft.KeyFieldName = "ItemId";
            treeLeft.DataSource = data;

        }
    }
}
