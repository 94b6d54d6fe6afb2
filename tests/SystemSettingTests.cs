using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Config;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// 系统设置 as the program shows it: the settings are loaded, 修改 is refused in the trial edition and saves nothing,
    /// the cache buttons clear the grid cache and the remembered logins, the repair-state info dialog saves a state's
    /// custom info. Forms are shown on the test thread (Xvfb) and their buttons clicked.
    /// </summary>
    [Collection("database")]
    public class SystemSettingTests
    {
        private static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a SimpleButton (its inner button), closes the message boxes it raises and returns their texts.</summary>
        private static List<string> Click(Form frm, string name)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.AddRange(box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).Where(t => t != null));
                    box.Close();
                }
            };
            timer.Start();
            ((Button)Find<Control>(frm, name).Controls[0]).PerformClick();
            timer.Dispose();
            Application.DoEvents();
            return texts;
        }

        private static SystemSettingFrm Open()
        {
            var frm = new SystemSettingFrm();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void Save_in_the_trial_edition_shows_the_trial_message_and_saves_nothing()
        {
            string name = ConfigManager.GetValueToString(SettingName.CompanyName), tel = ConfigManager.GetValueToString(SettingName.Tel);
            var frm = Open();
            Assert.Equal(name, Find<Control>(frm, "txtCompanyName").Text);
            Find<Control>(frm, "txtCompanyName").Text = "改名的公司";
            Find<Control>(frm, "txtTel").Text = "020-12345678";

            List<string> texts = Click(frm, "btnUpdate");
            frm.Close();

            Assert.Contains("当前版本是试用版,部份功能不可用!", texts);
            Assert.Equal(name, ConfigManager.GetValueToString(SettingName.CompanyName));
            Assert.Equal(tel, ConfigManager.GetValueToString(SettingName.Tel));
        }

        [Fact]
        public void A_batch_of_settings_that_names_a_missing_setting_reports_the_failure()
        {
            var items = new List<CacheSettingItem> { new CacheSettingItem("NoSuchSetting", "1", "no such setting") };
            Assert.Equal(-1, ConfigManager.Update(items).Code);
        }

        [Fact]
        public void Cache_buttons_clear_the_grid_cache_and_the_remembered_logins()
        {
            LoginUserManager.Update(new LoginUserItem { UserCode = "admin", UserName = "管理员", Remember = true, Password = "123456" });
            Assert.NotEmpty(LoginUserManager.GetList(true));
            string gridCache = Path.Combine(Application.StartupPath, "GridProperty");
            Directory.CreateDirectory(gridCache);
            File.WriteAllText(Path.Combine(gridCache, "ShippingOrderList.json"), "[]");

            var frm = Open();
            Find<DevExpress.XtraTab.XtraTabControl>(frm, "tabControl1").SelectedTabPage = Find<DevExpress.XtraTab.XtraTabPage>(frm, "tpCache");
            Assert.Contains("清除成功！", Click(frm, "btnClearGridCache"));
            Assert.Contains("清除成功！", Click(frm, "btnClearLoginUserCache"));
            frm.Close();

            Assert.False(Directory.Exists(gridCache));
            Assert.Null(LoginUserManager.GetList(true));
        }

        [Fact]
        public void Repair_state_info_dialog_saves_the_custom_info_of_the_chosen_state()
        {
            var frm = new RepairStateInfoFrm();
            frm.Show();
            Application.DoEvents();
            var grid = Find<DevExpress.XtraGrid.GridControl>(frm, "gcMain");
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            int row = ((List<TRepairState>)grid.DataSource).FindIndex(x => x.StateId == 30);
            view.FocusedRowHandle = row;
            Find<Control>(frm, "txtCustomInfo").Text = "已寄出：ShippingCompany ShippingOrderCode";
            Assert.Contains("保存成功！", Click(frm, "btnSave"));
            frm.Close();

            Assert.Equal("已寄出：ShippingCompany ShippingOrderCode", RepairStateManager.Get(30).CustomInfo);
            Assert.Equal("已寄出：顺丰 SF100", RepairStateManager.GetCustomerInfo(30, new StateTag { ShippingCompany = "顺丰", ShippingOrderCode = "SF100" }));
        }
    }
}
