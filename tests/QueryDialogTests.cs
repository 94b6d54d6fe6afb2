using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldeRel;
using Xunit;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// The query dialogs (BaseQueryFrm): 快递公司 → 查询 opens ShippingQueryFrm; a name typed in and its 查询 button
    /// clicked filter the list to the matching company; 清除 sits at the dialog's left edge.
    /// </summary>
    [Collection("database")]
    public class QueryDialogTests
    {
        [Fact]
        public void Query_button_of_the_dialog_filters_the_list()
        {
            var db = DbContextHelper.InsDbContext;
            db.TShippingCompany.Add(new TShippingCompany { CompanyCode = "qtest", CompanyName = "查询测试快递", Enabled = true, CreatedDt = DateTime.Now, UpdatedDt = DateTime.Now });
            db.SaveChanges();
            var list = new ShippingFrm();
            Show(list);
            var rows = (DevExpress.XtraGrid.Views.Grid.GridView)All(list).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
            Assert.True(rows.RowCount > 1);

            ClickBar(list, "查询");
            var query = Application.OpenForms.OfType<ShippingQueryFrm>().Single();
            Assert.True(Find<SimpleButton>(query, "btnClear").Left < Find<Control>(query, "lblCompanyCode").Left, "清除 sits at the dialog's left edge wherever the dialog opens");
            Find<TextEdit>(query, "txtCompanyName").Text = "查询测试";
            ClickButton(query, "btnQuery");
            Assert.Equal(1, rows.RowCount);
            Assert.Equal("查询测试快递", rows.GetRowCellValue(0, "CompanyName"));

            ClickButton(query, "btnCancel");
            Assert.False(query.Visible);
            list.Close();
        }
    }
}
