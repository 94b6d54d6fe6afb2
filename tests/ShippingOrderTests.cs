using System.Linq;
using DevExpress.XtraEditors;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// Shipping: 发货给客户 on the shipping order list opens a new shipping order; the shipping company, receiver and sender
    /// are filled in through the visible header, the product waiting for the customer is taken from the picker and the order is saved (it closes);
    /// opened again from the list it is audited.
    /// </summary>
    [Collection("database")]
    public class ShippingOrderTests
    {
        private readonly System.Collections.Generic.List<string> hidden = new System.Collections.Generic.List<string>();

        /// <summary>A header control to fill; noted when the user can't see it.</summary>
        private T Seen<T>(System.Windows.Forms.Form f, string name) where T : System.Windows.Forms.Control
        {
            var c = Find<T>(f, name);
            if (!c.Visible) hidden.Add(name);
            return c;
        }

        [Fact]
        public void Shipping_order_to_a_customer_is_saved_from_the_list_and_audited()
        {
            string sn = SendCustomerOrderTests.WaitingProduct(RepairState.SendCust);
            var list = new ShippingOrderListFrm();
            Show(list);
            Answering(() => ClickBar(list, "发货给客户"), On<ShippingOrderFrm>(f =>
            {
                var company = Seen<ComboBoxEdit>(f, "cboCompanyName");
                company.Tag = 1;
                company.Text = "顺丰速运";
                Seen<TextEdit>(f, "txtShipOrderCode").Text = "SF0001";
                var receiver = Seen<ComboBoxEdit>(f, "cboReceiveCompany");
                receiver.Tag = 1;
                receiver.Text = "发货测试客户";
                Seen<TextEdit>(f, "txtReceiveUser").Text = "张三";
                Seen<TextEdit>(f, "txtReceiveTel").Text = "13800000001";
                Seen<TextEdit>(f, "txtReceiveAddress").Text = "深圳市福田区";
                Seen<ComboBoxEdit>(f, "cboSendCompany").Text = "本店";
                Seen<TextEdit>(f, "txtSendUser").Text = "李四";
                Seen<TextEdit>(f, "txtSendTel").Text = "0755-1234";
                Seen<TextEdit>(f, "txtSendAddress").Text = "深圳市南山区";
                Answering(() => ClickButton(f, "btnNewProduct"), On<OrderSelectHelperFrm>(ChooseAll));
                Answering(() => ClickBar(f, "保存"));
            }));

            Assert.Empty(hidden);
            var db = DbContextHelper.InsDbContext;
            var detail = db.TShippingOrderDetails.Single(d => d.SerialNumber == sn);
            var order = db.TShippingOrder.Single(o => o.OrderId == detail.OrderId);
            Assert.Equal("发货测试客户", order.ReceiveCompany);
            Assert.Equal("顺丰速运", order.CompanyName);
            Assert.Equal(ObjectType.Customer.GetValue(), order.ObjectType);
            Assert.Null(order.CheckState);

            // double click on the order in the list
            var rows = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)list.Controls.Find("gcMain", true).Single()).MainView;
            rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).Single(i => (int)rows.GetRowCellValue(i, "OrderId") == order.OrderId);
            Answering(() => DoubleClick(list, "gcMain"),
                On<ShippingOrderFrm>(f =>
                {
                    Assert.Equal(order.OrderCode, Find<TextEdit>(f, "txtOrderCode").Text);
                    Answering(() => ClickBar(f, "审核"));
                    f.Close();
                }));
            db.Entry(order).Reload();
            Assert.True(order.CheckState);
            list.Close();
        }

        [Fact]
        public void Scrolling_to_the_last_row_of_the_list_loads_the_next_page()
        {
            var db = DbContextHelper.InsDbContext;
            for (int i = 0; i < 70; i++)
                db.TShippingOrder.Add(new TShippingOrder { OrderCode = "FY-PAGE-" + i, OrderDt = System.DateTime.Now, ShopId = 1, CreatedDt = System.DateTime.Now, UpdatedDt = System.DateTime.Now, ShippingUpdateDt = System.DateTime.Now });
            db.SaveChanges();
            var list = new ShippingOrderListFrm();
            Show(list);
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)list.Controls.Find("gcMain", true).Single()).MainView;
            int firstPage = view.RowCount;
            Assert.InRange(firstPage, 1, 69);

            // the mouse wheel down to the end of the grid, as the user scrolls
            var grid = All(list).OfType<System.Windows.Forms.DataGridView>().Single(g => g.Parent.Name == "gcMain");
            var wheel = typeof(System.Windows.Forms.Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            for (int i = 0; i < 20; i++)
            {
                wheel.Invoke(grid, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 10, 10, -360) });
                Pump();
            }
            Assert.True(view.RowCount > firstPage);
            list.Close();
        }
    }
}
