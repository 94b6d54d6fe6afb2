using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// Repair quote (维修报价) and the customer's confirmation (报价确认): a product waiting for a quote gets one,
    /// the audited quote puts it before the customer, the customer's answer moves it on. Forms run on the test thread
    /// (Xvfb); their buttons are clicked and the dialogs they open are answered.
    /// </summary>
    [Collection("database")]
    public class QuoteTests
    {
        /// <summary>A product of an audited customer return order whose next stage is the repair quote.</summary>
        internal static string ProductWaitingForQuote(string serialNumber, int customerId = 1, string customerName = "报价测试客户")
        {
            var order = new TCustomerReturnOrder { OrderCode = CustomerReturnOrderManager.GetNewOrderCode(), OrderDt = DateTime.Now, CustomerId = customerId, CustomerName = customerName, CustomerUser = "张三", CustomerMobile = "13800000009", WarehouseId = 1, WarehouseName = "默认仓库", OrderUser = "admin" };
            var details = new List<VCustomerReturnOrderDetails> { new VCustomerReturnOrderDetails { SerialNumber = serialNumber, ProductGuid = "G-" + serialNumber, ProductName = "测试手机", ProductProblems = "屏幕碎裂", NextStateId = RepairState.RepairQuote.GetValue(), GoodType = 1 } };
            Assert.Equal(1, CustomerReturnOrderManager.AddOrder(order, details).Code);
            Assert.Equal(1, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            return serialNumber;
        }

        /// <summary>Adds a quote of one repair item for the product (as the quote form saves it).</summary>
        internal static VRepairQuoteOrderHeader AddQuote(string serialNumber)
        {
            var header = new VRepairQuoteOrderHeader { OrderCode = RepairQuoteOrderManager.GetNewOrderCode(-1), OrderDt = DateTime.Now, OrderUser = "admin", CustomerId = 1, CustomerName = "报价测试客户", WarehouseId = 1, WarehouseName = "默认仓库", SerialNumber = serialNumber, ProductGuid = "G-" + serialNumber, TotalMoney = 380, NextStateId = RepairState.QuoteConfirming.GetValue() };
            var details = new List<VRepairQuoteOrderDetails> { new VRepairQuoteOrderDetails { RepairContent = "更换屏幕总成", SubTotalMoney = 380 } };
            Assert.Equal(1, RepairQuoteOrderManager.AddOrder(header, details).Code);
            return header;
        }

        private static bool InList(List<VFullOrderList> list, string serialNumber)
        {
            return list.Any(x => x.SerialNumber == serialNumber);
        }

        private static List<VFullOrderList> ToQuote()
        {
            int total;
            return OrderHelperManager.GetCanRepairQuoteList(new List<int>(), new List<int> { -1 }, "", null, null, 1, 100, out total);
        }

        private static List<VFullOrderList> ToConfirm()
        {
            int total;
            return OrderHelperManager.GetCanQuoteConfirmedOrderList(new List<int>(), new List<int> { -1 }, "", null, null, 1, 100, out total);
        }

        /// <summary>Clicks a SimpleButton; while it runs, dialogs are handled by <paramref name="dialog"/> (message boxes: OK).</summary>
        private static void Click(Form frm, string name, Func<Form, bool> dialog = null)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!open.Modal) continue;
                    if (dialog == null || !dialog(open)) open.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            ((Button)frm.Controls.Find(name, true).Single().Controls[0]).PerformClick();
            timer.Stop();
            Application.DoEvents();
        }

        [Fact]
        public void Audited_quote_takes_the_product_from_the_quote_list_to_the_confirmation_list()
        {
            string sn = ProductWaitingForQuote("SN-T-Q1");
            Assert.True(InList(ToQuote(), sn));

            var header = AddQuote(sn);
            Assert.Equal(1, RepairQuoteOrderManager.CheckYes(header.OrderId).Code);

            Assert.False(InList(ToQuote(), sn));
            Assert.True(InList(ToConfirm(), sn));
            var quote = RepairQuoteOrderManager.GetList(header.OrderId).Single();
            Assert.Equal(380m, quote.TotalMoney);
            Assert.Equal("更换屏幕总成", quote.RepairContent);
        }

        [Fact]
        public void An_audited_quote_is_kept_an_unaudited_one_is_deleted()
        {
            var header = AddQuote(ProductWaitingForQuote("SN-T-Q2"));
            Assert.Equal(1, RepairQuoteOrderManager.CheckYes(header.OrderId).Code);
            Assert.NotEqual(1, RepairQuoteOrderManager.DeleteOrder(header.OrderId).Code);
            Assert.Equal(1, RepairQuoteOrderManager.CheckNo(header.OrderId).Code);
            Assert.Equal(1, RepairQuoteOrderManager.DeleteOrder(header.OrderId).Code);
            Assert.Empty(RepairQuoteOrderManager.GetList(header.OrderId));
        }

        [Fact]
        public void Deleting_an_unaudited_quote_from_the_quote_list_puts_its_product_back_to_be_quoted()
        {
            string sn = ProductWaitingForQuote("SN-T-Q6");
            AddQuote(sn);
            Assert.False(InList(ToQuote(), sn));
            var list = new RepairQuoteOrderListFrm();
            O5Forms.Show(list);
            O5Forms.Find<Control>(list, "txtSearch").Text = sn;
            O5Forms.ClickButton(list, "btnQuery");
            Assert.Equal(1, ((DevExpress.XtraGrid.GridControl)O5Forms.Find<Control>(list, "gcMain")).MainView.RowCount);

            O5Forms.Answering(() => O5Forms.ClickBar(list, "删除"));
            list.Close();

            Assert.False(DbContextHelper.InsDbContext.TRepairQuoteOrder.Any(x => x.SerialNumber == sn));
            Assert.True(InList(ToQuote(), sn));
        }

        [Fact]
        public void Customer_accepting_the_quote_moves_the_product_to_the_chosen_next_stage()
        {
            string sn = ProductWaitingForQuote("SN-T-Q3");
            var header = AddQuote(sn);
            Assert.Equal(1, RepairQuoteOrderManager.CheckYes(header.OrderId).Code);

            var frm = new CustomerQuoteConfirmFrm(new Dictionary<string, string> { { sn, "G-" + sn } });
            bool changed = false;
            frm.DataChanged += e => changed = e.Changed;
            frm.Show();
            Application.DoEvents();
            Assert.Equal("报价通过", frm.Controls.Find("cboResult", true).Single().Text);
            Click(frm, "btnOK");

            Assert.True(changed);
            Assert.False(InList(ToConfirm(), sn));
            var state = DbContextHelper.InsDbContext.TProductState.Single(x => x.SerialNumber == sn);
            Assert.Equal(RepairState.QuoteConfirmed_Success.GetValue(), state.StateId);
            Assert.Equal(RepairState.SendSupplier.GetValue(), state.NextStateId);
            Assert.True(DbContextHelper.InsDbContext.TRepairQuoteOrder.Single(x => x.OrderId == header.OrderId).IsConfirm);
        }

        [Fact]
        public void Problem_list_adds_a_check_result_through_its_dialog_and_modifying_it_keeps_its_fee()
        {
            string sn = ProductWaitingForQuote("SN-T-Q4");
            var frm = new ProductProblemListFrm(sn, RepairState.CustomerReturn);
            frm.Show();
            Application.DoEvents();
            Click(frm, "btnNew", open =>
            {
                var check = open as AddRepairCheckFrm;
                if (check == null) return false;
                check.Controls.Find("cboProductProblems", true).Single().Text = "不开机";
                check.Controls.Find("txtReasonContent", true).Single().Text = "主板进水";
                check.Controls.Find("txtResolventContent", true).Single().Text = "更换主板";
                ((DevExpress.XtraEditors.SpinEdit)check.Controls.Find("txtFeeMoney", true).Single()).Value = 12.5m;
                ((Button)check.Controls.Find("btnNew", true).Single().Controls[0]).PerformClick();
                return true;
            });
            Click(frm, "btnModify", open =>
            {
                var check = open as AddRepairCheckFrm;
                if (check == null) return false;
                ((Button)check.Controls.Find("btnNew", true).Single().Controls[0]).PerformClick();
                return true;
            });
            frm.Close();

            var problem = TestProductManager.GetList(sn, RepairState.CustomerReturn).Single();
            Assert.Equal("不开机", problem.TestContent);
            Assert.Equal("更换主板", problem.ResolventContent);
            Assert.Equal(12.5m, problem.FeeMoney);
        }

        [Fact]
        public void Quote_item_dialog_hands_the_entered_item_to_the_quote()
        {
            var frm = new AddQuoteItemFrm();
            VRepairQuoteOrderDetails item = null;
            frm.DataChanged += e => item = e.QuoteDetail;
            frm.Show();
            Application.DoEvents();
            frm.Controls.Find("txtRepairContent", true).Single().Text = "更换电池";
            ((DevExpress.XtraEditors.SpinEdit)frm.Controls.Find("txtSubTotalMoney", true).Single()).Value = 120;
            Click(frm, "btnOK");

            Assert.Equal("更换电池", item.RepairContent);
            Assert.Equal(120m, item.SubTotalMoney);
        }
    }
}
