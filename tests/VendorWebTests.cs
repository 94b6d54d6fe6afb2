using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Stubs.VendorWeb;
using Xunit;
using ZalbeRio.Api.Data;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// The vendor's web portal stand-in (stubs/VendorWeb) started in-process on the address app.config gives the program,
    /// with input files written here: two web repair orders, news and help topics, the tracks of an express number.
    /// </summary>
    public class VendorWebFixture : IDisposable
    {
        public readonly VendorWebServer Server;

        public VendorWebFixture()
        {
            string folder = Path.Combine(Path.GetTempPath(), "vendorweb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "repair-orders.json"), JsonHelper.Serialize(new[] { "网站报修甲", "网站报修乙" }.Select(name =>
                new DBBXCustomerRepairOrder { OrderGuid = Guid.NewGuid(), OrderDt = DateTime.Now, CustomerName = name, ProductName = "空调", ProductProblems = "不制冷",
                    Quantity = 1, CreatedDt = DateTime.Now, UpdatedDt = DateTime.Now, Images = new BXImage[0] })));
            File.WriteAllLines(Path.Combine(folder, "topics.txt"), Enumerable.Range(1, 7).Select(i => $"News\t5\t{i}\t0\t2024-06-0{i}\t消息{i}")
                .Concat(new[] { "News\t6\t8\t0\t2024-06-09\t报价单消息", "Help\t6\t9\t0\t2024-05-01\t报价帮助", "Help\t7\t10\t0\t2024-05-02\t寄回帮助" }));
            File.WriteAllLines(Path.Combine(folder, "tracks.txt"), new[]
            {
                "shunfeng\tSF2000000001\t2024-06-01 09:30:00\t1\t已揽收", "shunfeng\tSF2000000001\t2024-06-02 15:40:00\t3\t已签收"
            });
            Server = new VendorWebServer(ProductItem.WebSiteAPI, folder);
            Server.Start();
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// The jobs that talk to the vendor's web portal and to the express query, from their forms, against the stand-in.
    /// </summary>
    [Collection("database")]
    public class VendorWebTests : IClassFixture<VendorWebFixture>
    {
        private readonly VendorServices portal;

        public VendorWebTests(VendorWebFixture fixture)
        {
            portal = fixture.Server.Services;
        }

        /// <summary>Pumps the message loop until the condition holds (background workers and threads report back)</summary>
        private static void Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static string[] Column(GridView view, string field)
        {
            return Enumerable.Range(0, view.RowCount).Select(i => Convert.ToString(view.GetRowCellValue(i, field))).ToArray();
        }

        [Fact]
        public void Sync_web_orders_lists_the_portals_new_repair_orders_and_marks_them_synced_there()
        {
            var list = new NotBaoXiuOrderListFrm();
            Show(list);
            Answering(() => ClickButton(list, "btnSynWeb"));
            string[] names = Column((GridView)Find<GridControl>(list, "gcMain").MainView, "CustomerName");
            bool synced = Find<Control>(list, "lblLastSynDt").Visible;
            list.Close();

            Assert.True(synced);

            Assert.Contains("网站报修甲", names);
            Assert.Contains("网站报修乙", names);
            Assert.All(portal.RepairOrders, o => Assert.True((bool)o["IsSyn"]));
        }

        [Fact]
        public void Saved_new_customer_reaches_the_portal_and_is_marked_synced()
        {
            var add = new CustomerEditFrm();
            Show(add);
            Find<Control>(add, "txtName").Text = "网站同步客户";
            Answering(() => ClickButton(add, "btnUpdate"));

            var saved = DbContextHelper.InsDbContext.TCustomer.Single(c => c.CustomerName == "网站同步客户");
            Assert.True(saved.IsSyn);
            Assert.Equal("网站同步客户", (string)portal.Customers[saved.CustomerGuid.ToString()]["UserName"]);
            Until(() => portal.Actions.Any(a => (string)a["FormName"] == "CustomerEditFrm"));
            Assert.Contains(portal.Actions, a => (string)a["FormName"] == "CustomerEditFrm");
        }

        [Fact]
        public void Manual_sync_sends_the_next_product_state_and_marks_it_uploaded()
        {
            var db = DbContextHelper.InsDbContext;
            ProductStateManager.Update(db, "SN-WEB-SYN", 0, RepairStateManager.Get(db, (int)RepairState.CustomerReturn), (int)RepairState.RepairQuote);
            string next = SynManager.GetNotSynProductList(1).Single().PStateId.ToString();

            var frm = new SystemSettingFrm();
            Show(frm);
            Find<DevExpress.XtraTab.XtraTabControl>(frm, "tabControl1").SelectedTabPage = Find<DevExpress.XtraTab.XtraTabPage>(frm, "tpSyn");
            Find<ComboBoxEdit>(frm, "cboSynEnabled").SelectedIndex = 0;
            ClickButton(frm, "btnTrySyn");
            Until(() => Find<Control>(frm, "btnTrySyn").Text == "手动同步" && DbContextHelper.InsDbContext.TProductRepairStateMapping.Single(s => s.StateGuid == next).IsUpload);
            frm.Close();

            Assert.True(portal.ProductStates.ContainsKey(next));
            Assert.True(DbContextHelper.InsDbContext.TProductRepairStateMapping.Single(s => s.StateGuid == next).IsUpload);
        }

        [Fact]
        public void Start_page_lists_the_portals_newest_help_topics_and_news_of_its_type()
        {
            var start = new StartFrm();
            Show(start);
            Func<string, string[]> links = box => All(Find<Control>(start, box)).OfType<LinkLabel>().Select(l => l.Text).Where(t => t.Contains(".")).ToArray();
            Until(() => links("gbNews").Any() && links("gbHelp").Any());
            string[] news = links("gbNews"), help = links("gbHelp");
            start.Close();

            Assert.Equal(new[] { "1.消息7", "2.消息6", "3.消息5", "4.消息4", "5.消息3", "6.消息2" }, news);
            Assert.Equal(new[] { "1.寄回帮助", "2.报价帮助" }, help);
        }

        [Fact]
        public void Express_query_shows_a_numbers_tracks_and_the_shipping_list_stores_its_rows_state()
        {
            var kd = new KDFrm();
            Show(kd);
            Find<TextEdit>(kd, "txtKDCode").Text = "SF2000000001";
            ClickButton(kd, "btnQuery");
            Assert.Equal(new[] { "已揽收", "已签收" }, Column((GridView)Find<GridControl>(kd, "gcShipDetail").MainView, "context"));
            kd.Close();

            var db = DbContextHelper.InsDbContext;
            var order = new TShippingOrder { OrderCode = "FY-KD-1", OrderDt = DateTime.Now, CompanyId = 1, ShipOrderCode = "SF2000000001", ShopId = 1,
                CreatedDt = DateTime.Now, UpdatedDt = DateTime.Now, ShippingUpdateDt = DateTime.Now };
            db.TShippingOrder.Add(order);
            db.SaveChanges();
            var list = new ShippingOrderListFrm();
            Show(list);
            var rows = (GridView)Find<GridControl>(list, "gcMain").MainView;
            rows.FocusedRowHandle = Array.IndexOf(Column(rows, "ShippingOrderNo"), "SF2000000001");
            Pump();
            list.Close();

            Assert.Equal(3, DbContextHelper.InsDbContext.TShippingOrder.Single(o => o.OrderId == order.OrderId).State);
            Assert.Equal(new[] { "已揽收", "已签收" }, DbContextHelper.InsDbContext.TShippingOrderStatus.Where(s => s.OrderId == order.OrderId).OrderBy(s => s.time).Select(s => s.context));
        }
    }
}
