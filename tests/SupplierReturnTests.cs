using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// Products coming back from the supplier: a customer's product taken in (audited) and sent to a supplier (audited)
    /// is returned, exchanged or its return deleted again, through SuppReturnOrderManager as the return forms call it,
    /// and once through the return order form itself (Xvfb).
    /// </summary>
    [Collection("database")]
    public class SupplierReturnTests
    {
        private static TWarehouse Warehouse
        {
            get { return DbContextHelper.InsDbContext.TWarehouse.OrderBy(w => w.WarehouseId).First(); }
        }

        /// <summary>Takes the products in from a customer and sends them to a new supplier; returns the supplier.</summary>
        private static TSupplier AtSupplier(int nextStateId, params string[] serialNumbers)
        {
            var db = DbContextHelper.InsDbContext;
            var now = DateTime.Now;
            var supplier = db.TSupplier.Create();
            supplier.SupplierCode = "S" + serialNumbers[0];
            supplier.SupplierName = "厂商" + serialNumbers[0];
            supplier.CreatedDt = now;
            supplier.UpdatedDt = now;
            supplier.Enabled = true;
            db.TSupplier.Add(supplier);
            var product = db.TProduct.Create();
            product.ProductCode = "P" + serialNumbers[0];
            product.ProductName = "笔记本电脑";
            product.CreatedDt = now;
            product.UpdatedDt = now;
            product.Enabled = true;
            db.TProduct.Add(product);
            db.SaveChanges();

            var intake = new TCustomerReturnOrder { OrderCode = "K" + serialNumbers[0], OrderDt = now, CustomerName = "张三", WarehouseId = Warehouse.WarehouseId, WarehouseName = Warehouse.WarehouseName };
            var intakeRows = serialNumbers.Select(sn => new VCustomerReturnOrderDetails { SerialNumber = sn, ProductGuid = "G" + sn, BarCode = "B" + sn, ProductId = product.ProductId, ProductName = product.ProductName, Price = 100, GoodType = 2, ReceiveDt = now }).ToList();
            Assert.Equal(1, CustomerReturnOrderManager.AddOrder(intake, intakeRows).Code);
            Assert.Equal(1, CustomerReturnOrderManager.CheckYes(intake.OrderId).Code);

            var send = new TSendSupplierOrder { OrderDt = now, WarehouseId = Warehouse.WarehouseId, WarehouseName = Warehouse.WarehouseName, SupplierId = supplier.SupplierId, SupplierName = supplier.SupplierName };
            var sendRows = serialNumbers.Select(sn => new VSendSupplierOrderDetails { SerialNumber = sn, ProductGuid = "G" + sn, CommodityType = CommodityType.Customer.GetValue(), SendDt = now, NextStateId = nextStateId }).ToList();
            Assert.Equal(1, SendSuppOrderManager.AddOrder(send, sendRows).Code);
            Assert.Equal(1, SendSuppOrderManager.CheckYes(send.OrderId).Code);
            return supplier;
        }

        private static TSupplierReturnOrder NewOrder(TSupplier supplier)
        {
            return new TSupplierReturnOrder
            {
                OrderCode = SuppReturnOrderManager.GetNewOrderCode(-1),
                OrderDt = DateTime.Now,
                SupplierId = supplier.SupplierId,
                SupplierName = supplier.SupplierName,
                InWarehouseId = Warehouse.WarehouseId,
                InWarehouseName = Warehouse.WarehouseName,
                OutWarehouseId = Warehouse.WarehouseId,
                OutWarehouseName = Warehouse.WarehouseName
            };
        }

        /// <summary>A product row as the return form hands it in (its row type is the check direction of its next state).</summary>
        private static VSupplierReturnOrderDetails Returned(string sn, int nextStateId)
        {
            return new VSupplierReturnOrderDetails
            {
                SerialNumber = sn,
                ProductGuid = "G" + sn,
                ReturnType = OrderReturnType.Default.GetValue(),
                StateId = RepairState.SupplierReturn.GetValue(),
                NextStateId = nextStateId,
                CRK = RepairStateManager.Get(nextStateId).CheckCRK,
                CommodityType = CommodityType.Customer.GetValue(),
                GoodType = 2
            };
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static TStockDetails Stock(string sn)
        {
            return DbContextHelper.InsDbContext.TStockDetails.AsNoTracking().Single(s => s.SerialNumber == sn);
        }

        private static TProductState State(string sn)
        {
            return DbContextHelper.InsDbContext.TProductState.AsNoTracking().Single(s => s.SerialNumber == sn);
        }

        [Fact]
        public void Audited_return_puts_the_product_back_in_stock_waiting_for_the_customer()
        {
            var supplier = AtSupplier(RepairState.SupplierReturn.GetValue(), "RT-1");
            Assert.NotNull(OrderHelperManager.GetCanSupplierRetunByCode(0, supplier.SupplierId, "BRT-1"));

            var order = NewOrder(supplier);
            Assert.Equal(1, SuppReturnOrderManager.AddOrder(order, new List<VSupplierReturnOrderDetails> { Returned("RT-1", RepairState.SendCust.GetValue()) }).Code);
            Assert.Equal(0, Stock("RT-1").StockQuantity);
            Assert.Equal(1, SuppReturnOrderManager.CheckYes(order.OrderId).Code);

            Assert.Equal(1, Stock("RT-1").StockQuantity);
            Assert.Equal(2, Stock("RT-1").GoodType);
            Assert.Equal(RepairState.SupplierReturn.GetValue(), State("RT-1").StateId);
            Assert.True(State("RT-1").CheckState);
            Assert.Null(OrderHelperManager.GetCanSupplierRetunByCode(0, null, "BRT-1"));
            Assert.NotNull(OrderHelperManager.GetCanSendCustomerByCode(0, null, "BRT-1"));
        }

        [Fact]
        public void Audited_exchange_puts_the_new_product_in_stock_and_leaves_the_old_one_with_the_supplier()
        {
            var supplier = AtSupplier(RepairState.SupplierReturn_ExChanged.GetValue(), "EX-1");
            var product = DbContextHelper.InsDbContext.TProduct.Single(p => p.ProductCode == "PEX-1");
            var rows = new List<VSupplierReturnOrderDetails>
            {
                new VSupplierReturnOrderDetails { SerialNumber = "EX-1", ProductGuid = "GEX-1", ReturnType = OrderReturnType.Exchanged.GetValue(), CRK = CRK.Out.GetValue(), StateId = RepairState.SupplierReturn_ExChanged.GetValue(), NextStateId = RepairState.SendCust_ExChanged.GetValue(), CommodityType = CommodityType.Customer.GetValue(), GoodType = 2 },
                new VSupplierReturnOrderDetails { SerialNumber = "EX-NEW", ProductGuid = "GEX-NEW", ProductId = product.ProductId, ProductName = product.ProductName, Quantity = 1, ReturnType = OrderReturnType.Exchanged.GetValue(), CRK = CRK.In.GetValue(), CommodityType = CommodityType.Own.GetValue(), GoodType = 1 }
            };
            var order = NewOrder(supplier);
            Assert.Equal(1, SuppReturnOrderManager.AddOrder(order, rows).Code);
            Assert.Equal(0, Stock("EX-NEW").StockQuantity);
            Assert.Equal(1, SuppReturnOrderManager.CheckYes(order.OrderId).Code);

            Assert.Equal(1, Stock("EX-NEW").StockQuantity);
            Assert.Equal("GEX-NEW", Stock("EX-NEW").ProductGuid);
            Assert.Equal(Warehouse.WarehouseId, Stock("EX-NEW").WarehouseId);
            Assert.Equal(0, Stock("EX-1").StockQuantity);
            Assert.Equal(RepairState.SupplierReturn_ExChanged.GetValue(), State("EX-1").StateId);
            Assert.Equal(RepairState.SendCust_ExChanged.GetValue(), State("EX-1").NextStateId);
        }

        [Fact]
        public void Deleting_an_unaudited_return_keeps_the_product_waiting_for_the_supplier()
        {
            var supplier = AtSupplier(RepairState.SupplierReturn.GetValue(), "DL-1");
            var order = NewOrder(supplier);
            Assert.Equal(1, SuppReturnOrderManager.AddOrder(order, new List<VSupplierReturnOrderDetails> { Returned("DL-1", RepairState.Notice_Pickup.GetValue()) }).Code);
            Assert.Null(OrderHelperManager.GetCanSupplierRetunByCode(0, null, "BDL-1"));

            Assert.Equal(1, SuppReturnOrderManager.DeleteOrder(order.OrderId).Code);

            Assert.Equal(0, Stock("DL-1").StockQuantity);
            Assert.NotNull(OrderHelperManager.GetCanSupplierRetunByCode(0, null, "BDL-1"));
        }

        [Fact]
        public void Return_form_takes_a_scanned_product_of_the_supplier_saves_and_audits_it()
        {
            var supplier = AtSupplier(RepairState.SupplierReturn.GetValue(), "FM-1");
            var frm = new SupplierReturnOrderFrm(0, "FM-1");
            var answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.Modal) open.DialogResult = DialogResult.OK;
                }
            };
            answer.Start();
            try
            {
                frm.Show();
                Application.DoEvents();
                Assert.Equal(supplier.SupplierName, frm.Controls.Find("cboSupplier", true).Single().Text);

                var barCode = frm.Controls.Find("txtBarCode", true).Single();
                barCode.Text = "BFM-1";
                barCode.Focus();
                var key = new Message();
                typeof(SupplierReturnOrderFrm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { key, Keys.Return });
                var dgv = (GridView)typeof(SupplierReturnOrderFrm).GetField("dgv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                Assert.Equal(1, dgv.RowCount);
                Assert.Equal("GFM-1", dgv.GetRowCellValue(0, "ProductGuid"));

                Descendants(frm).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "barItem_Update").PerformClick();
                Application.DoEvents();
            }
            finally
            {
                answer.Stop();
                frm.Close();
            }

            var saved = DbContextHelper.InsDbContext.TSupplierReturnOrder.AsNoTracking().Single(o => o.SupplierId == supplier.SupplierId);
            Assert.True(saved.CheckState);
            Assert.Equal(1, saved.TotalQuantity);
            Assert.Equal(1, Stock("FM-1").StockQuantity);
        }
    }
}
