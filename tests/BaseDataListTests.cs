using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// 基础资料 → 往来单位: the customer, supplier and shop lists add a record through its edit form (新增) and correct
    /// the selected one (修改); the customer list sets a customer's web password (修改密码). 基础信息 → 商品分类 adds a
    /// category that 商品资料's tree then shows, and 商品资料's search box filters the list by what is typed in it.
    /// </summary>
    [Collection("database")]
    public class BaseDataListTests
    {
        /// <summary>新增 through the list's edit form: the name typed in, 保存.</summary>
        private static void Add<TEdit>(Form list, string nameBox, string name) where TEdit : Form
        {
            Answering(() => ClickBar(list, "新增"), On<TEdit>(f =>
            {
                Find<Control>(f, nameBox).Text = name;
                ClickButton(f, "btnUpdate");
            }));
        }

        /// <summary>Adds a record, then corrects its address with 修改; returns the address the list then shows.</summary>
        private static object AddThenCorrect<TEdit>(Form list, string nameBox, string name, string nameColumn) where TEdit : Form
        {
            Show(list);
            Add<TEdit>(list, nameBox, name);
            UserRoleTests.FocusRow(list, nameColumn, name);
            Answering(() => ClickBar(list, "修改"), On<TEdit>(f =>
            {
                Find<Control>(f, "txtAddress").Text = "深圳市福田区";
                ClickButton(f, "btnUpdate");
            }));
            UserRoleTests.FocusRow(list, nameColumn, name);
            var dgv = (GridView)Find<GridControl>(list, "gc").MainView;
            object shown = dgv.GetRowCellValue(dgv.FocusedRowHandle, "Address");
            list.Close();
            return shown;
        }

        [Fact]
        public void Customer_is_corrected_from_the_customer_list()
        {
            Assert.Equal("深圳市福田区", AddThenCorrect<CustomerEditFrm>(new CustomerFrm(), "txtName", "列表测试客户", "CustomerName"));
            Assert.Equal("深圳市福田区", CustomerManager.GetByName("列表测试客户").Address);
        }

        [Fact]
        public void Supplier_is_corrected_from_the_supplier_list()
        {
            Assert.Equal("深圳市福田区", AddThenCorrect<SupplierEditFrm>(new SupplierFrm(), "txtSupplierName", "列表测试厂商", "SupplierName"));
            Assert.Equal("深圳市福田区", SupplierManager.Get("列表测试厂商").Address);
        }

        [Fact]
        public void Shop_is_corrected_from_the_shop_list()
        {
            Assert.Equal("深圳市福田区", AddThenCorrect<ShopEditFrm>(new ShopFrm(), "txtShopName", "列表测试门店", "ShopName"));
            Assert.Equal("深圳市福田区", ShopManager.GetList().Single(s => s.ShopName == "列表测试门店").Address);
        }

        [Fact]
        public void Customer_web_password_is_set_from_the_customer_list()
        {
            var list = new CustomerFrm();
            Show(list);
            Add<CustomerEditFrm>(list, "txtName", "密码测试客户");
            UserRoleTests.FocusRow(list, "CustomerName", "密码测试客户");
            Answering(() => ClickBar(list, "修改密码"), On<CustomerPasswordFrm>(f =>
            {
                Find<Control>(f, "txtPassword").Text = "abc123";
                ClickButton(f, "btnOK");
            }));
            list.Close();
            Assert.Equal("abc123", CustomerManager.GetCustomerRealPassword(CustomerManager.GetByName("密码测试客户").Password));
        }

        [Fact]
        public void Password_of_a_customer_deleted_meanwhile_is_reported_not_set()
        {
            var list = new CustomerFrm();
            Show(list);
            Add<CustomerEditFrm>(list, "txtName", "密码删除客户");
            UserRoleTests.FocusRow(list, "CustomerName", "密码删除客户");
            string message = null;
            Answering(() => ClickBar(list, "修改密码"), On<Form>(box =>
            {
                message = string.Join("|", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                box.Close();
            }), On<CustomerPasswordFrm>(f =>
            {
                CustomerManager.Delete(new List<int> { CustomerManager.GetByName("密码删除客户").CustomerId });
                Find<Control>(f, "txtPassword").Text = "abc123";
                try { ClickButton(f, "btnOK"); }
                finally { f.Close(); }
            }));
            list.Close();
            Assert.Contains("密码修改失败", message);
        }

        [Fact]
        public void Product_category_added_under_base_data_shows_in_the_product_tree()
        {
            using (var main = new MainFrm())
            {
                Answering(() => main.ItemClick(ModuleID.ProductCategory), On<BaseCategoryInfoEditFrm>(f =>
                {
                    Find<Control>(f, "txtTitle").Text = "手机配件";
                    ClickButton(f, "btnUpdate");
                    ClickButton(f, "btnCancel");
                }));
            }
            var products = new SaleOrderSelectSingleHelperFrm();
            Show(products);
            var tree = Find<TreeView>(products, "tvw");
            var names = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
            products.Close();
            Assert.Contains("手机配件", names);
        }

        [Fact]
        public void Product_list_search_box_filters_by_name_and_clearing_it_shows_all()
        {
            string name = "搜索测试" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
            StockOrderTests.NewProduct(name);
            StockOrderTests.NewProduct("搜索测试其他");
            var products = new SaleOrderSelectSingleHelperFrm();
            Show(products);
            var dgv = (GridView)Find<GridControl>(products, "gc").MainView;
            int all = dgv.RowCount;
            var search = Find<TextEdit>(products, "txtSearch");
            System.Func<string, int> typed = text =>
            {
                search.Text = text;
                for (int i = 0; i < 20; i++) { Pump(); System.Threading.Thread.Sleep(60); }
                return dgv.RowCount;
            };
            Assert.Equal(1, typed(name.Substring(2)));
            Assert.Equal(name, dgv.GetRowCellValue(0, "ProductName"));
            Assert.Equal(all, typed(""));
            products.Close();
            Assert.True(all >= 2);
        }
    }
}
