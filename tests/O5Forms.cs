using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives the stock, shipping, sale and money forms as a user does: shows them, clicks their toolbar items and
    /// buttons, and answers the modal windows an action opens (message boxes OK; other dialogs by a handler given per type).
    /// </summary>
    internal static class O5Forms
    {
        public static void Show(Form frm)
        {
            frm.Show();
            Pump();
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        public static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)All(frm).First(c => c.Name == name);
        }

        /// <summary>Clicks the toolbar item with the caption.</summary>
        public static void ClickBar(Form frm, string caption)
        {
            All(frm).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == caption).PerformClick();
            Pump();
        }

        /// <summary>Opens the drop-down of the toolbar item with the caption and clicks its item.</summary>
        public static void ClickBarMenu(Form frm, string caption, string item)
        {
            var button = (ToolStripDropDownItem)All(frm).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == caption);
            button.ShowDropDown();
            Pump();
            button.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            Pump();
        }

        private static void Mouse(Control c, string handler, Point at)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
            Pump();
        }

        /// <summary>Presses the first button of a button editor (a combo's arrow) with the mouse.</summary>
        public static void ClickEditorButton(Control editor)
        {
            Mouse(editor.Controls.Cast<Control>().First(c => c.GetType().Name == "EditorButtonControl"), "OnMouseDown", new Point(2, 2));
        }

        /// <summary>Clicks the row of the open drop-down list of a popup editor.</summary>
        public static void PickInPopup(Control editor, int row)
        {
            var popup = (ToolStripDropDown)typeof(DevExpress.XtraEditors.PopupBaseEdit).GetField("popup", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
            var list = ((ToolStripControlHost)popup.Items[0]).Control;
            var box = list as ListBox;
            if (box == null) ((ListView)list).Items[row].Selected = true;
            var bounds = box != null ? box.GetItemRectangle(row) : ((ListView)list).Items[row].Bounds;
            Mouse(list, "OnMouseUp", new Point(bounds.X + 2, bounds.Y + 2));
        }

        /// <summary>Clicks a SimpleButton (its inner button).</summary>
        public static void ClickButton(Form frm, string name)
        {
            ((Button)Find<Control>(frm, name).Controls[0]).PerformClick();
            Pump();
        }

        /// <summary>Double-clicks the grid control of that name (on its focused row), as the mouse does.</summary>
        public static void DoubleClick(Form frm, string grid)
        {
            var rows = All(frm).OfType<DataGridView>().Single(g => g.Parent.Name == grid);
            typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 40, 0) });
            Pump();
        }

        private static readonly List<KeyValuePair<Type, Action<Form>>> Handlers = new List<KeyValuePair<Type, Action<Form>>>();
        private static readonly HashSet<Form> Answered = new HashSet<Form>();

        /// <summary>
        /// Runs the action; each modal window it opens (also from a dialog being answered) is answered once, from the
        /// message loop: by the latest handler whose type matches, or with OK.
        /// </summary>
        public static void Answering(Action action, params KeyValuePair<Type, Action<Form>>[] handlers)
        {
            Handlers.AddRange(handlers);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!open.Modal || !open.Visible || Answered.Contains(open)) continue;
                    Answered.Add(open);
                    var handler = Handlers.LastOrDefault(h => h.Key.IsInstanceOfType(open));
                    Form form = open;
                    if (handler.Value != null) form.BeginInvoke((Action)(() => handler.Value(form)));
                    else form.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                foreach (var h in handlers) Handlers.Remove(h);
            }
            Pump();
        }

        public static KeyValuePair<Type, Action<Form>> On<T>(Action<T> answer) where T : Form
        {
            return new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f));
        }

        /// <summary>The pickers' answer: choose all and confirm.</summary>
        public static void ChooseAll(Form picker)
        {
            var all = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)picker.Controls.Find("gcAll", true).Single()).MainView;
            for (int i = 0; i < 100 && all.RowCount == 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
            ClickBar(picker, "全选");
            ClickBar(picker, "确定");
        }
    }
}
