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
    /// The main window as the login leaves it: the start page's process pictures each open their form.
    /// </summary>
    [Collection("database")]
    public class StartPageTests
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
    }
}
