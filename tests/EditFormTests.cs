using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// The edit-form bases as the base-data forms use them: the record id chooses a new record (Add) or the stored one
    /// (LoadData), 保存 saves through UpdateData and tells the opener (DataChanged), a refused save keeps the form open.
    /// Forms are shown on the test thread (Xvfb) and their buttons clicked.
    /// </summary>
    [Collection("database")]
    public class EditFormTests
    {
        private static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true).Single();
        }

        private static void Show(Form frm)
        {
            frm.Show();
            Application.DoEvents();
        }

        /// <summary>Clicks a SimpleButton of the form (its inner button); message boxes it raises are answered OK.</summary>
        private static void Click(Form frm, string name)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.Modal) open.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            ((Button)Find<Control>(frm, name).Controls[0]).PerformClick();
            timer.Stop();
            Application.DoEvents();
        }

        [Fact]
        public void Customer_form_adds_a_new_customer_then_loads_and_updates_it_by_its_id()
        {
            var add = new CustomerEditFrm();
            bool changed = false;
            add.DataChanged += e => changed = e.Changed;
            Show(add);
            Assert.True(Find<CheckEdit>(add, "chkAutoCode").Checked);
            Assert.Equal("普通客户", Find<Control>(add, "cboCustomerCategory").Text);
            Find<Control>(add, "txtName").Text = "编辑窗体测试客户";
            Click(add, "btnUpdate");

            var saved = DbContextHelper.InsDbContext.TCustomer.Single(x => x.CustomerName == "编辑窗体测试客户");
            Assert.True(changed);
            Assert.Equal(DialogResult.OK, add.DialogResult);
            Assert.False(add.Visible);

            var edit = new CustomerEditFrm(saved.CustomerId);
            Show(edit);
            Assert.Equal("编辑窗体测试客户", Find<Control>(edit, "txtName").Text);
            Assert.Equal(saved.CustomerCode, Find<Control>(edit, "txtCode").Text);
            Assert.False(Find<CheckEdit>(edit, "chkAutoCode").Visible);
            Find<Control>(edit, "txtAddress").Text = "深圳市南山区";
            Click(edit, "btnUpdate");

            Assert.Equal("深圳市南山区", CustomerManager.Get(saved.CustomerId).Address);
            Assert.Equal(1, DbContextHelper.InsDbContext.TCustomer.Count(x => x.CustomerName == "编辑窗体测试客户"));
        }

        [Fact]
        public void Save_without_the_required_name_keeps_the_form_open_and_saves_nothing()
        {
            int before = DbContextHelper.InsDbContext.TSupplier.Count();
            var frm = new SupplierEditFrm();
            bool changed = false;
            frm.DataChanged += e => changed = true;
            Show(frm);
            Click(frm, "btnUpdate");

            Assert.True(frm.Visible);
            Assert.False(changed);
            Assert.Equal(before, DbContextHelper.InsDbContext.TSupplier.Count());
            frm.Close();
        }

        [Fact]
        public void Base_info_form_stays_open_after_saving_for_the_next_entry()
        {
            // the module whose base info the form edits (the seed has no row for CustomerType)
            var context = DbContextHelper.InsDbContext;
            if (!context.TModule.Any(x => x.ModuleId == ModuleID.CustomerType))
            {
                context.TModule.Add(new TModule { ModuleId = ModuleID.CustomerType, FormName = "BaseInfoEditFrm", Title = "客户性质", MenuTitle = "客户性质", Enabled = true, FormParameters = 1 });
                context.SaveChanges();
            }
            var frm = new BaseInfoEditFrm(ModuleID.CustomerType);
            int changes = 0;
            frm.DataChanged += e => changes++;
            Show(frm);
            Find<Control>(frm, "txtTitle").Text = "批发客户";
            Click(frm, "btnUpdate");
            Assert.True(frm.Visible);
            Assert.Equal("", Find<Control>(frm, "txtTitle").Text);
            Find<Control>(frm, "txtTitle").Text = "零售客户";
            Click(frm, "btnUpdate");
            frm.Close();

            Assert.Equal(2, changes);
            var names = BaseInfoManager.GetListItem(ModuleID.CustomerType, true).Select(x => x.Name).ToList();
            Assert.Contains("批发客户", names);
            Assert.Contains("零售客户", names);
        }

        [Fact]
        public void Warehouse_form_adds_a_warehouse_with_a_new_code_and_refuses_a_second_of_the_same_name()
        {
            var add = new WarehouseEditFrm(0);
            Show(add);
            Find<Control>(add, "txtName").Text = "编辑窗体测试仓库";
            Click(add, "btnUpdate");
            var saved = DbContextHelper.InsDbContext.TWarehouse.Single(x => x.WarehouseName == "编辑窗体测试仓库");
            Assert.False(string.IsNullOrEmpty(saved.WarehouseCode));
            Assert.Equal(UserManager.CurrentShopId, saved.ShopId);

            var again = new WarehouseEditFrm(0);
            Show(again);
            Find<Control>(again, "txtName").Text = "编辑窗体测试仓库";
            Click(again, "btnUpdate");
            Assert.True(again.Visible);
            again.Close();
            Assert.Equal(1, DbContextHelper.InsDbContext.TWarehouse.Count(x => x.WarehouseName == "编辑窗体测试仓库"));
        }

        [Fact]
        public void User_list_shows_the_users_and_refuses_to_delete_the_system_user()
        {
            var frm = new UserFrm();
            Show(frm);
            var dgv = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(frm, "gc").MainView;
            dgv.FocusedRowHandle = Enumerable.Range(0, dgv.RowCount).Single(i => (int)dgv.GetRowCellValue(i, "UserId") == 1);
            SendCustomerOrderTests.Answering(() => SendCustomerOrderTests.ClickBar(frm, "删除"));
            frm.Close();
            Assert.NotNull(UserManager.GetById(1));
        }

        [Fact]
        public void User_edited_from_the_list_keeps_its_birthday_entry_and_dimission_dates()
        {
            DateTime birthday = new DateTime(1990, 5, 6), entryDt = new DateTime(2015, 3, 1), dimissionDt = new DateTime(2020, 7, 8);
            int departmentId = DbContextHelper.InsDbContext.TBaseCategoryInfo.First(c => c.CategoryName == "售后部").CategoryId;
            UserManager.Add("KF18", "日期用户", "111", 1, "试用门店", departmentId, "", "", "", "", "", "", 0, birthday, "", "", "", entryDt, false, dimissionDt, "", true, true);
            int userId = UserManager.GetByCode("KF18").UserId;
            var users = new UserFrm();
            Show(users);
            UserRoleTests.FocusRow(users, "UserId", userId);
            O5Forms.Answering(() => O5Forms.ClickBar(users, "修改"), O5Forms.On<UserEditFrm>(f =>
            {
                Click(f, "btnUpdate");
                if (f.Visible) f.Close();
            }));
            users.Close();

            var user = UserManager.GetByCode("KF18");
            Assert.Equal(new DateTime?[] { birthday, entryDt, dimissionDt }, new[] { user.Birthday, user.EntryDt, user.DimissionDt });
        }
    }
}
