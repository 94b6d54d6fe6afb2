using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// The report viewer (预览 of a list): a template added from a Grid++ .grf file (picked in the file dialog), copied,
    /// made the module's default and deleted, each seen in the viewer's list of templates.
    /// </summary>
    [Collection("database")]
    public class ReportTemplateTests
    {
        /// <summary>The file dialog's answer: the file typed into its name box and opened; message boxes OK.</summary>
        private static void OpenFile(Form dialog, string file)
        {
            var name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
            {
                dialog.DialogResult = DialogResult.OK;
                return;
            }
            name.Text = file;
            All(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        [Fact]
        public void A_grf_template_is_added_copied_made_the_default_and_deleted_in_the_viewer()
        {
            int orderId;
            StockOrderTests.StockIn(out orderId);
            var list = new CRKOrderListFrm();
            Show(list);
            string grf = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Report", "Default.grf");
            int added = 0;
            List<string> afterAdd = null, afterCopy = null, afterDelete = null, defaults = null;
            Answering(() => ClickBar(list, "预览"),
                On<Form>(f => OpenFile(f, grf)),
                On<ReportAddFrm>(a =>
                {
                    Find<TextEdit>(a, "txtTitle").Text = "模板" + ++added;
                    var file = Find<ButtonEdit>(a, "txtFile");
                    if (file.Text == "")
                        GridSettingTests.Raise(file.Controls.Cast<Control>().Single(c => c.GetType().Name == "EditorButtonControl"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    ClickButton(a, "btnImport");
                    a.Close();
                }),
                On<ReportViewerFrm>(v =>
                {
                    var gc = Find<GridControl>(v, "gc");
                    var view = (GridView)gc.MainView;
                    System.Func<List<TReport>> rows = () => (List<TReport>)gc.DataSource;
                    try
                    {
                        ClickBar(v, "增加模板");
                        afterAdd = rows().Select(r => r.Title).ToList();
                        view.FocusedRowHandle = rows().FindIndex(r => r.Title == "模板1");
                        ClickBar(v, "复制模板");
                        afterCopy = rows().Select(r => r.Title).ToList();
                        view.FocusedRowHandle = rows().FindIndex(r => r.Title == "模板2");
                        ClickBar(v, "设置默认");
                        defaults = rows().Where(r => r.Default).Select(r => r.Title).ToList();
                        view.FocusedRowHandle = rows().FindIndex(r => r.Title == "模板1");
                        ClickBar(v, "删除模板");
                        afterDelete = rows().Select(r => r.Title).ToList();
                    }
                    finally
                    {
                        v.Close();
                    }
                }));
            list.Close();

            Assert.Contains("模板1", afterAdd);
            Assert.Contains("模板2", afterCopy);
            Assert.Equal(new[] { "模板2" }, defaults);
            Assert.Equal(afterCopy.Where(t => t != "模板1"), afterDelete);
            var db = DbContextHelper.InsDbContext;
            Assert.Equal(File.ReadAllBytes(grf), db.TReport.Single(r => r.Title == "模板2").Files);
            Assert.NotEmpty(db.TReport.Where(r => r.ModuleId != "CRKOrderList" && r.Default));
        }
    }
}
