using System.Linq;
using Xunit;
using ZalbeRio.BLL;

namespace Tests
{
    /// <summary>
    /// The menu tree MainFrm builds (CreateMenuPage → CreateMenuGroup → CreateMenuBarItem): pages from TMainMenu, groups
    /// from TMenuGroup, buttons from TGroupModule ⨝ TModule, each button opening its module's form by name.
    /// </summary>
    [Collection("database")]
    public class MenuTests
    {
        [Fact]
        public void Seeded_menu_tree_holds_the_modules_of_the_jobs()
        {
            var tree = MenuManager.GetMenu().ToDictionary(
                page => page.Title,
                page => MenuManager.GetGroup(page.MenuId).SelectMany(g => MenuManager.GetModule(g.GroupId)).ToList());

            Assert.Equal(new[] { "返修", "报价", "送修", "退货", "发货", "库存", "销售", "财务", "基础资料", "系统设置" }, tree.Keys);
            Assert.Equal(new[] { "NotBaoXiuOrderList", "BaoXiuOrderList", "SelfRepairOrder_Add", "CustomerReturnOrderList", "CustomerOrderQueryList" },
                tree["返修"].Select(m => m.ModuleId));
            Assert.Contains("ShippingOrderList", tree["发货"].Select(m => m.ModuleId));
            Assert.Contains("Role", tree["系统设置"].Select(m => m.ModuleId));
            Assert.All(tree.Values, modules => Assert.NotEmpty(modules));

            // a click opens the module through ModuleManager.Get (CommonHelper.CreateMDIForm): every button names a form
            foreach (var module in tree.Values.SelectMany(v => v).Where(m => m.ModuleId != "LoginOut"))
            {
                Assert.Equal(module.FormName, ModuleManager.Get(module.ModuleId).FormName);
                Assert.EndsWith("Frm", module.FormName);
            }
        }
    }
}
