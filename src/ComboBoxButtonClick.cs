/*
 * Wires a DevExpress ComboBoxEdit to a modal picker form (grid, tree, check box list or date) that
 * opens on a button click or on F1, then writes the picked code into the editor's Tag and the
 * picked name into its Text. SetClick attaches one pair of handlers chosen by the helper type.
 * Each click path checks the editor, opens its form with the module id, and waits for the form to
 * close. While open, the form reports picks through GetData into the shared SelectItem, and
 * LoadData then copies that into the editor.
 */
using ZalbeRio.Common;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaldeRel;

namespace RaldeRel
{
    /// <summary>
    /// 下拉框帮助窗体类 
    /// </summary>
    public class ComboBoxButtonClick
    {
        /// <summary>
        /// Passed to the grid, tree and check box forms, but not to the date form.
        /// </summary>
        private string CurrentModuleId;
        private HelperType _helperType;
        /// <summary>
        /// Sent only to the tree form, but LoadData uses it for every helper type to choose between
        /// joined lists and a single code and name.
        /// </summary>
        private bool IsMultiple;
        private bool AllowSelectAll;
        /// <summary>
        /// One shared result, kept between dialogs and across every editor wired to this instance,
        /// so a later dialog can see values left by an earlier one.
        /// </summary>
        private SelectEventArgs SelectItem;

