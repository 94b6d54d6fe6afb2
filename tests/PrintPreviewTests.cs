using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// The print preview of a return order (预览 → ReportViewerFrm): 导出文档 opens its menu, and 导出为CSV writes the
    /// previewed rows to the file named in the save dialog.
    /// </summary>
    [Collection("database")]
    public class PrintPreviewTests
    {
        [Fact]
        public void Preview_exports_the_order_from_its_export_menu_to_the_file_chosen()
        {
            string sn = QuoteTests.ProductWaitingForQuote("SN-T-P1");
            var order = DbContextHelper.InsDbContext.TCustomerReturnOrderDetails.Single(d => d.SerialNumber == sn);
            string code = DbContextHelper.InsDbContext.TCustomerReturnOrder.Single(o => o.OrderId == order.OrderId).OrderCode;
            string file = Path.Combine(Path.GetTempPath(), "rr-export-" + Guid.NewGuid().ToString("N") + ".csv");
            var frm = new CustomerReturnOrderFrm(EditStatus.View, order.OrderId);
            Show(frm);
            Answering(() => ClickBar(frm, "预览"),
                On<Form>(save =>
                {
                    All(save).OfType<ComboBox>().First(c => c.Text.EndsWith(".csv")).Text = file;
                    All(save).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }),
                On<ReportViewerFrm>(viewer =>
                {
                    try
                    {
                        ClickBarMenu(viewer, "导出文档", "导出为CSV");
                    }
                    finally
                    {
                        ClickBar(viewer, "关闭窗口");
                    }
                }));
            frm.Close();

            string csv = File.ReadAllText(file);
            Assert.Contains(code, csv);
            Assert.Contains("测试手机", csv);
        }
    }
}
