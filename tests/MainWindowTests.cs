using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldeRel;
using Xunit;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// The main window as the login leaves it: the start page's process pictures each open their form; the navigation
    /// tree shows its groups, and 导航栏刷新 (its right-click menu) counts what waits in each.
    /// </summary>
    [Collection("database")]
    public class MainWindowTests
    {
        [Fact]
        public void Each_process_picture_of_the_start_page_opens_its_form()
        {
            var main = new MainFrm();
            Answering(() => Show(main));
            var start = main.MdiChildren.OfType<StartFrm>().Single();
            var click = typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            var pictures = new[]
            {
                Tuple.Create("picSLDJ", typeof(CustomerReturnOrderFrm)), Tuple.Create("picWXBJ", typeof(RepairQuoteOrderFrm)),
                Tuple.Create("picSXCS", typeof(SendSupplierOrderFrm)), Tuple.Create("picNBZX", typeof(NotRepairSelfOrderListFrm)),
                Tuple.Create("picCSHH", typeof(SupplierReturnOrderFrm)), Tuple.Create("picKHQH", typeof(SendCustomerOrderFrm)),
            };
            foreach (var p in pictures)
            {
                Answering(() => click.Invoke(Find<PictureBox>(start, p.Item1), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) }));
                var opened = main.MdiChildren.Where(f => f.GetType() == p.Item2).ToList();
                Assert.True(opened.Count == 1, p.Item1 + " opened no " + p.Item2.Name);
                opened.ForEach(f => f.Close());
            }
            main.Dispose();
        }

        [Fact]
        public void Navigation_tree_shows_its_groups_with_the_counts_of_what_waits()
        {
            SendCustomerOrderTests.WaitingProduct(ZalbeRio.BLL.RepairState.SendCust);
            var main = new MainFrm();
            Answering(() => Show(main));
            var tree = All(main).OfType<TreeView>().Single(t => t.Parent.Name == "treeNavbar");
            Assert.Equal(new[] { "报修维修", "送修厂商", "返回返修", "客户取回" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));

            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
            Pump();
            var popNav = (DevExpress.XtraBars.PopupMenu)typeof(MainFrm).GetField("popNav", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            var menu = (ContextMenuStrip)typeof(DevExpress.XtraBars.PopupMenu).GetProperty("Menu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(popNav);
            Assert.True(menu.Visible);
            Answering(() => menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "导航栏刷新").PerformClick());

            var group = tree.Nodes.Cast<TreeNode>().Last();
            int waiting = ZalbeRio.BLL.OrderHelperManager.GetCanSendCustomerCount(ZalbeRio.BLL.UserManager.CurrentShopId);
            Assert.True(waiting > 0);
            Assert.Contains(group.Nodes.Cast<TreeNode>(), n => n.Text == "待取回  (" + waiting + ")");
            int sum = group.Nodes.Cast<TreeNode>().Sum(n => int.Parse(n.Text.Split('(')[1].TrimEnd(')')));
            Assert.Equal("客户取回  (" + sum + ")", group.Text);
            main.Dispose();
        }
    }
}