        public ComboBoxButtonClick(string moduleId, bool multiple, HelperType helperType = HelperType.Grid, bool allowSelectAll = false)
        {
            CurrentModuleId = "";

            CurrentModuleId = moduleId;
            _helperType = helperType;

            IsMultiple = multiple;
            AllowSelectAll = allowSelectAll;
            // Starts non-null, so GetData and LoadData can read it before any form has raised an
            // event.
            SelectItem = new SelectEventArgs();
        }
        /// <summary>
        /// 设置下拉框选择事件
        /// </summary>
        /// <param name="btn"></param>
        public void SetClick(ComboBoxEdit btn)
        {
            // Each call adds another pair of handlers, so a second call on the same editor would
            // run the helper twice per press; call it once per editor.
            switch (_helperType)
            {
                case HelperType.Grid:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataGridClick);
                    btn.KeyDown += new KeyEventHandler(OnDataGridKeyDown);
                    break;
                case HelperType.Tree:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataTreeClick);
                    btn.KeyDown += new KeyEventHandler(OnDataTreeKeyDown);
                    break;
                case HelperType.CheckBoxList:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataCheckBoxListClick);
                    btn.KeyDown += new KeyEventHandler(OnDataCheckBoxListKeyDown);
                    break;
                case HelperType.Date:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataDateClick);
                    btn.KeyDown += new KeyEventHandler(OnDataDateKeyDown);
                    break;
                // Any helper type not listed falls back to the grid picker.
                default:
                    btn.ButtonClick += new ButtonPressedEventHandler(OnDataGridClick);
                    btn.KeyDown += new KeyEventHandler(OnDataGridKeyDown);
                    break;
            }

        }

        #region 帮助事件

        /// <summary>
        /// 按下键盘
        /// </summary>
        /// <param name="e"></param>
        private void OnDataGridKeyDown(object sender, KeyEventArgs e)
        {
            var cbo = (ComboBoxEdit)sender;

            // Only the grid key path checks Enabled and ReadOnly before calling; the other key
            // handlers rely on the same checks inside their click methods.
            if (e.KeyCode == Keys.F1 && cbo.Enabled && !cbo.ReadOnly)
            {
                OnDataGridClick(sender);
            }
        }
        private void OnDataTreeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                OnDataTreeClick(sender);
            }
        }
        private void OnDataCheckBoxListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                OnDataCheckBoxListClick(sender);
            }
        }
        private void OnDataDateKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                OnDataDateClick(sender);
            }
        }

        /// <summary>
        /// Fires for any button of the editor; the pressed button in e is ignored.
        /// </summary>
        private void OnDataGridClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OnDataGridClick(sender);
        }
        private void OnDataTreeClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OnDataTreeClick(sender);
        }
        private void OnDataCheckBoxListClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OnDataCheckBoxListClick(sender);
        }
        private void OnDataDateClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OnDataDateClick(sender);
        }
        #endregion

        #region 下拉框帮助信息
        /// <summary>
        /// 表格
        /// </summary>
        /// <param name="sender"></param>
        private void OnDataGridClick(object sender)
        {

            string id = string.Empty;
            ComboBoxEdit cbo = (ComboBoxEdit)sender;
            if (cbo != null)
            {
                // The current text goes to the form along with the module id.
                id = (string)cbo.Text;
            }

            // 判断下拉框是否可用
            if (!cbo.Enabled)
            {
                return;
            }

            // 判断下拉框是否只读
            if (cbo.ReadOnly)
            {
                return;
            }


            // ShowDialog blocks until the form closes, so every OnSelectChanged call has reached
            // GetData before LoadData runs.
            DataHelperFrm frmHelper = new DataHelperFrm(CurrentModuleId, id);
            frmHelper.OnSelectChanged += new DataSelectEventHandler(GetData);
            frmHelper.ShowDialog();

            LoadData(cbo);
        }
        /// <summary>
        /// 下拉树
        /// </summary>
        /// <param name="sender"></param>
        private void OnDataTreeClick(object sender)
        {
            string id = string.Empty;
            ComboBoxEdit cbo = (ComboBoxEdit)sender;
            if (cbo != null)
            {
                id = (string)cbo.Text;
            }

            // 判断下拉框是否可用
            if (!cbo.Enabled)
            {
                return;
            }

            // 判断下拉框是否只读
            if (cbo.ReadOnly)
            {
                return;
            }

            // The only form that gets the multiple and select-all flags.
            DataTreeHelperFrm frmHelper = new DataTreeHelperFrm(CurrentModuleId, id, this.IsMultiple, this.AllowSelectAll);
            frmHelper.OnSelectChanged += new DataSelectEventHandler(GetData);
            frmHelper.ShowDialog();
            LoadData(cbo);
        }
        /// <summary>
        /// Chexk下拉框
        /// </summary>
        /// <param name="sender"></param>
        private void OnDataCheckBoxListClick(object sender)
        {
            string id = string.Empty;
            ComboBoxEdit cbo = (ComboBoxEdit)sender;
            if (cbo != null)
            {
                id = (string)cbo.Text;
            }

            // 判断下拉框是否可用
            if (!cbo.Enabled)
            {
                return;
            }

            // 判断下拉框是否只读
            if (cbo.ReadOnly)
            {
                return;
            }

            DataCheckBoxHelperFrm frmHelper = new DataCheckBoxHelperFrm(CurrentModuleId, id);
            frmHelper.OnSelectChanged += new DataSelectEventHandler(GetData);
            frmHelper.ShowDialog();
            LoadData(cbo);
        }
        /// <summary>
        /// 时间下拉框
        /// </summary>
        /// <param name="sender"></param>
        private void OnDataDateClick(object sender)
        {
            ComboBoxEdit cbo = (ComboBoxEdit)sender;

            // 判断下拉框是否可用
            if (!cbo.Enabled)
            {
                return;
            }

            // 判断下拉框是否只读
            if (cbo.ReadOnly)
            {
                return;
            }
            // Unlike the other pickers, the date form gets neither the module id nor the current
            // text.
            DateHelperFrm frmHelper = new DateHelperFrm();
            frmHelper.OnSelectChanged += new DataSelectEventHandler(GetData);
            frmHelper.ShowDialog();
            LoadData(cbo);
        }
        /// <summary>
        /// 接收传递过来的值
        /// </summary>
        /// <param name="e"></param>
        private void GetData(SelectEventArgs e)
        {
            // A changed pick replaces the stored args entirely.
            if (e.Changed)
            {
                SelectItem = e;
                return;
            }
            // An unchanged pick only nulls Item on the args already stored, keeping their Changed
            // flag. For example, after a changed pick, an unchanged event leaves Changed true with
            // a null Item, so LoadData clears the editor.
            SelectItem.Item = null;
        }
        /// <summary>
        /// 加载数据 
        /// </summary>
        /// <param name="cbo"></param>
        private void LoadData(ComboBoxEdit cbo)
        {
            // Without a changed pick, the editor keeps its Tag and Text untouched.
            if (!SelectItem.Changed) return;

            // A null item and an item marked Clear both reset Tag to null and Text to empty.
            if (SelectItem.Item == null)
            {
                cbo.Tag = null;
                cbo.Text = "";
                return;
            }

            if (SelectItem.Item.Clear)
            {
                cbo.Tag = null;
                cbo.Text = string.Empty;
                return;
            }

            // With IsMultiple, Tag holds all values and Text holds all names, each joined using
            // "," as the separator. Without it, Tag gets the single Code and Text the single Name.
            if (IsMultiple)
            {
                cbo.Tag = Utils.ConvertListToString(SelectItem.Item.Values, ",");

                cbo.Text = Utils.ConvertListToString(SelectItem.Item.Names, ",");
            }
            else
            {
                cbo.Tag = SelectItem.Item.Code;
                cbo.Text = SelectItem.Item.Name;
            }


        }
        #endregion
    }
}
