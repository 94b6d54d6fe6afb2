using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// Input-box settings (输入框配置): the fields of a table are read from the database catalog and previewed as a
    /// label and input box each; the module actions the role tree lists come with their module.
    /// </summary>
    [Collection("database")]
    public class TextBoxSettingTests
    {
        [Fact]
        public void Fields_of_a_table_are_read_and_previewed_as_input_boxes()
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
            frm.Close();
        }

        [Fact]
        public void Module_actions_come_with_their_module()
        {
            var actions = ModuleManager.GetAllModuleAction().Where(a => a.ModuleId == ModuleID.Customer).ToList();
            Assert.Contains(actions, a => a.ActionName == "查看" && a.ModuleName == "新增客户");
        }
    }
}
