using DevExpress.XtraEditors;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// Paging: the page-size form (页面设置 of the paging bars) saves the page size of a module, which the paging bar reads.
    /// </summary>
    [Collection("database")]
    public class PagingTests
    {
        [Fact]
        public void Page_size_form_saves_the_page_size_of_a_module()
        {
            var frm = new PageSizeFrm(ModuleID.ShippingOrderList);
            bool changed = false;
            frm.DataChanged += e => changed = e.Changed;
            Show(frm);
            Find<SpinEdit>(frm, "spnPageSize").Value = 30;
            ClickButton(frm, "btnUpdate");
            Assert.True(changed);
            var bar = new PageBarHelper(new DevExpress.XtraBars.BarManager(), new DevExpress.XtraBars.Bar());
            bar.SetPageSize(ModuleID.ShippingOrderList, 0);
            Assert.Equal(30, bar.PageSize);
        }
    }
}
