using System;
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
    /// Money: a fee line is added to a product (费用管理 → 新增 → 客户订单费用); a receipt order (收款单) from the customer
    /// takes the product's open fee from the picker, is saved and audited (保存 saves and audits), and the fee is received.
    /// </summary>
    [Collection("database")]
    public class MoneyOrderTests
    {
        /// <summary>Picks the type in 收付科目's type picker, types the name and saves; returns the message box shown, if any.</summary>
        private static string SaveSubject(PaySubjectEditFrm edit, string type, string name)
        {
            var subject = Find<ComboBoxEdit>(edit, "cboSubject");
            var plus = subject.Controls.Cast<System.Windows.Forms.Control>().Single(c => c.GetType().Name == "EditorButtonControl");
            var press = typeof(System.Windows.Forms.Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Answering(() => press.Invoke(plus, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 2, 2, 0) }), On<DataHelperFrm>(h =>
            {
                var rows = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)h.Controls.Find("gc", true).Single()).MainView;
                rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).FirstOrDefault(i => (string)rows.GetRowCellValue(i, "Name") == type);
                ClickButton(h, "btnSelect");
            }));
            Find<TextEdit>(edit, "txtDesc").Text = name;
            string message = null;
            Answering(() => ClickButton(edit, "btnUpdate"), On<System.Windows.Forms.Form>(box =>
            {
                message = string.Join("|", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                box.Close();
            }));
            return message;
        }

        [Fact]
        public void Pay_subject_added_as_receivable_is_offered_in_a_products_fee_form()
        {
            var edit = new PaySubjectEditFrm();
            Show(edit);
            SaveSubject(edit, "应收", "检测费");
            edit.Close();

            var frm = new ProductPaymentFrm(ObjectType.Customer, SendCustomerOrderTests.WaitingProduct(RepairState.SendCust));
            Show(frm);
            string[] offered = null;
            string type = null;
            Answering(() => ClickButton(frm, "btnNew"), On<OrderFeeFrm>(f =>
            {
                type = Find<ComboBoxEdit>(f, "cboSubject").Text;
                offered = Find<ComboBoxEdit>(f, "cboFeeName").Properties.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                f.Close();
            }));
            frm.Close();
            Assert.Equal("应收", type);
            Assert.Contains("检测费", offered);
        }

        [Fact]
        public void Pay_subject_name_repeated_under_its_type_is_refused_and_saved_under_the_other_type()
        {
            var edit = new PaySubjectEditFrm();
            Show(edit);
            Assert.Null(SaveSubject(edit, "应收", "Diag fee"));
            Assert.Contains("反射异常：", SaveSubject(edit, "应收", "Diag fee"));
            Assert.Null(SaveSubject(edit, "应付", "Diag fee"));
            edit.Close();
            var saved = DbContextHelper.InsDbContext.TBaseInfo.Where(i => i.ModuleId == ModuleID.PaySubject && i.InfoName == "Diag fee").Select(i => i.Code).ToList();
            Assert.Equal(new[] { (int)Subject.应收, (int)Subject.应付 }, saved.OrderBy(c => c));
        }

        [Fact]
        public void Fee_line_added_to_a_customers_product()
        {
            string sn = SendCustomerOrderTests.WaitingProduct(RepairState.SendCust);
            var frm = new ProductPaymentFrm(ObjectType.Customer, sn);
            Show(frm);
            Answering(() => ClickButton(frm, "btnNew"), On<OrderFeeFrm>(f =>
            {
                Find<ComboBoxEdit>(f, "cboFeeName").Text = "维修费";
                Find<TextEdit>(f, "txtFeeMoney").Text = "150";
                ClickButton(f, "btnNew");
            }));

            var fee = DbContextHelper.InsDbContext.TProductFeeDetails.Single(d => d.SerialNumber == sn);
            Assert.Equal("维修费", fee.FeeName);
            Assert.Equal(150m, fee.ReceivablePayable);
            Assert.Equal(150m, DbContextHelper.InsDbContext.TProductFee.Single(f => f.SerialNumber == sn && f.ObjectType == 2).TotalMoney);
            frm.Close();
        }

        [Fact]
        public void Receipt_order_from_a_customer_is_saved_audited_and_the_fee_is_received()
        {
            string sn = SendCustomerOrderTests.WaitingProduct(RepairState.SendCust);
            var fee = new VProductFeeDetails { OrderDt = DateTime.Now, SubjectId = Subject.应收.GetValue(), FeeName = "维修费", ReceivablePayable = 200, Remark = "" };
            Assert.Equal(1, ProductFeeManager.Add(ObjectType.Customer, sn, fee).Code);
            var db = DbContextHelper.InsDbContext;
            int returnOrderId = db.TCustomerReturnOrderDetails.First(d => d.SerialNumber == sn).OrderId;
            int customerId = db.TCustomerReturnOrder.Single(o => o.OrderId == returnOrderId).CustomerId;

            var frm = new ReceiveMoneyOrderFrm(ObjectType.Customer);
            Show(frm);
            var customer = Find<ComboBoxEdit>(frm, "cboObjectName");
            customer.Tag = customerId;
            customer.Text = "取回测试客户";
            Find<ComboBoxEdit>(frm, "cboSummary").Text = "维修收款";
            Find<ComboBoxEdit>(frm, "cboPayUser").Text = "张三";
            Find<ComboBoxEdit>(frm, "cboReceiveUser").Text = "管理员";
            Find<ComboBoxEdit>(frm, "cboReceiveMode").Text = "现金";
            Answering(() => ClickButton(frm, "btnNewProduct"), On<OrderSelectHelperFrm>(ChooseAll));
            Assert.Equal(200m, Find<SpinEdit>(frm, "txtTotalMoney").Value);
            Answering(() => ClickBar(frm, "保存"));

            var detail = DbContextHelper.InsDbContext.TPaymentOrderDetails.Single(d => d.SerialNumber == sn);
            var order = DbContextHelper.InsDbContext.TPaymentOrder.Single(o => o.OrderId == detail.OrderId);
            Assert.True(order.CheckState);
            Assert.Equal(200m, order.TotalMoney);
            Assert.Equal(0m, DbContextHelper.InsDbContext.TProductFee.Single(f => f.SerialNumber == sn && f.ObjectType == 2).TotalMoney);
            frm.Close();
        }
    }
}
