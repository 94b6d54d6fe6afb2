using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// Users and roles: a role made in 角色管理, given rights in its 编辑授权 (角色定义) and given to a user in 用户管理's
    /// 编辑授权; the ribbon of that user, logged in, holds only what the role allows.
    /// </summary>
    [Collection("database")]
    public class UserRoleTests
    {
        /// <summary>Focuses the grid row of the list whose column holds the value.</summary>
        internal static void FocusRow(Form list, string column, object value)
        {
            var dgv = (GridView)Find<GridControl>(list, "gc").MainView;
            dgv.FocusedRowHandle = Enumerable.Range(0, dgv.RowCount).Single(i => Equals(dgv.GetRowCellValue(i, column), value));
        }

        /// <summary>Ticks a node's check box as a mouse click does: the box changes, then the tree reports the click.</summary>
        private static void Tick(Form frm, string nodeName)
        {
            var tree = Find<TreeView>(frm, "tvwAll");
            var node = tree.Nodes.Find(nodeName, true).First();
            node.Checked = true;
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        [Fact]
        public void A_role_given_rights_and_assigned_to_a_user_limits_what_that_user_sees()
        {
            UserManager.Add("KF16", "客服甲", "111", 1, "试用门店", null, "", "", "", "", "", "", 0, DateTime.Today, "", "", "", DateTime.Today, false, DateTime.Today, "", true, true);
            var user = UserManager.GetByCode("KF16");
            var admin = UserManager.CurrentUser;

            var roles = new RoleFrm();
            Show(roles);
            Answering(() => ClickBar(roles, "新增"), On<RoleEditFrm>(f =>
            {
                Find<Control>(f, "txtName").Text = "客服";
                ClickButton(f, "btnUpdate");
            }));
            FocusRow(roles, "RoleName", "客服");
            int roleId = RoleManager.GetAllList().Single(r => r.RoleName == "客服").RoleId;
            Answering(() => ClickBar(roles, "编辑授权"), On<RoleModuleActionEditFrm>(f =>
            {
                Tick(f, ModuleID.Customers);
                ClickButton(f, "btnUpdate");
                // the rights are saved in the background once the user confirms; then the window is closed
                for (int i = 0; i < 600 && !RoleManager.GetRoleModuleActionByRoleId(roleId).Any(); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                ClickButton(f, "btnCancel");
            }));
            roles.Close();

            var users = new UserFrm();
            Show(users);
            FocusRow(users, "UserId", user.UserId);
            Answering(() => ClickBar(users, "编辑授权"), On<UserRoleEditFrm>(f =>
            {
                Tick(f, roleId.ToString());
                ClickButton(f, "btnUpdate");
            }));
            users.Close();

            try
            {
                UserManager.SetCurrentUser(user);
                using (var main = new MainFrm())
                {
                    main.CreatedMainMenu();
                    var ribbon = (RibbonControl)typeof(MainFrm).GetField("ribMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    var modules = ribbon.Pages.Cast<RibbonPage>().SelectMany(p => p.Groups.Cast<RibbonPageGroup>())
                        .SelectMany(g => g.ItemLinks.Cast<BarItemLink>()).Select(l => l.Item.Tag as string);
                    Assert.Equal(new[] { ModuleID.Customers }, modules);
                }
                Assert.True(UserManager.IsAuthority(ModuleID.Customers, ActionType.ModifyPassword));
                Assert.False(UserManager.IsAuthority(ModuleID.Suppliers, ActionType.View));
            }
            finally
            {
                UserManager.SetCurrentUser(admin);
            }
        }
    }
}
