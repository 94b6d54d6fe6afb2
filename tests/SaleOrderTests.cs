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
        /// <summary>Makes a sale order of two units of a new product, priced 99, with the barcode prefix and first number, and saves it.</summary>
        private static SaleOrderFrm SaveSaleOrder(string productName, string barCodeFix, string barCode)
        {
            int productId = StockOrderTests.NewProduct(productName);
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
                    Find<TextEdit>(add, "txtBarCodeFix").Text = barCodeFix;
                    Find<TextEdit>(add, "txtBarCode").Text = barCode;
                    ClickButton(add, "btnOK");
                }));
                picker.Close();
            }));
            Answering(() => ClickBar(frm, "保存"));
            return frm;
        }

        private static string[] BarCodes(SaleOrderFrm frm)
        {
            var db = DbContextHelper.InsDbContext;
            string code = Find<TextEdit>(frm, "txtOrderCode").Text;
            int orderId = db.TSaleOrder.Single(o => o.OrderCode == code).OrderId;
            return db.TSaleOrderDetails.Where(d => d.OrderId == orderId).OrderBy(d => d.DetailsIndex).Select(d => d.BarCode).ToArray();
        }

        [Fact]
        public void Sale_order_with_numbered_products_is_saved_audited_and_previewed()
        {
            var frm = SaveSaleOrder("销售测试主板", "XS", "0009");

            var db = DbContextHelper.InsDbContext;
            string code = Find<TextEdit>(frm, "txtOrderCode").Text;
            var order = db.TSaleOrder.Single(o => o.OrderCode == code);
            Assert.True(order.CheckState);
            Assert.Equal(1, order.CustomerId);
            Assert.Equal(198m, order.TotalMoney);
            Assert.Equal(new[] { "XS0009", "XS0010" }, BarCodes(frm));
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

        [Fact]
        public void Sale_order_numbers_thirteen_digit_barcodes_and_keeps_a_lettered_one()
        {
            var ean = SaveSaleOrder("销售条码主板", "", "6901234567890");
            var lettered = SaveSaleOrder("销售字母条码主板", "", "AB12");

            Assert.Equal(new[] { "6901234567890", "6901234567891" }, BarCodes(ean));
            Assert.Equal("AB12", BarCodes(lettered)[0]);
            ean.Close();
            lettered.Close();
        }
    }
}
