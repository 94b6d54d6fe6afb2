using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// Stock: a stock-in order (入库单) takes products from the product picker, gets new product numbers, is saved and
    /// audited (保存 saves and audits); its products are then in stock and a stock-out order (出库单) takes them out.
    /// </summary>
    [Collection("database")]
    public class StockOrderTests
    {
        internal static int NewProduct(string name)
        {
            var product = new TProduct { ProductCode = "P" + Guid.NewGuid().ToString("N").Substring(0, 8), ProductName = name, BuyPrice = 12.5m, CategoryId = 6, Enabled = true };
            Assert.Equal(1, ProductManager.Save(product).Code);
            return product.ProductId;
        }

        [Fact]
        public void Stock_in_order_is_saved_and_audited_and_a_stock_out_order_takes_its_product_out()
        {
            NewProduct("入库测试主板");
            var rk = new RKOrderFrm(0);
            Show(rk);
            Find<ComboBoxEdit>(rk, "cboCRKType").SelectedIndex = 0;
            Answering(() => ClickButton(rk, "btnNewProduct"), On<ProductSelectHelperFrm>(p =>
            {
                var all = (GridView)((GridControl)p.Controls.Find("gcAll", true).Single()).MainView;
                all.FocusedRowHandle = all.RowCount - 1;
                for (int i = 0; i < 10; i++) System.Windows.Forms.Application.DoEvents();
                ClickBar(p, "选择");
                ClickBar(p, "确定");
            }));
            Answering(() => ClickBar(rk, "保存"));
            string orderCode = Find<TextEdit>(rk, "txtOrderCode").Text;
            var db = DbContextHelper.InsDbContext;
            var rkOrder = db.TCRKOrder.Single(o => o.OrderCode == orderCode);
            Assert.True(rkOrder.CheckState);
            string sn = db.TCRKOrderDetails.Single(d => d.OrderId == rkOrder.OrderId).SerialNumber;
            Assert.Equal(1, db.TStockDetails.Single(s => s.SerialNumber == sn).StockQuantity);
            rk.Close();

            var ck = new CKOrderFrm(0);
            Show(ck);
            Find<ComboBoxEdit>(ck, "cboCRKType").SelectedIndex = 0;
            Answering(() => ClickButton(ck, "btnNewProduct"), On<OrderSelectHelperFrm>(ChooseAll));
            Answering(() => ClickBar(ck, "保存"));
            string ckCode = Find<TextEdit>(ck, "txtOrderCode").Text;
            var ckOrder = db.TCRKOrder.Single(o => o.OrderCode == ckCode);
            Assert.Equal(CRK.Out.GetValue(), ckOrder.CRK);
            Assert.True(ckOrder.CheckState);
            Assert.Contains(sn, db.TCRKOrderDetails.Where(d => d.OrderId == ckOrder.OrderId).Select(d => d.SerialNumber).ToList());
            Assert.Equal(0, DbContextHelper.InsDbContext.TStockDetails.Single(s => s.SerialNumber == sn).StockQuantity);
            ck.Close();
        }

        /// <summary>A stock-in order of one new product, not audited; returns the product's serial number.</summary>
        internal static string StockIn(out int orderId)
        {
            int productId = NewProduct("审核测试主板");
            string sn = Guid.NewGuid().ToString();
            var order = new TCRKOrder { OrderCode = StockOrderManager.GetNewOrderCode(ModuleID.RKOrder), WarehouseId = 1, WarehouseName = "默认仓库", CRKType = 112, OrderDt = DateTime.Now };
            var detail = new VCRKOrderDetails { SerialNumber = sn, ProductGuid = StockManager.CreateNewProductGuid(1001), ProductId = productId, ProductName = "审核测试主板", Quantity = 1, GoodType = 1 };
            Assert.Equal(1, StockOrderManager.AddInStock(order, new List<VCRKOrderDetails> { detail }).Code);
            orderId = order.OrderId;
            return sn;
        }

        [Fact]
        public void A_product_can_go_out_only_once_its_stock_in_order_is_audited()
        {
            int orderId;
            string sn = StockIn(out orderId);
            var order = new { OrderId = orderId };

            Assert.NotEqual(1, StockOrderManager.IsCanOutStock(new List<string> { sn }).Code);
            Assert.Equal(1, StockOrderManager.CheckYes(CRK.In, order.OrderId).Code);
            Assert.Equal(1, StockOrderManager.IsCanOutStock(new List<string> { sn }).Code);
        }

        [Fact]
        public void Audited_stock_in_is_unaudited_from_the_list_and_refused_once_a_product_has_gone_out()
        {
            int kept, used;
            string keptSn = StockIn(out kept);
            string usedSn = StockIn(out used);
            Assert.Equal(1, StockOrderManager.CheckYes(CRK.In, kept).Code);
            Assert.Equal(1, StockOrderManager.CheckYes(CRK.In, used).Code);
            var outOrder = new TCRKOrder { OrderCode = StockOrderManager.GetNewOrderCode(ModuleID.CKOrder), WarehouseId = 1, WarehouseName = "默认仓库", CRKType = 112, OrderDt = DateTime.Now };
            Assert.Equal(1, StockOrderManager.AddOutStock(outOrder, new List<VCRKOrderDetails> { new VCRKOrderDetails { SerialNumber = usedSn } }).Code);
            Assert.Equal(1, StockOrderManager.CheckYes(CRK.Out, outOrder.OrderId).Code);

            var list = new CRKOrderListFrm();
            Show(list);
            var rows = (GridView)((GridControl)list.Controls.Find("gcMain", true).Single()).MainView;
            var db = DbContextHelper.InsDbContext;
            foreach (int orderId in new[] { kept, used })
            {
                rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).First(i => Convert.ToInt32(rows.GetRowCellValue(i, "OrderId")) == orderId);
                Answering(() => ClickBar(list, "弃审"));
            }
            list.Close();
            var orders = db.TCRKOrder.Where(o => o.OrderId == kept || o.OrderId == used).ToList();
            orders.ForEach(o => db.Entry(o).Reload());
            Assert.False(orders.Single(o => o.OrderId == kept).CheckState);
            Assert.Equal(0, db.TStockDetails.AsNoTracking().Single(s => s.SerialNumber == keptSn).StockQuantity);
            Assert.True(orders.Single(o => o.OrderId == used).CheckState);
        }

        [Fact]
        public void New_product_numbers_come_from_the_number_pool_and_differ()
        {
            string first = StockManager.CreateNewProductGuid(1001);
            string second = StockManager.CreateNewProductGuid(1001);
            Assert.StartsWith("1001", first);
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void Stock_order_list_print_preview_shows_the_listed_orders()
        {
            int orderId;
            StockIn(out orderId);
            var list = new CRKOrderListFrm();
            Show(list);
            int rows = ((GridView)((GridControl)list.Controls.Find("gcMain", true).Single()).MainView).RowCount;
            int shown = -1;
            Answering(() => ClickBar(list, "预览"), On<ReportViewerFrm>(v =>
            {
                shown = All(v).OfType<AxgrproLib.AxGRPrintViewer>().Single().Controls.OfType<System.Windows.Forms.DataGridView>().Single().RowCount;
                v.Close();
            }));
            Assert.True(rows > 0);
            Assert.Equal(rows, shown);
            list.Close();
        }
    }
}
