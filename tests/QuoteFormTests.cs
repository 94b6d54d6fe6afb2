using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// The quote form as the to-quote list opens it for a product: the product's order fills it, a repair item is
    /// added, 保存 saves the quote and audits it (the default after saving), and the to-confirm list shows the product.
    /// </summary>
    [Collection("database")]
    public class QuoteFormTests
    {
        [Fact]
        public void Quote_form_saves_and_audits_a_quote_for_the_product_and_the_confirmation_list_shows_it()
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
            var list = new NotRepairQuoteConfirmListFrm();
            list.Show();
            Application.DoEvents();
            var dgv = (GridView)typeof(NotRepairQuoteConfirmListFrm).GetField("dgv", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(list);
            Assert.Contains(Enumerable.Range(0, dgv.RowCount), i => (string)dgv.GetRowCellValue(i, "SerialNumber") == sn);
            list.Close();
        }
    }
}
