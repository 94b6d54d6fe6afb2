using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// Repair intake and product tracking as the forms do them: a customer return order is filled in, saved and audited
    /// by its toolbar (保存 audits at once: the default "保存后审核"), its products then wait for a quote and show in the
    /// order list, the product's details, log and customer; a product sent to internal repair gets its result recorded.
    /// Forms are shown on the test thread (Xvfb); message boxes are answered OK.
    /// </summary>
    [Collection("database")]
    public class CustomerReturnOrderTests
    {
        private static T Field<T>(object frm, string name)
        {
            return (T)frm.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        /// <summary>Runs an action while a timer closes the message boxes it raises.</summary>
        private static void AnsweringBoxes(Action action, Form except = null)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            Application.DoEvents();
        }

        /// <summary>Clicks a toolbar item the way BarHelper made it (barItem_Name).</summary>
        private static void ClickBar(Form frm, string name)
        {
            BarItem item = Field<BarManager>(frm, "bmMain").Items[name];
            typeof(BarItem).GetMethod("RaiseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null });
        }

        private static int Customer(string name)
        {
            int id;
            Guid guid;
            CustomerManager.Add(name, "淘宝", "tb-" + name, "张三", "13800000000", "上海市", out id, out guid);
            return CustomerManager.GetByName(name).CustomerId;
        }

        private static List<VProduct> Products(params string[] names)
        {
            var db = DbContextHelper.InsDbContext;
            foreach (string n in names)
            {
                db.TProduct.Add(new TProduct
                {
                    ProductCode = "P-" + n, ProductName = n, Spec = "", ProductUnitName = "台", BarCode = "BC-" + n, RetailPrice = 99,
                    Enabled = true, CreatedDt = DateTime.Now, UpdatedDt = DateTime.Now, CreatedUser = "admin", UpdatedUser = "admin",
                    ModelName = "M1", Remark = "", Place = ""
                });
            }
            db.SaveChanges();
            return ProductManager.GetHelperDataList(0, "").Where(p => names.Contains(p.ProductName)).ToList();
        }

        /// <summary>
        /// Fills a new return order for the customer with the products (as the product picker hands them), the next
        /// state of each row, and saves it with 保存; returns the order code.
        /// </summary>
        private static string SaveOrder(int customerId, string customerName, List<VProduct> products, int? nextStateId = null)
        {
            var frm = new CustomerReturnOrderFrm(EditStatus.New, null);
            frm.Show();
            Application.DoEvents();
            var cbo = frm.Controls.Find("cboCustomer", true)[0];
            cbo.Text = customerName;
            cbo.Tag = customerId.ToString();
            typeof(CustomerReturnOrderFrm).GetMethod("AddRow", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(frm, new object[] { new OrderDataEventArgs(true, products) });
            var dgv = Field<GridView>(frm, "dgv");
            for (int i = 0; i < dgv.RowCount; i++)
            {
                dgv.SetRowCellValue(i, "ExpirationDate", DateTime.Today.AddYears(1));
                dgv.SetRowCellValue(i, "ProductProblems", "不开机");
                if (nextStateId.HasValue) dgv.SetRowCellValue(i, "NextStateId", nextStateId.Value);
            }
            string code = frm.Controls.Find("txtOrderCode", true)[0].Text;
            AnsweringBoxes(() => ClickBar(frm, "barItem_Update"));
            frm.Close();
            return code;
        }

        [Fact]
        public void Return_order_with_two_products_is_saved_audited_and_its_products_wait_for_a_quote()
        {
            int customerId = Customer("返修测试客户一");
            string code = SaveOrder(customerId, "返修测试客户一", Products("返修测试电饭煲", "返修测试微波炉"));

            var db = DbContextHelper.InsDbContext;
            var order = db.TCustomerReturnOrder.Single(o => o.OrderCode == code);
            Assert.True(order.CheckState);
            Assert.Equal(customerId, order.CustomerId);
            var serials = db.TCustomerReturnOrderDetails.Where(d => d.OrderId == order.OrderId).Select(d => d.SerialNumber).ToList();
            Assert.Equal(2, serials.Count);
            var stock = db.TStockDetails.Where(s => serials.Contains(s.SerialNumber)).ToList();
            Assert.Equal(2, stock.Select(s => s.ProductGuid).Distinct().Count());

            int total;
            var waiting = OrderHelperManager.GetCanRepairQuoteList(null, null, code, null, null, 1, 50, out total);
            Assert.Equal(serials.OrderBy(s => s), waiting.Select(w => w.SerialNumber).OrderBy(s => s));

            var list = new CustomerReturnOrderListFrm();
            list.Show();
            Application.DoEvents();
            var rows = (List<VCustomerReturnOrderList>)Field<DevExpress.XtraGrid.GridControl>(list, "gcMain").DataSource;
            Assert.Equal(2, rows.Count(r => r.OrderCode == code));
            list.Close();
        }

        [Fact]
        public void Return_order_list_queries_by_its_search_text_opens_an_order_by_double_click_and_previews()
        {
            int customerId = Customer("返修测试客户六");
            string code = SaveOrder(customerId, "返修测试客户六", Products("返修测试音箱"));
            SaveOrder(customerId, "返修测试客户六", Products("返修测试耳机"));
            var list = new CustomerReturnOrderListFrm();
            O5Forms.Show(list);
            var dgv = Field<GridView>(list, "dgv");
            Assert.True(dgv.RowCount > 1);

            O5Forms.Find<Control>(list, "txtSearch").Text = code;
            O5Forms.ClickButton(list, "btnQuery");
            Assert.Equal(1, dgv.RowCount);
            string opened = null;
            O5Forms.Answering(() => O5Forms.DoubleClick(list, "gcMain"), O5Forms.On<CustomerReturnOrderFrm>(f =>
            {
                opened = f.Controls.Find("txtOrderCode", true)[0].Text;
                f.Close();
            }));
            Assert.Equal(code, opened);

            int shown = -1;
            string header = null;
            O5Forms.Answering(() => O5Forms.ClickBar(list, "预览"), O5Forms.On<ReportViewerFrm>(v =>
            {
                var viewer = O5Forms.All(v).OfType<AxgrproLib.AxGRPrintViewer>().Single();
                shown = viewer.Controls.OfType<DataGridView>().Single().RowCount;
                header = string.Join("\n", viewer.Controls.OfType<Label>().Select(l => l.Text));
                v.Close();
            }));
            Assert.Equal(1, shown);
            Assert.Contains("开发机构", header);
            list.Close();
        }

        [Fact]
        public void Product_details_repair_log_and_customer_details_show_the_returned_product()
        {
            int customerId = Customer("返修测试客户二");
            string code = SaveOrder(customerId, "返修测试客户二", Products("返修测试电视机"));
            var db = DbContextHelper.InsDbContext;
            int orderId = db.TCustomerReturnOrder.Single(o => o.OrderCode == code).OrderId;
            string sn = db.TCustomerReturnOrderDetails.Single(d => d.OrderId == orderId).SerialNumber;

            var details = new ProductDetailsFrm(sn, ObjectType.Customer);
            details.Show();
            Application.DoEvents();
            Assert.Equal("返修测试客户二", details.Controls.Find("txtCustomer", true)[0].Text);
            details.Close();

            var log = new RepairLogFrm(sn);
            log.Show();
            Application.DoEvents();
            log.Controls.Find("txtContent", true)[0].Text = "已检测，等待报价";
            AnsweringBoxes(() => log.Controls.Find("btnUpdate", true)[0].Controls.OfType<Button>().First().PerformClick());
            log.Close();
            Assert.Contains(RepairLogManager.GetList(sn), l => l.Content == "已检测，等待报价");

            var customer = new CustomerDetailsFrm(customerId);
            customer.Show();
            Application.DoEvents();
            Assert.Equal("张三", customer.Controls.Find("txtContactUser", true)[0].Text);
            customer.Close();
        }

        [Fact]
        public void Self_repair_result_moves_the_product_on_from_the_waiting_list()
        {
            int customerId = Customer("返修测试客户三");
            string code = SaveOrder(customerId, "返修测试客户三", Products("返修测试洗衣机"), RepairState.Repairing.GetValue());
            var self = new NotRepairSelfOrderListFrm();
            self.Show();
            Application.DoEvents();
            var dgv = Field<GridView>(self, "dgv");
            int row = Enumerable.Range(0, dgv.RowCount).Single(i => (string)dgv.GetRowCellValue(i, "OrderCode") == code);
            dgv.FocusedRowHandle = row;
            string sn = (string)dgv.GetRowCellValue(row, "SerialNumber");

            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                var frm = Application.OpenForms.OfType<AddRepairSelfDetailsFrm>().FirstOrDefault();
                if (frm == null || frm.Tag != null) return;
                frm.Tag = "clicked";
                frm.BeginInvoke(new Action(() => frm.Controls.Find("btnSave", true)[0].Controls.OfType<Button>().First().PerformClick()));
            };
            timer.Start();
            AnsweringBoxes(() => O5Forms.ClickBar(self, "新增"));
            timer.Dispose();
            self.Close();

            var repair = UserRepairOrderManager.GetOrder(sn);
            Assert.True(repair.CheckState);
            int total;
            Assert.DoesNotContain(OrderHelperManager.GetCanRepairSelfList(null, null, null, null, code, 1, 50, out total), p => p.SerialNumber == sn);
        }

        [Fact]
        public void Stage_transfer_moves_the_selected_product_into_the_lists_stage_audited_with_the_chosen_next_stage()
        {
            int customerId = Customer("返修测试客户五");
            string code = SaveOrder(customerId, "返修测试客户五", Products("返修测试冰箱"), RepairState.Repairing.GetValue());
            var self = new NotRepairSelfOrderListFrm();
            self.Show();
            Application.DoEvents();
            var dgv = Field<GridView>(self, "dgv");
            dgv.FocusedRowHandle = Enumerable.Range(0, dgv.RowCount).Single(i => (string)dgv.GetRowCellValue(i, "OrderCode") == code);
            string sn = (string)dgv.GetRowCellValue(dgv.FocusedRowHandle, "SerialNumber");

            int? chosen = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                var frm = Application.OpenForms.OfType<MyStateFrm>().FirstOrDefault();
                if (frm == null) return;
                if (frm.Tag != null) { frm.Close(); return; } // 确定 refused: the form stayed open
                frm.Tag = "clicked";
                var cbo = (DevExpress.XtraEditors.ComboBoxEdit)frm.Controls.Find("cboNextState", true)[0];
                O5Forms.ClickEditorButton(cbo);
                O5Forms.PickInPopup(cbo, cbo.Properties.Items.Count - 1);
                chosen = ((ZalbeRio.Common.MyListItem)cbo.SelectedItem).Value;
                frm.BeginInvoke(new Action(() => frm.Controls.Find("btnYes", true)[0].Controls.OfType<Button>().First().PerformClick()));
            };
            timer.Start();
            AnsweringBoxes(() => ClickBar(self, "barItem_ToNextStream"));
            timer.Dispose();
            self.Close();

            var state = DbContextHelper.InsDbContext.TProductState.AsNoTracking().Single(p => p.SerialNumber == sn);
            Assert.Equal(RepairState.Repairing.GetValue(), state.StateId);
            Assert.True(state.CheckState);
            Assert.Equal(chosen, state.NextStateId);
        }

        [Fact]
        public void Next_stage_cell_of_a_new_order_lists_the_stages_each_time_it_is_opened()
        {
            Customer("返修测试客户六");
            Products("返修测试吸尘器");
            var frm = new CustomerReturnOrderFrm(EditStatus.New, null);
            O5Forms.Show(frm);
            O5Forms.Answering(() => O5Forms.ClickEditorButton(frm.Controls.Find("cboCustomer", true)[0]), O5Forms.On<DataHelperFrm>(helper =>
            {
                helper.Controls.Find("txtSearch", true)[0].Text = "返修测试客户六";
                O5Forms.ClickButton(helper, "btnSelect");
            }));
            frm.ActiveControl = frm.Controls.Find("btnNewProduct", true)[0]; // the customer box takes the customer as it loses the focus
            O5Forms.Answering(() => O5Forms.ClickButton(frm, "btnNewProduct"), O5Forms.On<ProductSelectHelperFrm>(O5Forms.ChooseAll));
            var dgv = Field<GridView>(frm, "dgv");
            var grid = O5Forms.All(frm).OfType<DataGridView>().First();
            var stages = RepairStateManager.GetChildrenStreamListItem(RepairState.CustomerReturn.GetValue(), true);
            for (int i = 0; i < 3; i++)
            {
                dgv.FocusedColumn = dgv.Columns["NextStateId"];
                dgv.ShowEditor();
                var editor = dgv.ActiveEditor;
                O5Forms.ClickEditorButton(editor);
                O5Forms.PickInPopup(editor, i + 1);
                grid.Focus(); // a click on the next cell
                dgv.FocusedColumn = dgv.Columns["Remark"];
                O5Forms.Pump();
                Assert.True(editor.IsDisposed);
                Assert.Equal(stages[i + 1].Value, dgv.GetRowCellValue(0, "NextStateId"));
                // Mono hands the next click or key to the drop-down that holds the keyboard: never the disposed one
                var keyboard = (Control)typeof(Application).GetProperty("KeyboardCapture", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                Assert.False(keyboard != null && keyboard.IsDisposed);
            }
            frm.Close();
        }

        [Fact]
        public void Progress_query_lists_every_product_and_filters_by_its_current_state()
        {
            int customerId = Customer("返修测试客户四");
            SaveOrder(customerId, "返修测试客户四", Products("返修测试空调", "返修测试冰柜"));
            var frm = new CustomerOrderQueryListFrm();
            O5Forms.Show(frm);
            var dgv = ((DevExpress.XtraGrid.GridControl)O5Forms.Find<Control>(frm, "gcMain")).MainView;
            var state = O5Forms.Find<DevExpress.XtraEditors.ComboBoxEdit>(frm, "cboState");
            O5Forms.Find<Control>(frm, "txtSearch").Text = "返修测试空调";
            O5Forms.ClickButton(frm, "btnQuery");
            Assert.Equal(1, dgv.RowCount);
            state.SelectedItem = state.Properties.Items.Cast<object>().Single(i => i.ToString() == "客户返修_已受理");
            Assert.Equal(1, dgv.RowCount);
            state.SelectedItem = state.Properties.Items.Cast<object>().Single(i => i.ToString() == "维修报价_已报价");
            Assert.Equal(0, dgv.RowCount);
            frm.Close();
        }

        [Fact]
        public void Date_helper_adds_the_time_in_the_unit_chosen()
        {
            var frm = new DateTimeHelperFrm(null);
            frm.Show();
            Application.DoEvents();
            var unit = (DevExpress.XtraEditors.ComboBoxEdit)frm.Controls.Find("cboUnit", true)[0];
            var add = (DevExpress.XtraEditors.SpinEdit)frm.Controls.Find("txtAddTime", true)[0];
            var remind = (DateTimePicker)frm.Controls.Find("txtRemindDt", true)[0];
            unit.SelectedIndex = 0;
            add.Value = 2;
            Assert.InRange((remind.Value - DateTime.Now).TotalHours, 47.9, 48.1);
            unit.SelectedIndex = 2;
            Assert.InRange((remind.Value - DateTime.Now).TotalMinutes, 1.9, 2.1);
            frm.Close();
        }

        [Fact]
        public void Web_report_is_listed_as_new_and_its_attachment_cell_shows_its_photo()
        {
            byte[] png;
            using (var bmp = new Bitmap(40, 30))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                png = ms.ToArray();
            }
            var report = new ZalbeRio.Api.Data.DBBXCustomerRepairOrder
            {
                OrderGuid = Guid.NewGuid(), OrderDt = DateTime.Now, CustomerName = "网站报修客户", ProductName = "网站报修空调", ProductProblems = "不制冷",
                Quantity = 1, CreatedDt = DateTime.Now, UpdatedDt = DateTime.Now, CreatedUser = "web", UpdatedUser = "web",
                Images = new[] { new ZalbeRio.Api.Data.BXImage { Path = "", ImageName = "报修照片.png", Width = 40, Height = 30, Size = png.Length, Image = png } }
            };
            Assert.Equal(1, BXManager.AddFullProduct(report).Code);

            var list = new NotBaoXiuOrderListFrm();
            list.Show();
            Application.DoEvents();
            var dgv = Field<GridView>(list, "dgv");
            dgv.FocusedRowHandle = Enumerable.Range(0, dgv.RowCount).Single(i => (string)dgv.GetRowCellValue(i, "CustomerName") == "网站报修客户");
            Assert.Equal(1, dgv.GetRowCellValue(dgv.FocusedRowHandle, "AttachCount"));

            int rows = -1;
            bool shown = false;
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                var frm = Application.OpenForms.OfType<BXAttachInfoFrm>().FirstOrDefault();
                if (frm == null) return;
                rows = Field<GridView>(frm, "dgv").RowCount;
                shown = ((DevExpress.XtraEditors.PictureEdit)frm.Controls.Find("picPreview", true)[0]).Image != null;
                frm.Close();
            };
            timer.Start();
            typeof(NotBaoXiuOrderListFrm).GetMethod("onClick_ShowAttachInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, null });
            timer.Dispose();
            list.Close();
            Assert.Equal(1, rows);
            Assert.True(shown);
        }
    }
}
