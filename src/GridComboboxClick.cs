/*
 * Connects a DevExpress grid combo-box editor to modal picker dialogs and copies the user's pick
 * back into the focused row of a GridView. SetClick stores the view and hooks the editor's button
 * click and F1 key to one of five picker methods, chosen by the helper type given to the
 * constructor. Each picker opens its dialog modally with GetData subscribed to the dialog's
 * selection event, then calls LoadData once the dialog closes. GetData and LoadData share the
 * SelectItem field. SetClick must run before any picker opens, because every picker works on GV.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.Common;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.DevControlEx;
using DevExpress.XtraGrid.Columns;
using ZalbeRio;
using DevExpress.XtraGrid.Views.Base;

namespace RaldeRel
{
    /// <summary>
    /// 网格控件单击事件封装类
    /// </summary>
    public class GridComboboxClick
    {
        /// <summary>
        /// 功能模块名称
        /// </summary>
        private string CurrentModuleId = "";
        /// <summary>
        /// 类型名称
        /// </summary>
        private HelperType _helperType;
        /// <summary>
        /// 是否多选
        /// </summary>
        private bool IsMultiple;

        /// <summary>
        /// 存放名称字段的名称
        /// </summary>
        private string NameFieldName;
        /// <summary>
        /// 存放值字段的名称
        /// </summary>
        private string ValueFieldName;
        /// <summary>
        /// 网格名称
        /// </summary>
        private GridView GV;
        /// <summary>
        /// 选中的项
        /// </summary>
        private SelectEventArgs SelectItem = new SelectEventArgs();

        /// <summary>
        /// 网格的单击事件处理类
        /// </summary>
        /// <param name="moduleId">功能模块名称</param>
        /// <param name="nameFieldName">表格名称列的名称</param>
        /// <param name="valueFieldName">表格值列的名称</param>
        /// <param name="multiple">是否多选</param>
        /// <param name="helperType">帮助选择界面类型</param>
        public GridComboboxClick(string moduleId, string nameFieldName, string valueFieldName = "",
            bool multiple = false, HelperType helperType = HelperType.Grid)
        {
            // These values are only stored here, and nothing touches the grid until SetClick
            // supplies the view. ValueFieldName may stay empty; LoadData guards writes to that
            // column with GV.Contains, except in its clear case.
            this.CurrentModuleId = moduleId;
            this._helperType = helperType;
            this.IsMultiple = multiple;
            this.NameFieldName = nameFieldName;
            this.ValueFieldName = valueFieldName;
        }

        /// <summary>
        /// 设置方法
        /// </summary>
        /// <param name="btn">网格中的控件</param>
        /// <param name="gv">表格名称</param>
        public void SetClick(RepositoryItemComboBox btn, GridView gv)
        {
            // The view is kept for all later reads and writes, which always target its focused
            // row. Calling SetClick again on the same editor adds a second pair of handlers, so
            // one click or F1 press would then open the dialog twice.
            this.GV = gv;
            HelperType type = _helperType;
            // Any helper type not listed here, HelperType.Grid included, falls to the grid picker.
            switch (type)
            {
                case HelperType.Tree:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataTreeClick);
                    btn.KeyDown += new KeyEventHandler(OnDataTreeKeyDown);
                    break;
                case HelperType.Date:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataDateClick);
                    btn.KeyDown += new KeyEventHandler(OnDataDateKeyDown);
                    break;
                case HelperType.DateTime:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataDateTimeClick);
                    btn.KeyDown += new KeyEventHandler(OnDataDateTimeKeyDown);
                    break;
                case HelperType.CheckBoxList:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataCheckBoxListClick);
                    btn.KeyDown += new KeyEventHandler(OnDataCheckBoxListKeyDown);
                    break;
                default:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataGridClick);
                    btn.KeyDown += new KeyEventHandler(OnDataGridKeyDown);
                    break;
            }
        }

        #region 按键方法

        /// <summary>
        /// 网格选择事件的按键方法
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e"></param>
        private void OnDataGridKeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 opens the picker, and e.Handled is not set, so other keys keep their normal
            // processing in the editor.
            if (e.KeyCode == Keys.F1)
            {
                this.OnDataGridClick(sender);
            }
        }
        /// <summary>
        /// 树形选择事件的按键方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataTreeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.OnDataTreeClick(sender);
            }
        }
        /// <summary>
        /// 复选框事件的按键方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataCheckBoxListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.OnDataCheckBoxListClick(sender);
            }
        }
        /// <summary>
        /// 日期选择事件的按键方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataDateKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.OnDataDateClick(sender);
            }
        }
        /// <summary>
        /// 日期时间事件的按键方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataDateTimeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.OnDataDateTimeClick(sender);
            }
        }

        #endregion

        #region 单击事件
        /// <summary>
        /// tree的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnDataTreeClick(object sender, ButtonPressedEventArgs e)
        {
            // The button arguments are dropped, so the button path and the F1 key path both reach
            // the same one-argument overload.
            this.OnDataTreeClick(sender);
        }
        /// <summary>
        /// 网格单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataGridClick(object sender, ButtonPressedEventArgs e)
        {
            this.OnDataGridClick(sender);
        }
        /// <summary>
        /// 复选框单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataCheckBoxListClick(object sender, ButtonPressedEventArgs e)
        {
            this.OnDataCheckBoxListClick(sender);
        }

        /// <summary>
        /// 日期的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataDateClick(object sender, ButtonPressedEventArgs e)
        {
            this.OnDataDateClick(sender);
        }
        /// <summary>
        /// 日期时间的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataDateTimeClick(object sender, ButtonPressedEventArgs e)
        {
            this.OnDataDateTimeClick(sender);
        }
        #endregion

        #region 方法

        /// <summary>
        /// 网格选择方法
        /// </summary>
        /// <param name="sender"></param>
        void OnDataGridClick(object sender)
        {
            // The name column's current text from the focused row is passed to the dialog. Sender
            // is not used, so the target row is always GV's focused row.
            string names = GV.GetRowCellValue(GV.FocusedRowHandle, this.NameFieldName).ObjToString("");
            DataHelperFrm selectForm = new DataHelperFrm(this.CurrentModuleId, names);
            selectForm.OnSelectChanged += new DataSelectEventHandler(GetData);
            // ShowDialog blocks until the form closes, so any selection event the form raised has
            // already reached GetData before LoadData reads SelectItem.
            selectForm.ShowDialog();
            this.LoadData();
        }
        /// <summary>
        /// 树形选择方法
        /// </summary>
        /// <param name="sender"></param>
        void OnDataTreeClick(object sender)
        {
            string names = GV.GetRowCellValue(GV.FocusedRowHandle, this.NameFieldName).ObjToString("");
            // Only the tree dialog receives IsMultiple, yet LoadData branches on IsMultiple for
            // every helper type.
            DataTreeHelperFrm selectForm = new DataTreeHelperFrm(this.CurrentModuleId, names, IsMultiple, false);
            selectForm.OnSelectChanged += new DataSelectEventHandler(GetData);
            selectForm.ShowDialog();
            this.LoadData();
        }
        /// <summary>
        /// 复选框的选择方法
        /// </summary>
        /// <param name="sender"></param>
        void OnDataCheckBoxListClick(object sender)
        {
            string names = GV.GetRowCellValue(GV.FocusedRowHandle, this.NameFieldName).ObjToString("");
            DataCheckBoxHelperFrm selectForm = new DataCheckBoxHelperFrm(this.CurrentModuleId, names);
            selectForm.OnSelectChanged += new DataSelectEventHandler(GetData);
            selectForm.ShowDialog();
            this.LoadData();
        }
        /// <summary>
        /// 日期的选择方法
        /// </summary>
        /// <param name="sender"></param>
        void OnDataDateClick(object sender)
        {
            // Unlike the grid, tree and check-box pickers, the date dialog gets none of the row's
            // current cell text.
            DateHelperFrm selectForm = new DateHelperFrm();
            selectForm.OnSelectChanged += new DataSelectEventHandler(GetData);
            selectForm.ShowDialog();
            this.LoadData();
        }

        /// <summary>
        /// 日期时间的选择方法
        /// </summary>
        /// <param name="sender"></param>
        void OnDataDateTimeClick(object sender)
        {
            // The date-time dialog always opens with a null initial value, not the row's current
            // one.
            DateTime? value = null;
            DateTimeHelperFrm selectForm = new DateTimeHelperFrm(value);
            selectForm.OnSelectChanged += new DataSelectEventHandler(GetData);
            selectForm.ShowDialog();
            this.LoadData();
        }
        /// <summary>
        /// 读取网格选择项方法
        /// </summary>
        /// <param name="e"></param>
        void GetData(SelectEventArgs e)
        {
            // A changed selection replaces SelectItem with the event's object. Otherwise only Item
            // is cleared on the existing object, and its Changed flag keeps its earlier value.
            // LoadData then takes the no-item branch if that flag is still true, or does nothing
            // if it is false.
            if (e.Changed) { this.SelectItem = e; }
            else { this.SelectItem.Item = null; }
        }

        /// <summary>
        /// 读取选择项的方法
        /// </summary>
        void LoadData()
        {
            // SelectItem lives as long as this object, so this check sees the last state GetData
            // left. If the current dialog raised no selection event, that state comes from an
            // earlier dialog. With Changed false, the row is left as it is.
            if (!this.SelectItem.Changed)
            {
                return;
            }
            if (this.SelectItem.Item != null)
            {
                // Clear takes priority over the multi-select and single paths and sets both
                // columns to null. Here the value column is written without the GV.Contains check
                // the other branches use.
                if (this.SelectItem.Item.Clear)
                {
                    GV.SetRowCellValue(GV.FocusedRowHandle, this.ValueFieldName, null);
                    GV.SetRowCellValue(GV.FocusedRowHandle, this.NameFieldName, null);
                }
                else if (this.IsMultiple)
                {
                    #region 处理主键字段为多选的情况
                    // Each list is turned into one string by Utils.ConvertListToString, using ","
                    // as the separator. The two strings go to the value and name cells
                    // respectively.
                    string values = Utils.ConvertListToString(this.SelectItem.Item.Values, ",");
                    string names = Utils.ConvertListToString(this.SelectItem.Item.Names, ",");
                    // The value cell is written only when GV.Contains returns true for
                    // ValueFieldName, while the name cell is written in either case.
                    if (GV.Contains(this.ValueFieldName))
                    {
                        GV.SetRowCellValue(GV.FocusedRowHandle, this.ValueFieldName, values);
                    }
                    GV.SetRowCellValue(GV.FocusedRowHandle, this.NameFieldName, names);
                    #endregion
                }
                else
                {
                    // A single selection stores the item's Code in the value cell and its Name in
                    // the name cell.
                    if (GV.Contains(this.ValueFieldName)) { GV.SetRowCellValue(GV.FocusedRowHandle, this.ValueFieldName, this.SelectItem.Item.Code); }
                    GV.SetRowCellValue(GV.FocusedRowHandle, this.NameFieldName, this.SelectItem.Item.Name);
                }
            }
            else
            {
                // With no item, the value cell becomes null but the name cell becomes an empty
                // string, whereas the clear branch sets both to null.
                if (GV.Contains(this.ValueFieldName)) { GV.SetRowCellValue(GV.FocusedRowHandle, this.ValueFieldName, null); }
                GV.SetRowCellValue(GV.FocusedRowHandle, this.NameFieldName, "");
            }
        }
        #endregion
    }
}
