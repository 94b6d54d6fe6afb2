using System.Linq;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;

namespace Tests
{
    /// <summary>
    /// The menus MainFrm builds (CreatedMainMenu → CreateMenuPage → CreateMenuGroup → CreateMenuBarItem): ribbon pages
    /// from TMainMenu, groups from TMenuGroup, buttons from TGroupModule ⨝ TModule, each button opening its module's form.
    /// </summary>
    [Collection("database")]
    public class MenuTests
    {
        [Fact]
        public void Main_window_builds_its_ribbon_from_the_seeded_modules_of_the_jobs()
        {
            using (var main = new MainFrm())
            {
                main.CreatedMainMenu();
                var ribbon = (RibbonControl)typeof(MainFrm).GetField("ribMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                var pages = ribbon.Pages.Cast<RibbonPage>().ToList();
                var tree = pages.ToDictionary(p => p.Text, p => p.Groups.Cast<RibbonPageGroup>()
                    .SelectMany(g => g.ItemLinks.Cast<BarItemLink>()).Select(l => l.Item.Tag as string).ToList());

                Assert.Equal(new[] { "返修", "报价", "送修", "退货", "发货", "库存", "销售", "财务", "基础资料", "系统设置" }, tree.Keys);
                Assert.Equal(new[] { "NotBaoXiuOrderList", "BaoXiuOrderList", "SelfRepairOrder_Add", "CustomerReturnOrderList", "CustomerOrderQueryList" }, tree["返修"]);
                Assert.Contains("ShippingOrderList", tree["发货"]);
                Assert.Contains("Role", tree["系统设置"]);

                // a click opens the module through ModuleManager.Get (CommonHelper.CreateMDIForm): each names a form of the program
                var missing = tree.Values.SelectMany(v => v).Where(m => m != "LoginOut")
                    .Select(m => ModuleManager.Get(m).FormName)
                    .Where(f => typeof(MainFrm).Assembly.GetType("RaldeRel." + f) == null);
                Assert.Empty(missing);
            }
        }
    }
}
