/*
 * Extension methods that configure a DevExpress ComboBoxEdit either as a picker with a single
 * editor button or as a fixed drop-down list of value/caption items. The three picker setups share
 * one sequence: clear the existing buttons, build one button, apply the edit state to it, add it,
 * then hand the control to a ComboBoxButtonClick. That handler is given the module id, the
 * multi-select flag, a HelperType of Grid, Tree or CheckBoxList, and the select-all flag. The list
 * setups hide the text editor, append MyListItem entries and replace the buttons with a single OK
 * button.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ZalbeRio.Common;
using RaldeRel.Properties;

namespace RaldeRel
{
    public static class DataControlHelper
    {
        /// <summary>
        /// 设置编辑状态
        /// </summary>
        private static void SetComboBoxEditState(ComboboxEditStyle state, object cbo, object btn)
        {
            // Any state value other than the three handled cases changes nothing on the control or
            // the button.
            switch (state)
            {
                // Locks both typing and the button, so the value can only be set from code.
                case ComboboxEditStyle.ReadOnly:
                    ((RepositoryItem)((ComboBoxEdit)cbo).Properties).ReadOnly = true;
                    ((RepositoryItemButtonEdit)((ComboBoxEdit)cbo).Properties).TextEditStyle = TextEditStyles.HideTextEditor;
                    ((EditorButton)btn).Enabled = false;
                    break;
                // ReadOnly is not touched here, so a control already made read-only by an earlier
                // call stays read-only. Kind is forced to Plus, which discards any Kind the caller
                // passed in.
                case ComboboxEditStyle.SelectOnly:
                    ((RepositoryItemButtonEdit)((ComboBoxEdit)cbo).Properties).TextEditStyle = TextEditStyles.HideTextEditor;
                    ((EditorButton)btn).Enabled = true;
                    ((EditorButton)btn).Kind = ButtonPredefines.Plus;
                    break;
                // Clears ReadOnly and restores the normal text editor, so the user can either type
                // a value or pick one through the button. Kind is again forced to Plus.
                case ComboboxEditStyle.EditAndSelect:
                    ((RepositoryItem)((ComboBoxEdit)cbo).Properties).ReadOnly = false;
                    ((EditorButton)btn).Enabled = true;
                    ((EditorButton)btn).Kind = ButtonPredefines.Plus;
                    ((RepositoryItemButtonEdit)((ComboBoxEdit)cbo).Properties).TextEditStyle = TextEditStyles.Standard;
                    break;
            }

        }

        /// <summary>
        /// 表格选择
        /// </summary>
        public static void SetDataGrid(this ComboBoxEdit cbo, string moduleId,
            ComboboxEditStyle editState = ComboboxEditStyle.SelectOnly,
            ButtonPredefines buttonKind = ButtonPredefines.Plus)
        {
            ((RepositoryItemButtonEdit)cbo.Properties).Buttons.Clear();
            // The button is configured before it is added, so SetComboBoxEditState acts on a
            // button that is not yet attached to the control.
            EditorButton button = new EditorButton();
            button.Kind = buttonKind;
            // Only a Glyph button gets the query image. With the default SelectOnly state the Kind
            // is then reset to Plus, so the image can only show under ReadOnly.
            if (buttonKind == ButtonPredefines.Glyph)
            {
                button.Image = ResImage.Query;
            }
            cbo.ShowToolTips = true;
            cbo.ToolTip = Resources.combobox_tips;
            // This runs after buttonKind is applied and can override it. For example,
            // SetDataGrid(moduleId, SelectOnly, Glyph) ends with a Plus button.
            SetComboBoxEditState(editState, cbo, button);
            ((RepositoryItemButtonEdit)cbo.Properties).Buttons.Add(button);
            // The grid picker is always single-select, with select-all off.
            new ComboBoxButtonClick(moduleId, false, HelperType.Grid, false).SetClick(cbo);
        }



        /// <summary>
        /// 树型选择
        /// </summary>
        public static void SetDataTree(this ComboBoxEdit cbo, string moduleId,
            ComboboxEditStyle editState = ComboboxEditStyle.SelectOnly,
            bool multiple = false,
            ButtonPredefines buttonKind = ButtonPredefines.Plus,
            bool allowSelectAll = false)
        {
            ((RepositoryItemButtonEdit)cbo.Properties).Buttons.Clear();
            EditorButton button = new EditorButton();
            button.Kind = buttonKind;
            if (buttonKind == ButtonPredefines.Glyph)
            {
                button.Image = ResImage.Query;
            }
            cbo.ShowToolTips = true;
            cbo.ToolTip = Resources.combobox_tips;
            SetComboBoxEditState(editState, cbo, button);
            ((RepositoryItemButtonEdit)cbo.Properties).Buttons.Add(button);
            // The tree picker is the only variant that passes allowSelectAll through.
            new ComboBoxButtonClick(moduleId, multiple, HelperType.Tree, allowSelectAll).SetClick(cbo);
        }

        /// <summary>
        /// 选择员工部门控件
        /// </summary>
        public static void SetDataCheckBoxList(this ComboBoxEdit cbo, string moduleId,
            ComboboxEditStyle editState = ComboboxEditStyle.SelectOnly,
            bool multiple = false,
            ButtonPredefines buttonKind = ButtonPredefines.Plus)
        {
            ((RepositoryItemButtonEdit)cbo.Properties).Buttons.Clear();
            EditorButton button = new EditorButton();
            button.Kind = buttonKind;
            if (buttonKind == ButtonPredefines.Glyph)
            {
                button.Image = ResImage.Query;
            }
            cbo.ShowToolTips = true;
            cbo.ToolTip = Resources.combobox_tips;
            SetComboBoxEditState(editState, cbo, button);
            ((RepositoryItemButtonEdit)cbo.Properties).Buttons.Add(button);
            // Multi-select is passed through, but select-all is always false.
            new ComboBoxButtonClick(moduleId, multiple, HelperType.CheckBoxList, false).SetClick(cbo);
        }

        /// <summary>
        ///  设置默认样式
        /// </summary>
        public static void SetEnabledStyle(this ComboBoxEdit cbo, bool isContainsAll = true)
        {
            ((RepositoryItemButtonEdit)(cbo.Properties)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Items are appended by AddRange and existing items are never cleared first. Calling
            // this method twice therefore lists each entry twice.
            List<MyListItem> infos = new List<MyListItem>
            {
                new MyListItem("1", "有效"),
                new MyListItem("0", "无效")
            };

            // Inserting at index 0 puts the empty-value entry first. With the default argument the
            // list reads: empty, "1", "0".
            if (isContainsAll) infos.Insert(0, new MyListItem("", @"全部"));

            ((RepositoryItemComboBox)(cbo.Properties)).Items.AddRange(infos);
            ((RepositoryItemButtonEdit)(cbo.Properties)).Buttons.Clear();
            // The buttons are cleared first, so the OK button replaces any picker button set up
            // earlier.
            EditorButton button = new EditorButton();
            button.Kind = ButtonPredefines.OK;
            ((RepositoryItemButtonEdit)(cbo.Properties)).Buttons.Add(button);
        }

        /// <summary>
        /// 设置多选状态
        /// </summary>
        public static void SetCheckStyle(this ComboBoxEdit cbo, bool isContainsAll = true)
        {
            ((RepositoryItemButtonEdit)(cbo.Properties)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Same pattern as SetEnabledStyle, with one extra leading value "4". With
            // isContainsAll the order becomes: empty, "4", "1", "0".
            List<MyListItem> infos = new List<MyListItem>
            {
                new MyListItem("4", "几率假"),
                new MyListItem("1", "有效"),
                new MyListItem("0", "无效")
            };
            if (isContainsAll) infos.Insert(0, new MyListItem("", @"全部"));

            ((RepositoryItemComboBox)(cbo.Properties)).Items.AddRange(infos);
            ((RepositoryItemButtonEdit)(cbo.Properties)).Buttons.Clear();
            EditorButton button = new EditorButton();
            button.Kind = ButtonPredefines.OK;
            ((RepositoryItemButtonEdit)(cbo.Properties)).Buttons.Add(button);
        }

        /// <summary>
        /// 设置级别样式
        /// </summary>
        public static void SetLevelStyle(this ComboBoxEdit cbo)
        {
            ((RepositoryItemButtonEdit)(cbo.Properties)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // This list has no optional "all" entry, and its values are single letters rather than
            // digits.
            List<MyListItem> infos = new List<MyListItem>
            {
                new MyListItem("A", "精品"),
                new MyListItem("B", "重要"),
                new MyListItem("C", "次要"),
                new MyListItem("D", "暂停"),
            };
            ((RepositoryItemComboBox)(cbo.Properties)).Items.AddRange(infos);
            ((RepositoryItemButtonEdit)(cbo.Properties)).Buttons.Clear();
            EditorButton button = new EditorButton();
            button.Kind = ButtonPredefines.OK;
            ((RepositoryItemButtonEdit)(cbo.Properties)).Buttons.Add(button);
        }

        public static void SetTimeUintStyle(this ComboBoxEdit cbo)
        {
            ((RepositoryItemButtonEdit)(cbo.Properties)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Unlike the other lists, these values are integers, not strings. Code that reads the
            // selected value must compare against 1, 2 and 3 as ints.
            List<MyListItem> infos = new List<MyListItem>
            {
                new MyListItem(1, "分钟"),
                new MyListItem(2, "小时"),
                new MyListItem(3, "天"),
            };
            ((RepositoryItemComboBox)(cbo.Properties)).Items.AddRange(infos);
            ((RepositoryItemButtonEdit)(cbo.Properties)).Buttons.Clear();
            // The OK button replaces any existing buttons, just as in the other list setups.
            EditorButton button = new EditorButton();
            button.Kind = ButtonPredefines.OK;
            ((RepositoryItemButtonEdit)(cbo.Properties)).Buttons.Add(button);
        }
    }
}
