using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using static Tests.SendSupplierOrderFormTests;

namespace Tests
{
    /// <summary>
    /// The lists of 送修厂商: products waiting to be sent (待送修, its 新增 opens a send order) and the send orders
    /// (送修单列表: 弃审, then 删除 takes the product back to the step before 送修).
    /// </summary>
    [Collection("database")]
    public class SendSupplierOrderListTests
    {
        private static List<T> Rows<T>(Form frm)
        {
            return (List<T>)Find<GridControl>(frm, "gcMain").DataSource;
        }

        [Fact]
        public void Waiting_list_shows_the_product_and_its_new_opens_a_send_order()
        {
            string sn = ReceiveProductToSend("SN-LIST-1");
            var list = new NotSendSupplierOrderListFrm();
            list.Show();
            Application.DoEvents();
            Assert.Contains(sn, Rows<VFullOrderList>(list).Select(x => x.SerialNumber));

            Form opened = null;
            Click(list, "barItem_Add", f => { opened = f; f.Close(); });
            list.Close();
            Assert.IsType<SendSupplierOrderFrm>(opened);
        }

        [Fact]
        public void Send_order_list_shows_the_order_and_check_no_then_delete_take_the_product_back_a_step()
        {
            string sn = ReceiveProductToSend("SN-LIST-2");
            int supplierId = AddSupplier("列表测试厂商");
            var order = new ZalbeRio.Data.TSendSupplierOrder { OrderDt = System.DateTime.Now, WarehouseId = 1, WarehouseName = "默认仓库", SupplierId = supplierId, SupplierName = "列表测试厂商", OrderUser = "admin" };
            var product = OrderHelperManager.GetCanSendSupplierByCode(1, sn);
            var detail = new VSendSupplierOrderDetails { SerialNumber = sn, ProductGuid = product.ProductGuid, NextStateId = (int)RepairState.SupplierReturn };
            Assert.Equal(1, SendSuppOrderManager.AddOrder(order, new List<VSendSupplierOrderDetails> { detail }).Code);
            Assert.Equal(1, SendSuppOrderManager.CheckYes(order.OrderId).Code);

            var list = new SendSupplierOrderListFrm();
            list.Show();
            Application.DoEvents();
            var view = Find<GridControl>(list, "gcMain").MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            view.FocusedRowHandle = Rows<VSendSupplierOrderList>(list).FindIndex(x => x.SerialNumber == sn);
            Assert.Equal(order.OrderCode, Rows<VSendSupplierOrderList>(list)[view.FocusedRowHandle].OrderCode);

            Click(list, "barItem_CheckNo");
            Assert.False(SendSuppOrderManager.GetOrderHeader(order.OrderId).CheckState);
            view.FocusedRowHandle = Rows<VSendSupplierOrderList>(list).FindIndex(x => x.SerialNumber == sn);
            Click(list, "barItem_Delete");
            list.Close();

            Assert.Null(SendSuppOrderManager.GetOrderHeader(order.OrderId));
            Assert.Equal(RepairState.CustomerReturn, ProductStateManager.GetRepairState(sn));
        }
    }
}
