/*
 * Extension methods for DevExpress WinForms editors that set a label's text and colour together,
 * switch read-only on the editors inside a group or panel, read an image combo box's selected
 * value as a number or enum, load a picture with a fallback image, and check a rich-edit control
 * for blank input. The methods share no state. GetSortType and GetViewType build on GetValueInt,
 * and the red and default label setters both go through SetText.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZalbeRio.Common;

namespace ZalbeRio.DevControlEx
{
    public static class LabelControlHelper
    {
        public static void SetText(this LabelControl lbl, string text, System.Drawing.Color foreColor)
        {
            lbl.Text = text;
            lbl.ForeColor = foreColor;
        }

        public static void SetRedText(this LabelControl lbl, string text)
        {
            lbl.SetText(text, System.Drawing.Color.Red);
        }

        public static void SetDefaultText(this LabelControl lbl, string text)
        {
            lbl.SetText(text, System.Drawing.Color.Black);
        }
    }

    public static class GroupControlHelper
    {
        /// <summary>
        /// Only the container's direct children are visited, so editors nested inside inner panels
        /// keep their current read-only state. Each control gets at most one assignment, from the
        /// first type test it passes. Controls of other types are skipped.
        /// </summary>
        public static void SetReadonly(this GroupControl value, bool readOnly = true)
        {
            foreach (Control ctl in value.Controls)
            {
                if (ctl is DevExpress.XtraEditors.TextEdit)
                {
                    ((DevExpress.XtraEditors.TextEdit)ctl).Properties.ReadOnly = readOnly;
                }
                else if (ctl is DevExpress.XtraEditors.DateEdit)
                {
                    ((DevExpress.XtraEditors.DateEdit)ctl).Properties.ReadOnly = readOnly;
                }
                else if (ctl is DevExpress.XtraEditors.ComboBoxEdit)
                {
                    ((DevExpress.XtraEditors.ComboBoxEdit)ctl).Properties.ReadOnly = readOnly;
                }
                else if (ctl is DevExpress.XtraEditors.ButtonEdit)
                {
                    ((DevExpress.XtraEditors.ButtonEdit)ctl).Properties.ReadOnly = readOnly;
                }
                else if (ctl is DevExpress.XtraEditors.SpinEdit)
                {
                    ((DevExpress.XtraEditors.SpinEdit)ctl).Properties.ReadOnly = readOnly;
                }
            }
        }
    }

    public static class ImageComboBoxEditHelper
    {
        /// <summary>
        /// The result is never null. With no selected item it is defaultValue, which is -1 when
        /// left out. Otherwise the item's Value goes to Utils.ToInt with the same default.
        /// </summary>
        public static int? GetValueInt(this ImageComboBoxEdit cbo, int defaultValue = -1)
        {
            DevExpress.XtraEditors.Controls.ImageComboBoxItem item = cbo.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem;
            if (item == null)
            {
                return defaultValue;
            }
            else
            {
                return Utils.ToInt(item.Value, defaultValue);
            }
        }

        public static SortType GetSortType(this ImageComboBoxEdit cbo)
        {
            // The number is turned into a string and parsed as an enum. For example, 2 becomes
            // "2", which yields the SortType with underlying value 2. Enum.Parse also accepts
            // numeric strings that match no named member, so -1 from an empty selection gives
            // (SortType)-1 instead of an exception.
            int? index = cbo.GetValueInt();
            return (SortType)Enum.Parse(typeof(SortType), index.ToString());
        }

        public static DevExpress.XtraCharts.ViewType GetViewType(this ImageComboBoxEdit cbo)
        {
            // Same numeric-string route as GetSortType, here into the chart ViewType enum.
            int? index = cbo.GetValueInt();
            return (DevExpress.XtraCharts.ViewType)Enum.Parse(typeof(DevExpress.XtraCharts.ViewType), index.ToString());
        }
    }

    public static class PanelControlHelper
    {
        public static void SetReadonly(this PanelControl value, bool readOnly = true)
        {
            foreach (Control ctl in value.Controls)
            {
                if (ctl is DevExpress.XtraEditors.TextEdit)
                {
                    ((DevExpress.XtraEditors.TextEdit)ctl).Properties.ReadOnly = readOnly;
                }
                else if (ctl is DevExpress.XtraEditors.DateEdit)
                {
                    ((DevExpress.XtraEditors.DateEdit)ctl).Properties.ReadOnly = readOnly;
                }
                else if (ctl is DevExpress.XtraEditors.ComboBoxEdit)
                {
                    ((DevExpress.XtraEditors.ComboBoxEdit)ctl).Properties.ReadOnly = readOnly;
                }
                else if (ctl is DevExpress.XtraEditors.ButtonEdit)
                {
                    ((DevExpress.XtraEditors.ButtonEdit)ctl).Properties.ReadOnly = readOnly;
                }
                else if (ctl is DevExpress.XtraEditors.SpinEdit)
                {
                    ((DevExpress.XtraEditors.SpinEdit)ctl).Properties.ReadOnly = readOnly;
                }
            }
        }
    }

    public static class PictureEditHelper
    {
        /// <summary>
        /// The file is read only when the name passes HasValue and the file exists on disk.
        /// Otherwise, or if loading throws (for example, when the file is not a valid image), the
        /// editor shows defaultImage.
        /// </summary>
        public static void SetPicture(this PictureEdit picBox, string fileName, System.Drawing.Image defaultImage)
        {
            try
            {
                if (fileName.HasValue() && System.IO.File.Exists(fileName))
                {
                    picBox.Image = System.Drawing.Image.FromFile(fileName);
                }
                else
                {
                    picBox.Image = defaultImage;
                }
            }
            catch
            {
                picBox.Image = defaultImage;
            }
        }
    }

    public static class RichEditControlHelper
    {
        /// <summary>
        /// Returns true for null, empty or whitespace-only text. In that case the editor always
        /// receives focus, and a message built from the label's text is shown only when a label
        /// with non-blank text is passed. Returns false with no side effects when text is present.
        /// </summary>
        public static bool IsNullOrEmpty(this DevExpress.XtraRichEdit.RichEditControl txt, LabelControl lbl = null)
        {
            if (string.IsNullOrWhiteSpace(txt.Text))
            {
                if (lbl != null && string.IsNullOrWhiteSpace(lbl.Text) == false)
                {
                    XtraMessageBox.Show(lbl.Text + "数据不可为空", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                txt.Focus();
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
