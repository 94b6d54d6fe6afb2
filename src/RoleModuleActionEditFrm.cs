/*
 * Lets a user pick which module actions a single role is granted and saves that choice.
 * LoadDefaultData builds the checkable tree in tvwAll: a root node, then menu nodes, module nodes
 * and action leaves. LoadData checks the leaves the role already has. ClickCheckbox then rebuilds
 * tvwSelect as a flat list of the checked leaves, and each mouse click in tvwAll repeats that
 * rebuild. UpdateData runs Save on a BackgroundWorker. Save switches back to the UI thread, reads
 * the action ids from tvwSelect, asks for confirmation, stores the mapping and reloads. LoadData
 * indexes tvwAll.Nodes[0], so it needs the tree that LoadDefaultData builds.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;

namespace RaldeRel
{
    /// <summary>
    /// Role编辑窗体类
    /// </summary>
    public class RoleModuleActionEditFrm : BaseCommonEditFrm
    {
       
        /// <summary>
        /// Role being edited. Its RoleId drives loading and saving, and its RoleName fills the text
        /// box and the tvwSelect root caption.
        /// </summary>
        TRole RoleItem;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit txtRoleName;
        private System.Windows.Forms.SplitContainer spcBody;
        private DevExpress.XtraEditors.GroupControl gpSelect;
        private System.Windows.Forms.TreeView tvwSelect;
        private DevExpress.XtraEditors.GroupControl gpAll;
        private System.Windows.Forms.TreeView tvwAll;

        /// <summary>
        /// RoleId is read inside the base-constructor argument, so a null roleItem throws
        /// NullReferenceException before this body runs.
        /// </summary>
        public RoleModuleActionEditFrm(TRole roleItem)
            : base(roleItem.RoleId)
        {
            RoleItem = roleItem;
            InitializeComponent();
        }

        protected override string CurrentModuleId
        {
            get
            {
                return ModuleID.Role;
            }
        }
        /// <summary>
        /// Passes the form, its caption and an image to the base helper when the form loads.
        /// </summary>
        private void RoleModuleActionEditFrm_Load(object sender, EventArgs e)
        {
            this.SetFromInfo(this, "角色定义", ResImage.UserGroup32);
        }

        /// <summary>
        /// Selects the clicked node, then rebuilds tvwSelect so the right pane matches the current
        /// checkboxes.
        /// </summary>
        private void tvwAll_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tvwAll.SelectedNode = e.Node;
            ClickCheckbox();
        }
        /// <summary>
        /// Setting Checked in code also raises this event, so LoadSelectedAction's assignments pass
        /// through this helper as well.
        /// </summary>
        private void tvwAll_AfterCheck(object sender, TreeViewEventArgs e)
        {
            ZalbeRio.Common.WinFromExtensions.SelectChildNode(e.Node);
        }

        /// <summary>
        /// Save marshals itself back to the UI thread with Invoke. The worker thread therefore only
        /// waits while the dialogs and tree reads run on the UI thread.
        /// </summary>
        protected override bool UpdateData()
        {
            BackgroundWorker backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(Update_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Update_RunWorkerCompleted);
            backgroundWorker1.RunWorkerAsync();

            // 窗口留到保存完成：保存时询问、提示并重新加载已选权限
            return false;
        }

        /// <summary>
        /// Only calls the base implementation and adds nothing of its own.
        /// </summary>
        protected override void Add()
        {
            base.Add();
        }

        /// <summary>
        /// Checks the nodes whose parsed id matches one of the role's mappings, then refreshes the
        /// selected list. For example, mappings for ids 12 and 15 check the leaves named "12" and
        /// "15" and clear every other node.
        /// </summary>
        protected override void LoadData()
        {
            List<TRoleModuleActionMapping> roleModuleActions = null;
            roleModuleActions = RoleManager.GetRoleModuleActionByRoleId(RoleItem.RoleId);
            this.LoadSelectedAction(roleModuleActions, tvwAll.Nodes[0].Nodes);
            ClickCheckbox();
        }

        /// <summary>
        /// Fills the role name and builds the full tree under a single root node with key "0".
        /// LoadData and ClickCheckbox both expect to find that root at Nodes[0].
        /// </summary>
        protected override void LoadDefaultData()
        {
            this.txtRoleName.Text = RoleItem.RoleName;
            this.tvwAll.Nodes.Clear();
            this.tvwAll.ImageList = CtrlHelper.IcoImages;
            this.tvwAll.CheckBoxes = true;
            this.tvwAll.Nodes.Add("0", "测试用户组", "administartor", "administartor");

            List<TMainMenu> menuItems = ZalbeRio.BLL.MenuManager.GetMenu();
            List<TModule> moduleItems = ZalbeRio.BLL.ModuleManager.GetAuthorityModuleList();
            List<VModuleAction> actionItems = ZalbeRio.BLL.ModuleManager.GetAllModuleAction();

            this.LoadModuleData(tvwAll.Nodes[0], menuItems, moduleItems, actionItems);
            this.tvwAll.Nodes[0].Expand();
            // These counts come from the fetched lists, not from the nodes added. Modules under
            // filtered-out menus and their actions are still counted.
            this.barDetails.Caption = string.Format("模块数:{0}  动作数:{1}", moduleItems.Count, actionItems.Count);
        }

        /// <summary>
        /// Save catches exceptions around the update call itself. An error here comes from earlier
        /// steps, which Invoke passes back to the worker, and it is rethrown rather than dropped.
        /// </summary>
        void Update_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                throw e.Error;
            }
        }

        void Update_DoWork(object sender, DoWorkEventArgs e)
        {
            Save();
        }

        #region 基本情况
        /// <summary>
        /// Builds three levels. It keeps only menus that pass IsMappingVersionType, attaches the
        /// modules with that MenuId in DisplayOrder, then attaches each module's actions in
        /// DisplayOrder. A module's text prefers AuthorityTitle over Title.
        /// </summary>
        private void LoadModuleData(TreeNode node, List<TMainMenu> menuItems, List<TModule> moduleItems, List<VModuleAction> actionItems)
        {
            foreach (TMainMenu item in menuItems)
            {
                if (CommonHelper.IsMappingVersionType(item.MenuId))
                {
                    TreeNode menuNode = new TreeNode();
                    menuNode.Text = item.Title;
                    menuNode.Name = item.MenuId.ToString();
                    menuNode.ImageKey = CommonHelper.EyeImage;
                    menuNode.SelectedImageKey = CommonHelper.EyeImage;
                    menuNode.StateImageKey = CommonHelper.EyeImage;
                    node.Nodes.Add(menuNode);
                    menuNode.Expand();
                    foreach (TModule mItem in moduleItems.Where(e => e.MenuId == item.MenuId).OrderBy(e => e.DisplayOrder).ToList())
                    {
                        TreeNode moduleNode = new TreeNode();
                        moduleNode.Text = mItem.AuthorityTitle.HasValue() ? mItem.AuthorityTitle : mItem.Title;
                        moduleNode.Name = mItem.ModuleId;
                        moduleNode.ImageKey = CommonHelper.FormImage;
                        moduleNode.SelectedImageKey = CommonHelper.FormImage;
                        moduleNode.StateImageKey = CommonHelper.FormImage;
                        menuNode.Nodes.Add(moduleNode);
                        menuNode.Expand();
                        foreach (VModuleAction action in actionItems.Where(e => e.ModuleId == mItem.ModuleId).OrderBy(e => e.DisplayOrder).ToList())
                        {
                            TreeNode actionNode = new TreeNode();
                            // Tag true marks a node as an action leaf. UpdateTvwSelectNode lists
                            // only tagged nodes, so checked menu or module nodes never appear in
                            // tvwSelect.
                            actionNode.Tag = true;
                            actionNode.Text = action.ActionName;
                            // The ModuleActionId text is parsed back to an int by
                            // LoadSelectedAction and Save.
                            actionNode.Name = action.ModuleActionId.ToString();
                            actionNode.ImageKey = action.Image;
                            actionNode.SelectedImageKey = action.Image;
                            moduleNode.Nodes.Add(actionNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches modules to menu nodes already under parentNode by matching the parsed node name
        /// to MenuId. Unlike LoadModuleData it uses AliasTitle, keeps the list order and applies no
        /// menu filter.
        /// </summary>
        private void LoadSubModuleData(TreeNode parentNode, List<TModule> moduleItems, List<VModuleAction> actionItems)
        {
            foreach (TreeNode menuNode in parentNode.Nodes)
            {
                foreach (TModule item in moduleItems)
                {
                    // A non-numeric name parses to 0 and matches only modules whose MenuId is 0.
                    if (menuNode.Name.ToInt(0) == item.MenuId)
                    {
                        TreeNode moduleNode = new TreeNode();
                        moduleNode.Text = item.AliasTitle.HasValue() ? item.AliasTitle : item.Title;
                        moduleNode.Name = item.ModuleId;
                        moduleNode.ImageKey = CommonHelper.FormImage;
                        moduleNode.SelectedImageKey = CommonHelper.FormImage;
                        moduleNode.StateImageKey = CommonHelper.FormImage;
                        menuNode.Nodes.Add(moduleNode);
                        menuNode.Expand();
                        foreach (VModuleAction action in actionItems.Where(e => e.ModuleId == item.ModuleId).ToList())
                        {
                            TreeNode actionNode = new TreeNode();
                            actionNode.Tag = true;
                            actionNode.Text = action.ActionName;
                            actionNode.Name = action.ModuleActionId.ToString();
                            actionNode.ImageKey = action.Image;
                            actionNode.SelectedImageKey = action.Image;
                            moduleNode.Nodes.Add(actionNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 加载已分配的权限
        /// </summary>
        /// <param name="items"></param>
        /// <param name="nodes"></param>
        private void LoadSelectedAction(List<TRoleModuleActionMapping> items, TreeNodeCollection nodes)
        {
            // Walks every depth, parent before children. Each child's state is therefore set after
            // its parent's and comes from its own lookup.
            foreach (TreeNode node in nodes)
            {
                // A non-numeric name, such as a non-numeric module id, becomes -1 and matches only
                // a mapping with id -1.
                int name = Utils.ToInt(node.Name, -1);
                if (items.Where(e => e.ModuleActionId == name).FirstOrDefault() != null)
                {
                    node.Checked = true;
                    // The walk starts below the root, so every visited node has a parent here.
                    node.Parent.Expand();
                }
                else
                {
                    node.Checked = false;
                }
                this.LoadSelectedAction(items, node.Nodes);
            }
        }
        #endregion

        #region 页面方法
        /// <summary>
        /// Copies every checked, tagged node into selectNode as a direct child. The copy's text is
        /// "parent-node", for example "Users-Add", and it keeps the source Name so Save can read
        /// the id.
        /// </summary>
        private void UpdateTvwSelectNode(TreeNode node, TreeNode selectNode)
        {
            TreeNode item;
            foreach (TreeNode menu in node.Nodes)
            {
                // Menu and module nodes have no Tag, and ToBool with default false skips them.
                if (menu.Checked && Utils.ToBool(menu.Tag, false))
                {
                    item = new TreeNode();
                    item.Text = string.Format("{0}-{1}", menu.Parent.Text, menu.Text);
                    item.Name = menu.Name;
                    item.ImageKey = menu.ImageKey;
                    item.SelectedImageKey = menu.SelectedImageKey;
                    item.Checked = true;
                    selectNode.Nodes.Add(item);
                }
                // The walk goes into every child whatever its own state, so checked leaves under
                // an unchecked module are still listed.
                UpdateTvwSelectNode(menu, selectNode);
            }
        }
        /// <summary>
        /// Rebuilds the selected list from scratch each time, so unchecked items disappear.
        /// </summary>
        private void ClickCheckbox()
        {
            this.tvwSelect.Nodes.Clear();
            this.tvwSelect.ImageList = CtrlHelper.IcoImages;
            this.tvwSelect.Nodes.Add("0", this.RoleItem.RoleName + "(已选权限)", "usergroup", "usergroup");
            UpdateTvwSelectNode(tvwAll.Nodes[0], tvwSelect.Nodes[0]);
            tvwSelect.Nodes[0].Expand();
            // The copies are all direct children of the root, so GetNodeCount(true) equals the
            // number of selected actions.
            gpSelect.Text = string.Format("  (有{0}个权限资源已选)", this.tvwSelect.Nodes[0].GetNodeCount(true));
        }
        #endregion

        #region 定义事件
        /// <summary>
        /// When called from the worker, Save re-runs itself through Invoke on the UI thread and
        /// returns. Invoke blocks until that call ends, so the worker finishes only after the save.
        /// </summary>
        private void Save()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { this.Save(); }));
                return;
            }
            List<int> moduleActionIds = new List<int>();
            // Ids come from tvwSelect, not tvwAll. Only checked entries with a positive parsed id
            // are sent.
            foreach (TreeNode item in tvwSelect.Nodes[0].Nodes)
            {
                int nameInt = Utils.ToInt(item.Name, 0);
                if (item.Checked && nameInt > 0)
                {
                    moduleActionIds.Add(nameInt);
                }
            }
            string actionStr = "";
            string mainText = "";
            int count;

            count = moduleActionIds.Count;
            // Only one of the two strings is filled, so the prompt is either the action count or
            // the empty-role warning.
            if (count > 0)
            {
                actionStr = "授权您的角色为：" + moduleActionIds.Count + "项操作！您确定保存当前权限？";
            }
            else
            {
                mainText = "您的角色:" + txtRoleName.Text + "没有授权任何权限，您确认保存吗？";
            }
            // Declining the prompt returns before anything is saved or reloaded.
            if (!BaseFrm.MsgBox(mainText + actionStr, MsgType.Ask, null)) return;

            WaitDialog wt = new WaitDialog(DialogType.Authorization);
            try
            {
                ZalbeRio.Common.ReturnInfo info = ZalbeRio.BLL.RoleManager.UpdateRoleModuleActionMapping(RoleItem.RoleId, moduleActionIds);
                // Code 1 is treated as success. Any other code shows the failure message.
                if (info.Code == 1)
                {
                    wt.Close();
                    BaseFrm.MsgBox("保存成功！您的角色已获得" + count + "条权限授权！");
                }
                else
                {
                    wt.Close();
                    BaseFrm.MsgBox("保存失败！");
                }
                // Reloading and the audit log entry run after both outcomes. The log records the
                // number of ids sent.
                LoadData();
                string msg = string.Format("内容:{0}/数量：{1}", this.RoleItem.RoleName, count);
                this.LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ZalbeRio.BLL.ActionType.Authorize, msg);
            }
            catch (Exception ex)
            {
                // Exceptions from the update, reload or logging are logged and reported here
                // instead of reaching the worker.
                log.Error(ex);
                wt.Close();
                BaseFrm.MsgBox("保存失败！");
            }
            finally
            {
                wt.Close();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only when disposing explicitly, then lets the base
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the role label, read-only name box and a split container with tvwSelect on the
        /// left and tvwAll on the right. It also wires the tree's check and click events and the
        /// form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleModuleActionEditFrm));
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.txtRoleName = new DevExpress.XtraEditors.TextEdit();
            this.spcBody = new System.Windows.Forms.SplitContainer();
            this.gpSelect = new DevExpress.XtraEditors.GroupControl();
            this.tvwSelect = new System.Windows.Forms.TreeView();
            this.gpAll = new DevExpress.XtraEditors.GroupControl();
            this.tvwAll = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcBody)).BeginInit();
            this.spcBody.Panel1.SuspendLayout();
            this.spcBody.Panel2.SuspendLayout();
            this.spcBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpSelect)).BeginInit();
            this.gpSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpAll)).BeginInit();
            this.gpAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.spcBody);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpMain.Location = new System.Drawing.Point(0, 55);
            this.gpMain.Size = new System.Drawing.Size(584, 460);
            this.gpMain.Text = "权限设置";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(480, 20);
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(375, 20);
            this.btnUpdate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "角色：";
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(60, 20);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Properties.ReadOnly = true;
            this.txtRoleName.Size = new System.Drawing.Size(210, 20);
            this.txtRoleName.TabIndex = 0;
            // 
            // spcBody
            // 
            this.spcBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcBody.Location = new System.Drawing.Point(2, 2);
            this.spcBody.Name = "spcBody";
            // 
            // spcBody.Panel1
            // 
            this.spcBody.Panel1.Controls.Add(this.gpSelect);
            // 
            // spcBody.Panel2
            // 
            this.spcBody.Panel2.Controls.Add(this.gpAll);
            this.spcBody.Size = new System.Drawing.Size(580, 456);
            this.spcBody.SplitterDistance = 289;
            this.spcBody.SplitterWidth = 5;
            this.spcBody.TabIndex = 0;
            // 
            // gpSelect
            // 
            this.gpSelect.Controls.Add(this.tvwSelect);
            this.gpSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpSelect.Location = new System.Drawing.Point(0, 0);
            this.gpSelect.Name = "gpSelect";
            this.gpSelect.Size = new System.Drawing.Size(289, 456);
            this.gpSelect.TabIndex = 0;
            this.gpSelect.Text = "已选权限";
            // 
            // tvwSelect
            // 
            this.tvwSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwSelect.Location = new System.Drawing.Point(2, 22);
            this.tvwSelect.Name = "tvwSelect";
            this.tvwSelect.Size = new System.Drawing.Size(285, 432);
            this.tvwSelect.TabIndex = 0;
            this.tvwSelect.TabStop = false;
            // 
            // gpAll
            // 
            this.gpAll.Controls.Add(this.tvwAll);
            this.gpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAll.Location = new System.Drawing.Point(0, 0);
            this.gpAll.Name = "gpAll";
            this.gpAll.Size = new System.Drawing.Size(286, 456);
            this.gpAll.TabIndex = 0;
            this.gpAll.Text = "测试用户组";
            // 
            // tvwAll
            // 
            this.tvwAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwAll.Location = new System.Drawing.Point(2, 22);
            this.tvwAll.Name = "tvwAll";
            this.tvwAll.Size = new System.Drawing.Size(282, 432);
            this.tvwAll.TabIndex = 0;
            this.tvwAll.TabStop = false;
            this.tvwAll.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwAll_AfterCheck);
            this.tvwAll.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwAll_NodeMouseClick);
            // 
            // RoleModuleActionEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 542);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRoleName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RoleModuleActionEditFrm";
            this.Text = "角色定义";
            this.Load += new System.EventHandler(this.RoleModuleActionEditFrm_Load);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtRoleName, 0);
            this.Controls.SetChildIndex(this.gpMain, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleName.Properties)).EndInit();
            this.spcBody.Panel1.ResumeLayout(false);
            this.spcBody.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcBody)).EndInit();
            this.spcBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpSelect)).EndInit();
            this.gpSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpAll)).EndInit();
            this.gpAll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
