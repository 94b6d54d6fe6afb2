using System.Linq;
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
    /// Sales: a sale order (销售单) for a customer takes a product from the product picker (double click → quantity,
    /// price, barcode prefix and first number), one row a unit with numbered barcodes; 保存 saves and audits it; 预览
    /// shows its rows.
    /// </summary>
    [Collection("database")]
    public class SaleOrderTests
    {
        [Fact]
        public void Sale_order_with_numbered_products_is_saved_audited_and_previewed()
        {
            int productId = StockOrderTests.NewProduct("销售测试主板");
            var frm = new SaleOrderFrm();
            Show(frm);
            var customer = Find<ComboBoxEdit>(frm, "cboCustomer");
            customer.Tag = 1;
            customer.Text = "销售测试客户";
            Answering(() => ClickButton(frm, "btnNewProduct"), On<SaleOrderSelectSingleHelperFrm>(picker =>
            {
                var products = (GridView)((GridControl)picker.Controls.Find("gc", true).Single()).MainView;
                products.FocusedRowHandle = Enumerable.Range(0, products.RowCount).Single(i => (int)products.GetRowCellValue(i, "ProductId") == productId);
                Answering(() => DoubleClick(picker, "gc"), On<AddSaleOrderProductFrm>(add =>
                {
                    Find<TextEdit>(add, "txtQuantity").Text = "2";
                    Find<TextEdit>(add, "txtPrice").Text = "99";
                    Find<TextEdit>(add, "txtBarCodeFix").Text = "XS";
                    Find<TextEdit>(add, "txtBarCode").Text = "0009";
                    ClickButton(add, "btnOK");
                }));
                picker.Close();
            }));
            Answering(() => ClickBar(frm, "保存"));

            var db = DbContextHelper.InsDbContext;
            string code = Find<TextEdit>(frm, "txtOrderCode").Text;
            var order = db.TSaleOrder.Single(o => o.OrderCode == code);
            Assert.True(order.CheckState);
            Assert.Equal(1, order.CustomerId);
            Assert.Equal(198m, order.TotalMoney);
            Assert.Equal(new[] { "XS0009", "XS0010" }, db.TSaleOrderDetails.Where(d => d.OrderId == order.OrderId).OrderBy(d => d.DetailsIndex).Select(d => d.BarCode).ToArray());
            int shown = -1;
            string header = null;
            Answering(() => ClickBar(frm, "预览"), On<ReportViewerFrm>(v =>
            {
                var viewer = All(v).OfType<AxgrproLib.AxGRPrintViewer>().Single();
                shown = viewer.Controls.OfType<System.Windows.Forms.DataGridView>().Single().RowCount;
                header = string.Join("\n", viewer.Controls.OfType<System.Windows.Forms.Label>().Select(l => l.Text));
                v.Close();
            }));
            Assert.Equal(2, shown);
            Assert.Contains("开发机构", header);
            frm.Close();
        }
    }
}
