using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.Api.Data;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// Web fault reports (网站报修) as the lists handle them: reports come in as the sync puts them in
    /// (BXManager.AddFullProduct); 待受理报修 decides them by its toolbar (受理 / 派修 receive the product into a return
    /// order under the report's guid, 取消 only records the decision) or deletes them; 报修单列表 lists the received ones
    /// and audits, un-audits and deletes their return orders.
    /// </summary>
    [Collection("database")]
    public class WebReportTests
    {
        private static Guid Report(string customer, params BXImage[] images)
        {
            var report = new DBBXCustomerRepairOrder
            {
                OrderGuid = Guid.NewGuid(), OrderDt = DateTime.Now, CustomerName = customer, CustomerUser = "李四", CustomerMobile = "13900000000",
                ProductName = customer + "的空调", ProductProblems = "不制冷", Quantity = 1, CreatedDt = DateTime.Now, UpdatedDt = DateTime.Now,
                CreatedUser = "web", UpdatedUser = "web", Images = images
            };
            Assert.Equal(1, BXManager.AddFullProduct(report).Code);
            return report.OrderGuid;
        }

        /// <summary>Types the customer into the list's search box and clicks 查询; returns the rows found.</summary>
        private static int Query(BaseListFrm list, string customer)
        {
            Find<TextEdit>(list, "txtSearch").Text = customer;
            ClickButton(list, "btnQuery");
            return ((GridView)Find<DevExpress.XtraGrid.GridControl>(list, "gcMain").MainView).RowCount;
        }

        private static void Decide(NotBaoXiuOrderListFrm list, string customer, string verb)
        {
            Assert.Equal(1, Query(list, customer));
            Answering(() => ClickBar(list, verb));
            Assert.Equal(0, Query(list, customer));
        }

        [Fact]
        public void Reports_taken_on_and_sent_leave_the_waiting_list_as_return_orders_of_their_product_a_cancelled_one_only_leaves()
        {
            Guid taken = Report("报修受理客户"), sent = Report("报修派修客户"), cancelled = Report("报修取消客户");
            var waiting = new NotBaoXiuOrderListFrm();
            Show(waiting);
            Decide(waiting, "报修受理客户", "受理");
            Decide(waiting, "报修派修客户", "派修");
            Decide(waiting, "报修取消客户", "取消");
            waiting.Close();

            var db = DbContextHelper.InsDbContext;
            Assert.Equal(new[] { 1, 2, -1 }, new[] { taken, sent, cancelled }.Select(g => db.TCustomerRepairOrder.Single(r => r.OrderGuid == g).OrderReapirType));
            var states = new[] { taken, sent }.Select(g => g.ToString()).Select(sn => db.TProductState.Single(p => p.SerialNumber == sn).NextStateId).ToList();
            Assert.Equal(new int?[] { RepairState.RepairQuote.GetValue(), RepairState.SendSupplier.GetValue() }, states);

            var received = new BaoXiuOrderListFrm();
            Show(received);
            Assert.Equal(1, Query(received, "报修受理客户"));
            Assert.Equal(1, Query(received, "报修派修客户"));
            Assert.Equal(0, Query(received, "报修取消客户"));
            received.Close();
        }

        [Fact]
        public void Received_report_is_audited_un_audited_opened_and_deleted_from_the_report_list()
        {
            Guid guid = Report("报修审核客户");
            var waiting = new NotBaoXiuOrderListFrm();
            Show(waiting);
            Decide(waiting, "报修审核客户", "受理");
            waiting.Close();
            var db = DbContextHelper.InsDbContext;
            string sn = guid.ToString();
            int orderId = db.TCustomerReturnOrderDetails.Single(d => d.SerialNumber == sn).OrderId;

            var list = new BaoXiuOrderListFrm();
            Show(list);
            Assert.Equal(1, Query(list, "报修审核客户"));
            Answering(() => ClickBar(list, "审核"));
            Assert.True(DbContextHelper.InsDbContext.TCustomerReturnOrder.Single(o => o.OrderId == orderId).CheckState);
            Answering(() => ClickBar(list, "弃审"));
            Assert.False(DbContextHelper.InsDbContext.TCustomerReturnOrder.Single(o => o.OrderId == orderId).CheckState);
            string shown = null;
            var grid = All(Find<DevExpress.XtraGrid.GridControl>(list, "gcMain")).OfType<DataGridView>().Single();
            Answering(() => typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) }),
                On<CustomerReturnOrderFrm>(f => { shown = Find<TextEdit>(f, "txtOrderCode").Text; f.Close(); }));
            Assert.Equal(DbContextHelper.InsDbContext.TCustomerReturnOrder.Single(o => o.OrderId == orderId).OrderCode, shown);
            Answering(() => ClickBar(list, "删除"));
            Assert.True(DbContextHelper.InsDbContext.TCustomerReturnOrder.Single(o => o.OrderId == orderId).Deleted);
            Assert.Equal(0, Query(list, "报修审核客户"));
            list.Close();
        }

        [Fact]
        public void Report_deleted_from_the_waiting_list_is_gone_with_its_photo()
        {
            Guid guid = Report("报修删除客户", new BXImage { Path = "", ImageName = "照片.png", Width = 1, Height = 1, Size = 3, Image = new byte[] { 1, 2, 3 } });
            var db = DbContextHelper.InsDbContext;
            int imageId = db.TCustomerRepairOrderImageMapping.Single(m => m.OrderGuid == guid).ImageId;

            var waiting = new NotBaoXiuOrderListFrm();
            Show(waiting);
            Decide(waiting, "报修删除客户", "删除");
            waiting.Close();
            db = DbContextHelper.InsDbContext;
            Assert.False(db.TCustomerRepairOrder.Any(r => r.OrderGuid == guid));
            Assert.False(db.TImage.Any(i => i.ImageId == imageId));
        }
    }
}
