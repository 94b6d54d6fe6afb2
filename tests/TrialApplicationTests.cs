using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldeRel;
using Xunit;
using ZalbeRio.Common;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// 系统设置 → 免费产品使用 (GetTryProductFrm): the contact details typed in are saved, encrypted, in the application
    /// file the user names; the program stays the trial edition.
    /// </summary>
    [Collection("database")]
    public class TrialApplicationTests
    {
        [Fact]
        public void Trial_application_writes_its_file_and_leaves_the_trial_edition_as_it_was()
        {
            string file = Path.Combine(Path.GetTempPath(), "rr-try-" + Guid.NewGuid().ToString("N") + ".config");
            // the save dialog gets the file name; the message boxes are answered OK
            var saveAs = On<Form>(f =>
            {
                if (f.GetType().Name != "DialogForm")
                {
                    f.DialogResult = DialogResult.OK;
                    return;
                }
                All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            using (var main = new MainFrm())
            {
                Answering(() => main.ItemClick("GetTryProduct"), saveAs, On<GetTryProductFrm>(f =>
                {
                    Find<Control>(f, "txtCompanyName").Text = "测试公司";
                    Find<Control>(f, "txtAddress").Text = "深圳";
                    Find<Control>(f, "txtContactUser").Text = "李工";
                    Find<Control>(f, "txtTel").Text = "0755-123456";
                    Find<Control>(f, "txtQQ").Text = "10001";
                    ClickButton(f, "btnOK");
                }));
            }
            string text = DES.Decode(File.ReadAllText(file), null);
            File.Delete(file);
            Assert.Contains("公司名称:测试公司", text);
            Assert.Contains("联系电话:0755-123456", text);
            Assert.Equal(ProductType.Trial, ProductItem.Type);
            Assert.False(File.Exists(ProductItem.BetaFilePath));
        }
    }
}
