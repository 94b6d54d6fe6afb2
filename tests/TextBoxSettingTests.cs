using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// Input-box settings (输入框配置): the fields of a table are read from the database catalog, previewed as a label
    /// and input box each and kept as the module's input boxes; the module actions the role tree lists come with their module.
    /// </summary>
    [Collection("database")]
    public class TextBoxSettingTests
    {
        [Fact]
        public void Fields_of_a_table_are_kept_as_a_modules_input_boxes_and_shown_again()
        {
            var frm = new TextFrm();
            Show(frm);
            var table = Find<ComboBoxEdit>(frm, "cboTable");
            Assert.Contains("TCustomer", table.Properties.Items.Cast<object>().Select(i => i.ToString()));
            table.Text = "TCustomer";
            ClickButton(frm, "btnLoadField");
            Find<ComboBoxEdit>(frm, "cboModule").Text = "Customer-新增客户";
            ClickButton(frm, "btnView");
            var preview = Application.OpenForms.OfType<TextEditFrm>().Single();
            Assert.Contains(All(preview), c => c is TextEdit && c.Name == "txtCustomerName");
            preview.Close();
            Answering(() => ClickButton(frm, "btnUpdate"));
            frm.Close();

            frm = new TextFrm();
            Show(frm);
            Find<ComboBoxEdit>(frm, "cboModule").Text = "Customer-新增客户";
            ClickButton(frm, "btnLoadText");
            var boxes = (List<TTextbox>)Find<DataGridView>(frm, "dgvTextBox").DataSource;
            frm.Close();
            Assert.Contains(boxes, b => b.Name == "CustomerName" && b.ModuleId == ModuleID.Customer && b.Visible && b.Width > 0);
            Assert.Equal(boxes.Count, boxes.Select(b => new { b.Left, b.Top }).Distinct().Count());
        }

        [Fact]
        public void Module_actions_come_with_their_module()
        {
            var actions = ModuleManager.GetAllModuleAction().Where(a => a.ModuleId == ModuleID.Customer).ToList();
            Assert.Contains(actions, a => a.ActionName == "查看" && a.ModuleName == "新增客户");
        }
    }
}
