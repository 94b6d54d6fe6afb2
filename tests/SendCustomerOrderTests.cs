using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// Returning products to the customer: a product back from repair waits for the customer (its customer return order
    /// audited, next step 客户取回/客户换货); the pick-up order and the exchange order take it, saved and audited from their
    /// toolbars (保存 saves and audits); the product picker delivers rows to the order. Forms run under Xvfb; message boxes
    /// are answered OK, the picker is answered 全选 + 确定.
    /// </summary>
    [Collection("database")]
    public class SendCustomerOrderTests
    {
        /// <summary>A customer's product received on an audited customer return order, waiting for the next step.</summary>
        internal static string WaitingProduct(RepairState next, bool audit = true)
        {
            var db = DbContextHelper.InsDbContext;
            string key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var customer = new TCustomer { CustomerCode = "C" + key, CustomerName = "取回测试客户" + key, ContactUser = "张三", Mobile = "13800000001", Address = "深圳市福田区", CustomerGuid = Guid.NewGuid(), CreatedUser = "admin", CreatedDt = DateTime.Now, UpdatedDt = DateTime.Now, UpdatedUser = "admin", Enabled = true };
            db.TCustomer.Add(customer);
            db.SaveChanges();
            var order = new TCustomerReturnOrder { OrderCode = CustomerReturnOrderManager.GetNewOrderCode(), OrderDt = DateTime.Now, CustomerId = customer.CustomerId, CustomerName = customer.CustomerName, WarehouseId = 1, WarehouseName = "默认仓库", OrderUser = "admin" };
            var product = new VCustomerReturnOrderDetails { SerialNumber = "SN" + key, ProductGuid = "P" + key, ProductName = "测试手机", BarCode = "B" + key, SaleDt = DateTime.Today.AddMonths(-1), Price = 100, NextStateId = next.GetValue(), GoodType = 1, ReceiveModeId = BaseInfoManager.GetDefaultItem(ModuleID.ReceiveMode).Value };
            Assert.Equal(1, CustomerReturnOrderManager.AddOrder(order, new List<VCustomerReturnOrderDetails> { product }).Code);
            if (audit) Assert.Equal(1, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            return product.SerialNumber;
        }

        private static void Show(Form frm)
        {
            frm.Show();
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        /// <summary>Clicks the toolbar item with the caption (the bar items as BarHelper puts them on the form).</summary>
        internal static void ClickBar(Form frm, string caption)
        {
            All(frm).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Answers the modal windows the action opens: message boxes OK, the product picker 全选 + 确定.</summary>
        internal static void Answering(Action action)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!open.Modal) continue;
                    if (open is OrderSelectHelperFrm)
                    {
                        if (((GridView)((GridControl)open.Controls.Find("gcAll", true).Single()).MainView).RowCount == 0) continue;
                        ClickBar(open, "全选");
                        ClickBar(open, "确定");
                    }
                    else
                    {
                        open.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            Application.DoEvents();
        }

        private static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)All(frm).First(c => c.Name == name);
        }

        [Fact]
        public void Pick_up_order_opened_for_a_waiting_product_is_saved_audited_and_the_product_is_picked_up()
        {
            string sn = WaitingProduct(RepairState.SendCust);
            var frm = new SendCustomerOrderFrm(0, sn);
            Show(frm);
            Assert.StartsWith("取回测试客户", Find<Control>(frm, "cboCustomer").Text);

            Answering(() => ClickBar(frm, "保存"));

            var detail = DbContextHelper.InsDbContext.TSendCustomerOrderDetails.Single(d => d.SerialNumber == sn);
            var order = DbContextHelper.InsDbContext.TSendCustomerOrder.Single(o => o.OrderId == detail.OrderId);
            Assert.True(order.CheckState);
            Assert.Equal(RepairState.SendCust, ProductStateManager.GetRepairState(sn));
            Assert.Null(OrderHelperManager.GetCanSendCustomerByCode(0, null, sn));
            frm.Close();
        }

        [Fact]
        public void Product_whose_quote_the_customer_refused_waits_in_to_pick_up_whose_new_takes_it_back_on_a_pick_up_order()
        {
            string sn = WaitingProduct(RepairState.RepairQuote), toQuote = WaitingProduct(RepairState.RepairQuote);
            Assert.Equal(1, RepairQuoteOrderManager.CheckYes(QuoteTests.AddQuote(sn).OrderId).Code);
            var confirm = new CustomerQuoteConfirmFrm(new Dictionary<string, string> { { sn, "G-" + sn } });
            O5Forms.Show(confirm);
            var result = O5Forms.Find<DevExpress.XtraEditors.ComboBoxEdit>(confirm, "cboResult");
            result.SelectedItem = result.Properties.Items.Cast<object>().Single(i => i.ToString() == "报价拒绝");
            O5Forms.Answering(() => O5Forms.ClickButton(confirm, "btnOK"));

            CommonHelper.CreateMDIForm("ORD_XS_JSKDD", null);
            var list = Application.OpenForms.OfType<CustomerOrderQueryListFrm>().Last();
            var dgv = (GridView)((GridControl)O5Forms.Find<Control>(list, "gcMain")).MainView;
            O5Forms.Find<Control>(list, "txtSearch").Text = "取回测试客户";
            O5Forms.ClickButton(list, "btnQuery");
            var rows = Enumerable.Range(0, dgv.RowCount).Select(i => (string)dgv.GetRowCellValue(i, "SerialNumber")).ToList();
            Assert.DoesNotContain(toQuote, rows);
            dgv.FocusedRowHandle = rows.IndexOf(sn);

            O5Forms.Answering(() => O5Forms.ClickBar(list, "新增"), O5Forms.On<SendCustomerOrderFrm>(f => { O5Forms.ClickBar(f, "保存"); f.Close(); }));

            Assert.Equal(RepairState.SendCust, ProductStateManager.GetRepairState(sn));
            Assert.DoesNotContain(sn, Enumerable.Range(0, dgv.RowCount).Select(i => (string)dgv.GetRowCellValue(i, "SerialNumber")));
            list.Close();
        }

        [Fact]
        public void Exchange_order_takes_the_customers_product_in_and_gives_a_stock_product_out()
        {
            string sn = WaitingProduct(RepairState.SendCust_ExChanged);
            string newSn = "N" + sn;
            var db = DbContextHelper.InsDbContext;
            db.TStockDetails.Add(new TStockDetails { SerialNumber = newSn, ProductGuid = "G" + sn, ProductName = "换货新机", Quantity = 1, StockQuantity = 1, Price = 100, ShopId = 1, WarehouseId = 1, CreatedDt = DateTime.Now, CreatedUser = "admin", GoodType = 1, CommodityType = CommodityType.Own.GetValue() });
            db.SaveChanges();
            var frm = new SendExchangedCustomerOrderFrm(0, sn);
            Show(frm);

            var button = Find<Control>(frm, "btnNewProductOut");
            var atButton = button.Parent.GetChildAtPoint(new System.Drawing.Point(button.Left + button.Width / 2, button.Top + button.Height / 2));
            Assert.Same(button, atButton);
            Answering(() => ((Button)atButton.Controls[0]).PerformClick());
            Answering(() => ClickBar(frm, "保存"));

            var details = DbContextHelper.InsDbContext.TSendCustomerOrderDetails.Where(d => d.SerialNumber == sn || d.SerialNumber == newSn).ToList();
            Assert.Equal(2, details.Count);
            Assert.Equal(CRK.In.GetValue(), details.Single(d => d.SerialNumber == sn).CRK);
            Assert.Equal(CRK.Out.GetValue(), details.Single(d => d.SerialNumber == newSn).CRK);
            int orderId = details[0].OrderId;
            Assert.True(DbContextHelper.InsDbContext.TSendCustomerOrder.Single(o => o.OrderId == orderId).CheckState);
            Assert.Equal(0, DbContextHelper.InsDbContext.TStockDetails.Single(s => s.SerialNumber == newSn).StockQuantity);
            frm.Close();
        }

        [Fact]
        public void Only_a_product_whose_return_order_is_audited_waits_for_the_customer()
        {
            string notAudited = WaitingProduct(RepairState.SendCust, false);
            string audited = WaitingProduct(RepairState.SendCust);

            Assert.Null(OrderHelperManager.GetCanSendCustomerByCode(0, null, notAudited));
            Assert.NotNull(OrderHelperManager.GetCanSendCustomerByCode(0, null, audited));
        }
    }
}
