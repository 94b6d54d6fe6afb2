using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// The login dialog as Program.Main shows it: the user code and password typed in, 登录 pressed; the message box it
    /// shows is read and closed the way a user would.
    /// </summary>
    [Collection("database")]
    public class LoginTests
    {
        private class Outcome
        {
            public DialogResult Result;
            public string Message;
        }

        private static Outcome Login(string userCode, string password)
        {
            var outcome = new Outcome();
            using (var frm = new LoginFrm())
            {
                frm.Show();
                frm.Controls.Find("cboUserCode", true)[0].Text = userCode;
                frm.Controls.Find("txtPassword", true)[0].Text = password;
                var timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != frm && f.Visible);
                    if (box == null) return;
                    outcome.Message = string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                    box.Close();
                };
                timer.Start();
                frm.Controls.Find("btnLogin", true)[0].Controls.OfType<Button>().First().PerformClick();
                timer.Dispose();
                outcome.Result = frm.DialogResult;
            }
            return outcome;
        }

        [Fact]
        public void Seeded_admin_logs_in_and_becomes_the_current_user()
        {
            var before = UserManager.CurrentUser;
            try
            {
                UserManager.SetCurrentUser(null);
                UserManager.Logout(1);
                var outcome = Login("admin", "123456");

                Assert.Equal(DialogResult.OK, outcome.Result);
                Assert.Null(outcome.Message);
                Assert.Equal("admin", UserManager.CurrentUser.UserCode);
                Assert.Equal(1, UserManager.CurrentShopId);
                Assert.True(UserManager.IsAdmin);
                using (var db = new ServiceDBEntities())
                {
                    Assert.True(db.TOnlineUser.Single(e => e.UserId == 1 && e.OnlineState == 1).LastWorkDt > DateTime.Today.AddDays(-1));
                }
            }
            finally
            {
                UserManager.SetCurrentUser(before);
            }
        }

        [Theory]
        [InlineData("admin", "654321", "用户不存在或密码错误！")]
        [InlineData("nobody", "123456", "用户不存在或密码错误！")]
        [InlineData("", "123456", "用户编号不能为空！")]
        [InlineData("  ", "123456", "用户编号不能为空！")]
        public void Wrong_password_or_empty_user_code_is_refused_with_a_message(string userCode, string password, string message)
        {
            var before = UserManager.CurrentUser;
            try
            {
                UserManager.SetCurrentUser(null);
                var outcome = Login(userCode, password);

                Assert.NotEqual(DialogResult.OK, outcome.Result);
                Assert.Contains(message, outcome.Message);
                Assert.Null(UserManager.CurrentUser);
            }
            finally
            {
                UserManager.SetCurrentUser(before);
            }
        }
    }
}
