using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public partial class LoginFrm : XtraForm
    {
        /// <summary>
        /// 登录后是否显示起始页（设置项名称）
        /// </summary>
        public const string ShowTipSettingName = "LoginShowStartPage";

        /// <summary>
        /// 用户登录
        /// </summary>
        public LoginFrm()
        {
            InitializeComponent();
        }

        private void LoginFrm_Load(object sender, EventArgs e)
        {
            var users = LoginUserManager.GetList(true);
            if (users != null)
            {
                foreach (var item in users)
                {
                    cboUserCode.Properties.Items.Add(item.UserCode);
                }
            }
            if (cboUserCode.Properties.Items.Count > 0)
            {
                cboUserCode.SelectedIndex = 0;
                chkRemember.Checked = true;
                txtPassword.Select();
            }
            chkShowTip.Checked = Utils.ToBool(JsonConfigType.Setting.Get(ShowTipSettingName), true);
        }

        /// <summary>
        /// 登录：验证用户编号和密码，成功后设置当前用户、记录登录时间、记住用户编号
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string userCode = cboUserCode.Text.Trim();
            if (string.IsNullOrEmpty(userCode))
            {
                Utils.MsgBox("用户编号", MsgType.NotEmpty, cboUserCode);
                return;
            }
            LoginResult result;
            try
            {
                result = UserManager.Login(userCode, txtPassword.Text);
            }
            catch (Exception ex)
            {
                Utils.MsgBox("连接数据库失败：" + ex.Message, MsgType.Error);
                return;
            }
            if (result.ReturnValue == 0)
            {
                Utils.MsgBox("该用户已被禁用！", MsgType.Error, cboUserCode);
                return;
            }
            if (result.ReturnValue != 1)
            {
                Utils.MsgBox("用户不存在或密码错误！", MsgType.Error, txtPassword);
                txtPassword.SelectAll();
                return;
            }
            UserManager.SetCurrentUser(UserManager.GetById(result.Result.UserId));
            UserManager.RecordLoginTime(result.Result.UserId);
            if (chkRemember.Checked)
            {
                LoginUserManager.Update(new LoginUserItem { UserCode = userCode, UserName = result.Result.UserName, Remember = true });
            }
            else
            {
                LoginUserManager.Delete(userCode);
            }
            JsonConfigType.Setting.Update(ShowTipSettingName, chkShowTip.Checked.ToString());
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
