using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// 送修厂商单 as the user makes it: a product received and audited to go to a supplier next is picked in the
    /// product helper (增行), saved and audited (保存; the setting after saving is 审核), and then waits to come back
    /// from that supplier. Forms are shown on the test thread (Xvfb), their toolbar items clicked.
    /// </summary>
    [Collection("database")]
    public class SendSupplierOrderFormTests
    {
        /// <summary>A product received for repair in the default warehouse, audited with 送修厂商 as its next step.</summary>
        internal static string ReceiveProductToSend(string sn)
        {
            var order = new TCustomerReturnOrder { OrderCode = CustomerReturnOrderManager.GetNewOrderCode(), OrderDt = DateTime.Now, WarehouseId = 1, WarehouseName = "默认仓库", OrderUser = "admin" };
            var detail = new VCustomerReturnOrderDetails { SerialNumber = sn, ProductGuid = "G" + sn, ProductName = "笔记本", BarCode = "BC" + sn, ReceiveDt = DateTime.Now, NextStateId = (int)RepairState.SendSupplier };
            Assert.Equal(1, CustomerReturnOrderManager.AddOrder(order, new List<VCustomerReturnOrderDetails> { detail }).Code);
            Assert.Equal(1, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            return sn;
        }

        internal static int AddSupplier(string name)
        {
            Assert.Equal(1, SupplierManager.Add(name).Code);
            return SupplierManager.Get(name).SupplierId;
        }

        internal static List<string> WaitingToBeSent()
        {
            int total;
            return OrderHelperManager.GetCanSendSupplierList(0, null, null, null, null, "", 1, 1000, out total).Select(x => x.SerialNumber).ToList();
        }

        internal static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a bar item of the form (its tool strip item when the item is on a bar); while the click runs,
        /// modal forms it opens are handed to <paramref name="onModal"/>, or answered OK.</summary>
        internal static void Click(Form frm, string itemName, Action<Form> onModal = null)
        {
            var bm = (BarManager)frm.GetType().GetField("bmMain", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
            BarItem item = bm.Items[itemName];
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f != frm && !handled.Contains(f));
                if (modal == null) return;
                handled.Add(modal);
                if (onModal != null && !(modal.GetType().Name == "MessageBoxForm")) onModal(modal);
                else modal.DialogResult = DialogResult.OK;
            };
            timer.Start();
            ToolStripItem strip = AllStrips(frm).SelectMany(t => t.Items.Cast<ToolStripItem>())
                .FirstOrDefault(t => t.Text == item.Caption && t.Visible);
            if (strip != null) strip.PerformClick();
            else item.GetType().GetMethod("RaiseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null });
            timer.Stop();
            Application.DoEvents();
        }

        private static IEnumerable<ToolStrip> AllStrips(Control c)
        {
            foreach (Control x in c.Controls)
            {
                if (x is ToolStrip) yield return (ToolStrip)x;
                foreach (var y in AllStrips(x)) yield return y;
            }
        }

        [Fact]
        public void Product_waiting_to_be_sent_is_picked_saved_audited_and_then_waits_to_come_back_from_the_supplier()
        {
            string sn = ReceiveProductToSend("SN-SEND-1");
            int supplierId = AddSupplier("送修单测试厂商");
            Assert.Contains(sn, WaitingToBeSent());

            var frm = new SendSupplierOrderFrm(0, "");
            frm.Show();
            Application.DoEvents();
            Assert.StartsWith("SX", Find<Control>(frm, "txtOrderCode").Text);
            var warehouse = Find<Control>(frm, "cboWarehouse");
            warehouse.Tag = 1; warehouse.Text = "默认仓库";
            var supplier = Find<Control>(frm, "cboSupplier");
            supplier.Tag = supplierId; supplier.Text = "送修单测试厂商";

            Click(frm, "barItem_AddRow", helper =>
            {
                Assert.IsType<OrderSelectHelperFrm>(helper);
                var all = Find<DevExpress.XtraGrid.GridControl>(helper, "gcAll");
                for (int i = 0; i < 50 && all.MainView.RowCount == 0; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();     // the helper queries once its supplier box is filled (tmrQuery)
                }
                Click(helper, "barItem_SelectAll");
                Click(helper, "barItem_Yes");
            });
            var rows = (List<VSendSupplierOrderDetails>)Find<DevExpress.XtraGrid.GridControl>(frm, "gcMain").DataSource;
            var row = rows.Single(r => r.SerialNumber == sn);
            Assert.Equal((int)RepairState.SupplierReturn, row.NextStateId);

            Click(frm, "barItem_Update");
            frm.Close();

            VSendSupplierOrderList sent = SendSuppOrderManager.GetList(sn);
            Assert.Equal(supplierId, sent.SupplierId);
            Assert.True(sent.CheckState);
            int total;
            var back = OrderHelperManager.GetCanSupplierRetunList(new List<int>(), new List<int>(), null, null, "", 1, 1000, out total);
            Assert.Equal(supplierId, back.Single(x => x.SerialNumber == sn).SupplierId);
            Assert.DoesNotContain(sn, WaitingToBeSent());
        }
    }
}
