using System;
using System.Collections.Generic;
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
    /// The quote form as the to-quote list opens it for a product: the product's order fills it, a repair item is
    /// added, 保存 saves the quote and audits it (the default after saving), and the product waits for the customer's
    /// confirmation.
    /// </summary>
    [Collection("database")]
    public class QuoteFormTests
    {
        [Fact]
        public void Quote_form_saves_and_audits_a_quote_for_the_product_which_then_waits_for_confirmation()
        {
            string sn = QuoteTests.ProductWaitingForQuote("SN-T-F1");
            var frm = new RepairQuoteOrderFrm(EditStatus.New, sn, 0);
            frm.Show();
            Application.DoEvents();
            Assert.Equal("报价测试客户", frm.Controls.Find("cboCustomer", true).Single().Text);
            Assert.Equal(sn, frm.Controls.Find("cboProduct", true).Single().Tag);

            ((Button)frm.Controls.Find("btnAddDetails", true).Single().Controls[0]).PerformClick();
            Application.DoEvents();
            var item = Application.OpenForms.OfType<AddQuoteItemFrm>().Single();
            item.Controls.Find("txtRepairContent", true).Single().Text = "更换屏幕总成";
            ((Button)item.Controls.Find("btnOK", true).Single().Controls[0]).PerformClick();
            Application.DoEvents();

            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) open.DialogResult = DialogResult.OK;
            };
            timer.Start();
            var bm = (DevExpress.XtraBars.BarManager)typeof(RepairQuoteOrderFrm).GetField("bmMain", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(frm);
            typeof(DevExpress.XtraBars.BarItem).GetMethod("RaiseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(bm.Items["barItem_Update"], new object[] { null });
            timer.Stop();
            frm.Close();

            var quote = DbContextHelper.InsDbContext.TRepairQuoteOrder.Single(x => x.SerialNumber == sn);
            Assert.True(quote.CheckState);
            Assert.Equal(1, DbContextHelper.InsDbContext.TRepairQuoteOrderDetails.Count(x => x.OrderId == quote.OrderId && x.RepairContent == "更换屏幕总成"));
            int total;
            Assert.Contains(OrderHelperManager.GetCanQuoteConfirmedOrderList(new List<int>(), new List<int> { -1 }, "", null, null, 1, 100, out total), x => x.SerialNumber == sn);
        }

        [Fact]
        public void New_quote_from_the_ribbon_takes_the_product_from_its_picker_is_saved_and_after_undoing_its_audit_changed()
        {
            int id;
            Guid guid;
            CustomerManager.Add("报价新建客户", "淘宝", "tb-quote", "李四", "13800000010", "上海市", out id, out guid);
            int customerId = CustomerManager.GetByName("报价新建客户").CustomerId;
            string sn = QuoteTests.ProductWaitingForQuote("SN-T-F2", customerId, "报价新建客户");
            var frm = new RepairQuoteOrderFrm();
            Show(frm);
            Answering(() => ClickEditorButton(frm.Controls.Find("cboCustomer", true).Single()), On<DataHelperFrm>(helper =>
            {
                helper.Controls.Find("txtSearch", true).Single().Text = "报价新建客户";
                ClickButton(helper, "btnSelect");
            }));
            ClickEditorButton(frm.Controls.Find("cboProduct", true).Single());
            ChooseAll(Application.OpenForms.OfType<OrderSelectHelperFrm>().Single());
            ClickButton(frm, "btnAddDetails");
            var item = Application.OpenForms.OfType<AddQuoteItemFrm>().Single();
            item.Controls.Find("txtRepairContent", true).Single().Text = "更换主板";
            ClickButton(item, "btnOK");
            Answering(() => ClickBar(frm, "保存"));

            var quote = DbContextHelper.InsDbContext.TRepairQuoteOrder.Single(x => x.SerialNumber == sn);
            Assert.Equal(customerId, quote.CustomerId);
            Assert.Equal(1, DbContextHelper.InsDbContext.TRepairQuoteOrderDetails.Count(x => x.OrderId == quote.OrderId && x.RepairContent == "更换主板"));

            Answering(() => ClickBar(frm, "弃审"));
            ClickBar(frm, "修改");
            frm.Controls.Find("txtRemark", true).Single().Text = "客户要求加急";
            ClickButton(frm, "btnAddDetails");
            item = Application.OpenForms.OfType<AddQuoteItemFrm>().Single();
            item.Controls.Find("txtRepairContent", true).Single().Text = "更换电池";
            ClickButton(item, "btnOK");
            Answering(() => ClickBar(frm, "保存"));
            frm.Close();
            Assert.Equal(new[] { "更换主板", "更换电池" }, DbContextHelper.InsDbContext.TRepairQuoteOrderDetails.Where(x => x.OrderId == quote.OrderId).OrderBy(x => x.DetailsId).Select(x => x.RepairContent).ToArray());
            Assert.Equal("客户要求加急", DbContextHelper.InsDbContext.TRepairQuoteOrder.Single(x => x.OrderId == quote.OrderId).Remark);
        }

        [Fact]
        public void New_quote_takes_a_repair_item_before_its_product_is_picked()
        {
            var frm = new RepairQuoteOrderFrm();
            Show(frm);
            ClickButton(frm, "btnAddDetails");
            var item = Application.OpenForms.OfType<AddQuoteItemFrm>().Single();
            item.Controls.Find("txtRepairContent", true).Single().Text = "更换主板";
            ClickButton(item, "btnOK");
            var rows = ((DevExpress.XtraGrid.GridControl)frm.Controls.Find("gcRepairInfo", true).Single()).MainView;
            frm.Close();
            Assert.Equal(1, rows.RowCount);
        }
    }
}
