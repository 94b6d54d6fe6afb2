using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// The managers as the forms call them, reading and writing through EF on the stand-in database.
    /// </summary>
    [Collection("database")]
    public class DatabaseTests
    {
        private static int AddCustomer(string name, string mobile)
        {
            int id;
            Guid guid;
            var ret = CustomerManager.Add(CustomerManager.GetNewCode(0), name, 0, 0, "", 0, "", 0, "地址", "", "联系人",
                mobile, "", "", "", "", "", "", "", "", "", true, false, out id, out guid);
            Assert.Equal(1, ret.Code);
            return id;
        }

        [Fact]
        public void Customer_is_added_found_paged_updated_and_deleted()
        {
            int first = AddCustomer("深圳华强电子", "13800000001");
            int second = AddCustomer("深圳华强通讯", "13800000002");

            int total;
            var found = CustomerManager.GetList(new WCustomer { CustomerName = "华强" }, 1, 10, out total);
            Assert.Equal(2, total);
            Assert.Equal(new[] { first, second }.OrderBy(i => i), found.Select(x => x.CustomerId).OrderBy(i => i));

            var page2 = CustomerManager.GetList(new WCustomer { CustomerName = "华强" }, 2, 1, out total);
            Assert.Equal(2, total);
            Assert.Single(page2);

            Assert.True(CustomerManager.ExistsName(0, "深圳华强电子"));
            Assert.False(CustomerManager.ExistsName(first, "深圳华强电子"));

            Guid guid;
            var c = CustomerManager.Get(first);
            CustomerManager.Update(first, c.CustomerCode, "深圳华强电子有限公司", 0, 0, "", 0, "", 0, "新地址", "", "联系人",
                c.Mobile, "", "", "", "", "", "", "", "", "", true, false, out guid);
            Assert.Equal("新地址", CustomerManager.Get(first).Address);

            Assert.Equal(2, CustomerManager.Delete(new List<int> { first, second }));
            Assert.Null(CustomerManager.Get(first));
            Assert.Empty(CustomerManager.GetList(new WCustomer { CustomerName = "华强" }, 1, 10, out total));
        }

        [Fact]
        public void UpdateEnabled_switches_only_the_listed_rows()
        {
            int a = AddCustomer("启用测试甲", "13900000001");
            int b = AddCustomer("启用测试乙", "13900000002");

            Assert.Equal(1, CustomerManager.UpdateEnabled(new List<int> { a }, false));

            Assert.False(CustomerManager.Get(a).Enabled);
            Assert.True(CustomerManager.Get(b).Enabled);
            Assert.Equal(a, CustomerManager.Get(a).CustomerId);
        }

        [Fact]
        public void IsCanDelete_refuses_ids_that_another_table_still_uses()
        {
            int used = AddCustomer("删除测试甲", "13700000001");
            int free = AddCustomer("删除测试乙", "13700000002");
            var db = DbContextHelper.InsDbContext;
            db.TCustomerReturnOrder.Add(new TCustomerReturnOrder { OrderCode = "KHFX-T1", CustomerId = used, OrderDt = DateTime.Now, CreatedDt = DateTime.Now, UpdatedDt = DateTime.Now });
            db.SaveChanges();

            Assert.False(BaseManager.IsCanDelete(new List<int> { used }, "TCustomerReturnOrder", "CustomerId"));
            Assert.False(BaseManager.IsCanDelete(new List<int> { used, free }, "TCustomerReturnOrder", "CustomerId"));
            Assert.True(BaseManager.IsCanDelete(new List<int> { free }, "TCustomerReturnOrder", "CustomerId"));
        }

        [Fact]
        public void Server_time_comes_from_the_database_clock()
        {
            var now = BaseManager.GetServerDateTime();
            Assert.InRange(now, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void Product_state_goes_back_to_the_last_audited_step_when_a_step_is_removed()
        {
            const string sn = "SN-STATE-1";
            var db = DbContextHelper.InsDbContext;
            Assert.Equal(RepairState.Cancel, ProductStateManager.GetRepairState(sn));

            var received = RepairStateManager.Get(db, (int)RepairState.CustomerReturn);
            ProductStateManager.Update(db, sn, 0, received, (int)RepairState.RepairQuote);
            Assert.Equal(1, ProductStateManager.CheckYes(db, sn, received.StateId).Code);
            Assert.Equal(RepairState.CustomerReturn, ProductStateManager.GetRepairState(sn));

            var quoted = RepairStateManager.Get(db, (int)RepairState.RepairQuote);
            ProductStateManager.Update(db, sn, 0, quoted, (int)RepairState.SendSupplier);
            Assert.Equal(RepairState.RepairQuote, ProductStateManager.GetRepairState(sn));

            Assert.Equal(1, ProductStateManager.Delete(db, sn).Code);
            Assert.Equal(RepairState.CustomerReturn, ProductStateManager.GetRepairState(sn));
        }
    }
}
