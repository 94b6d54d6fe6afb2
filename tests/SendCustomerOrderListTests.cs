using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;

namespace Tests
{
    /// <summary>
    /// The pick-up order list: it lists the saved orders' products, and 弃审/审核 on its toolbar un-audit and audit the
    /// focused order.
    /// </summary>
    [Collection("database")]
    public class SendCustomerOrderListTests
    {
        [Fact]
        public void List_shows_the_pick_up_order_and_un_audits_and_audits_it()
        {
            string sn = SendCustomerOrderTests.WaitingProduct(RepairState.SendCust);
            var order = new SendCustomerOrderFrm(0, sn);
            order.Show();
            SendCustomerOrderTests.Answering(() => SendCustomerOrderTests.ClickBar(order, "保存"));
            order.Close();

            var list = new SendCustomerOrderListFrm();
            list.Show();
            Application.DoEvents();
            var dgv = (GridView)((DevExpress.XtraGrid.GridControl)list.Controls.Find("gcMain", true).Single()).MainView;
            int row = Enumerable.Range(0, dgv.RowCount).Single(i => (string)dgv.GetRowCellValue(i, "SerialNumber") == sn);
            dgv.FocusedRowHandle = row;
            int orderId = (int)dgv.GetRowCellValue(row, "OrderId");

            SendCustomerOrderTests.Answering(() => SendCustomerOrderTests.ClickBar(list, "弃审"));
            Assert.False(SendCustOrderManager.GetOrderHeader(orderId).CheckState);
            dgv.FocusedRowHandle = Enumerable.Range(0, dgv.RowCount).Single(i => (string)dgv.GetRowCellValue(i, "SerialNumber") == sn);
            SendCustomerOrderTests.Answering(() => SendCustomerOrderTests.ClickBar(list, "审核"));
            Assert.True(SendCustOrderManager.GetOrderHeader(orderId).CheckState);
            list.Close();
        }
    }
}
