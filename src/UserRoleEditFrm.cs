/*
 * Lets an operator assign roles to one account. LoadDefaultData fills the checkable tree tvwAll
 * with one child per role under a single root, and LoadData ticks the roles the account already
 * holds. Each tick change rebuilds the read-only tree tvwSelect as a flat list of the ticked
 * nodes. UpdateData then reads role ids from tvwSelect's node names, asks for confirmation, writes
 * the mapping through UserManager, logs the request and reloads. LoadData and tvwAll_AfterCheck
 * index tvwAll.Nodes[0], so the root built in LoadDefaultData must exist before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using ZalbeRio.Data;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using System.Reflection;

namespace RaldeRel
{
    /// <summary>
    /// 权限分配
    /// </summary>
    public partial class UserRoleEditFrm : BaseCommonEditFrm
    {
        public UserRoleEditFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base receives the account id, while the whole TUser is kept for the id, name and
        /// code used by the loading and saving methods.
        /// </summary>
        public UserRoleEditFrm(TUser userItem)
            : base(userItem.UserId)
        {
            UserItem = userItem;
            InitializeComponent();
        }

        /// <summary>
        /// 系统账户
        /// </summary>
        private TUser UserItem;

        #region 窗体控件事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void UserRoleEditFrm_Load(object sender, EventArgs e)
        {
            ////设置窗口风格
            SetFromInfo(this, "角色管理 - 权限分配", ResImage.User32);
        }

        /// <summary>
        /// 功能模块权限选择
        /// </summary>
        private void tvwAll_AfterCheck(object sender, TreeViewEventArgs e)
        {
            /////节点下子节点选中
            e.Node.SelectChildNode();

            ///复制树
            tvwSelect.Nodes.Clear();
            // tvwSelect is cleared and rebuilt on every check change, including changes made by
            // LoadSelectedAction, because setting TreeNode.Checked in code also raises AfterCheck.
            tvwSelect.ImageList = CtrlHelper.IcoImages;
            tvwSelect.Nodes.Add("User", UserItem.UserName + "的权限", ModuleAction.User, ModuleAction.User);

            //////关闭复选框
            tvwSelect.CheckBoxes = false;
            // Checked descendants of the tvwAll root are copied directly under the new root, so
            // tvwSelect stays one level deep whatever the nesting in tvwAll.
            UpdateTvwSelectNode(tvwAll.Nodes[0], tvwSelect.Nodes[0]);
            /////展开根节点
            tvwSelect.Nodes[0].Expand();
        }

        ///更新数据
        protected override bool UpdateData()
        {
            List<int> items = new List<int>();

            //获取设置的权限
            foreach (TreeNode node in tvwSelect.Nodes[0].Nodes)
            {
                // Node names hold role ids: Name "7" yields 7, while a name that does not parse
                // falls back to 0 and is dropped by the positive check.
                int id = Utils.ToInt(node.Name, 0);
                if (id > 0) items.Add(id);
            }

            var msg = "";

            // An empty selection is still saved: the prompt then asks to remove all of the
            // account's roles, and the update runs with an empty list.
            if (items.Count > 0)
            {
                msg = "是否确定要给帐户授权" + items.Count.ToString() + "条数据？";
            }
            else
            {
                msg = "是否确定要取消帐户：“" + txtUserName.Text + "”的全部授权？";
            }

            if (BaseFrm.MsgBox(msg, MsgType.Ask, null))
            {
                // rows is the affected-record count returned by the update; the log entry below is
                // written whether or not any row changed.
                int rows = UserManager.UpdateUserRoleMapping(UserItem.UserId, items);
                var log = string.Format("请求授权帐户：{0}，授权数N：{1}。", UserItem.UserName, items.Count);
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Authorize, log);

                if (rows > 0)
                {
                    BaseFrm.MsgBox("授权帐户“" + txtUserName.Text + "”成功，授权数N：" + items.Count + "，影响记录M：" + rows + "。");
                }
                else
                {
                    BaseFrm.MsgBox("授权帐户“" + txtUserName.Text + "”未成功!", MsgType.Msg, null);
                }

                // Reloading re-ticks tvwAll from the stored mappings, which through AfterCheck
                // also rebuilds tvwSelect. True is returned after any confirmed save, even when
                // rows is 0; false is returned only when the prompt is declined.
                LoadData();
                return true;
            }

            return false;
        }
        #endregion

        #region 覆盖虚拟方法

        /// <summary>
        /// 新的数据
        /// </summary>
        protected override void Add()
        {
            base.Add();

        }

        /// <summary>
        /// 加载数据
        /// </summary>
        protected override void LoadData()
        {
            ////账户已有角色
            List<TUserRoleMapping> items = UserManager.GetUserRoleByUserId(UserItem.UserId);

            ////加载账户已有角色
            gpSelect.Text = $"已选权限[{items.Count}]";

            ////加载角色已有权限
            LoadSelectedAction(items, tvwAll.Nodes[0].Nodes);
        }

        /// <summary>
        /// 加载默认数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            ////设置账户名称
            txtUserName.Text = string.Format("账户名称：{1}[{0}]", UserItem.UserCode, UserItem.UserName);

            ////删除所有节点 
            this.tvwAll.Nodes.Clear();
            tvwAll.ImageList = CtrlHelper.IcoImages;
            tvwAll.CheckBoxes = true;  //启用复选框
            // The root is named User and carries no role id, so only its children stand for roles.
            tvwAll.Nodes.Add("User", "权限库", ModuleAction.Role, ModuleAction.Role);

            ////初始化角色树
            var roleItems = RoleManager.GetList(true, false);

            ///加载角色菜单
            LoadRoleData(roleItems, tvwAll.Nodes[0]);
            //////展开根节点
            tvwAll.Nodes[0].Expand();

            barDetails.Caption = $"账户权限[{roleItems.Count}]";
        }

        #endregion

        #region 数据处理

        /// <summary>
        /// 加载权限数据
        /// </summary>
        /// <param name="items">数据集</param>
        /// <param name="node">节点</param>
        private void LoadRoleData(List<TRole> items, TreeNode node)
        {
            foreach (var d in items)
            {
                TreeNode child = new TreeNode();
                child.Text = d.RoleName;
                // The role id is kept as the node name; LoadSelectedAction and UpdateData parse it
                // back to match and save roles.
                child.Name = d.RoleId.ToString();
                child.ImageKey = ModuleAction.Role;
                child.SelectedImageKey = ModuleAction.Role;
                child.StateImageKey = ModuleAction.Role;

                node.Nodes.Add(child);
               
            }
        }

        /// <summary>
        /// 加载权限数据
        /// </summary>
        /// <param name="items">数据集</param>
        /// <param name="nodes">节点</param>
        private void LoadModuleActionData(List<VModuleAction> items, TreeNodeCollection nodes)
        {
            foreach (TreeNode pnode in nodes)
            {
                foreach (var d in items)
                {
                    if (pnode.Name == d.ModuleId)
                    {
                        TreeNode child = new TreeNode();
                        child.Text = d.ActionName;
                        child.Name = d.ModuleActionId.ToString();
                        child.ImageKey = d.Image;
                        child.SelectedImageKey = d.Image;

                        pnode.Nodes.Add(child);
                    }

                }
            }
        }

        private void LoadSelectedAction(List< TUserRoleMapping> items, TreeNodeCollection nodes)
        {
            foreach (TreeNode pnode in nodes)
            {
                int name = Utils.ToInt( pnode.Name, -1);
                // A node is ticked when any stored mapping has its RoleId; a name that is not a
                // number becomes -1 and matches no role.
                if (items.Where(e=> e.RoleId == name).FirstOrDefault() != null)
                {
                    pnode.Checked = true;
                    // The parent is expanded so that ticked roles are visible. Nodes reached here
                    // are children of the root or deeper, so Parent is set.
                    pnode.Parent.Expand();
                }
                else
                {
                    pnode.Checked = false;
                }

                // Recursion walks nested nodes too, so every level reflects the stored mappings.
                LoadSelectedAction(items, pnode.Nodes);
            }
        }
        /// <summary>
        /// 跟新已设置权限
        /// </summary>
        /// <param name="node">所有系统权限</param>
        /// <param name="selectNode">已设置权限</param>
        private void UpdateTvwSelectNode(TreeNode node, TreeNode selectNode)
        {
            TreeNode child;

            foreach (TreeNode tn in node.Nodes)
            {
                if (tn.Parent != null)
                {
                    if (tn.Checked)
                    {
                        // Only checked nodes are copied, taking over the name, text and image
                        // keys; the name keeps the role id that UpdateData reads back.
                        child = new TreeNode();
                        child.ImageKey = tn.ImageKey;
                        child.Text = tn.Text;
                        child.Name = tn.Name;
                        child.SelectedImageKey = tn.SelectedImageKey;
                        selectNode.Nodes.Add(child);
                    }
                }

                // Recursion goes into every child, checked or not, and each copy is added to
                // selectNode itself, so a checked grandchild lands beside its checked parent and
                // not under it.
                UpdateTvwSelectNode(tn, selectNode);
            }
        }

        #endregion


    }
}
