using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// 树型帮助窗体：列出模块的类别树（TBaseCategoryInfo），单选一个类别，或勾选多个类别
    /// </summary>
    public class DataTreeHelperFrm : BaseHelperFrm
    {
        private TreeView tvw;
        private bool IsMultiple;
        private bool AllowSelectAll;

        public DataTreeHelperFrm(string moduleId, string oldText, bool multiple, bool allowSelectAll)
            : base(moduleId, oldText)
        {
            IsMultiple = multiple;
            AllowSelectAll = allowSelectAll;
            InitializeComponent();
        }

        private void DataTreeHelperFrm_Load(object sender, EventArgs e)
        {
            List<MyListItem> items = GridManager.GetHelperDataTreeList(CurrentModuleId);
            List<string> oldNames = OldText.Split(',').ToList();
            tvw.CheckBoxes = IsMultiple;
            tvw.ImageList = CtrlHelper.IcoImages;
            tvw.Nodes.Add("0", "全部", nameof(ResImage.CategoryAll), nameof(ResImage.CategoryAll));
            LoadTreeData(items, tvw.Nodes[0], oldNames);
            tvw.Nodes[0].ExpandAll();
            if (tvw.SelectedNode == null)
            {
                tvw.SelectedNode = tvw.Nodes[0];
            }
        }

        /// <summary>
        /// 加载父节点下的类别
        /// </summary>
        private void LoadTreeData(List<MyListItem> items, TreeNode node, List<string> oldNames)
        {
            foreach (MyListItem item in items.Where(x => x.ParentId.ToString() == node.Name))
            {
                TreeNode child = node.Nodes.Add(item.Value.ToString(), item.Name, nameof(ResImage.Folder), nameof(ResImage.FolderOpen));
                if (oldNames.Contains(item.Name))
                {
                    child.Checked = IsMultiple;
                    if (!IsMultiple)
                    {
                        tvw.SelectedNode = child;
                    }
                }
                LoadTreeData(items, child, oldNames);
            }
        }

        private void tvw_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!IsMultiple)
            {
                tvw.SelectedNode = e.Node;
                btnSelect_Click(sender, e);
            }
        }

        protected override MyListItem GetSelectedItem()
        {
            if (IsMultiple)
            {
                List<TreeNode> nodes = new List<TreeNode>();
                GetCheckedNodes(tvw.Nodes[0], nodes);
                if (nodes.Count == 0)
                {
                    return null;
                }
                MyListItem items = new MyListItem();
                items.Values = nodes.Select(x => x.Name.ToInt(0)).ToList();
                items.Names = nodes.Select(x => x.Text).ToList();
                items.Code = Utils.ConvertListToString(items.Values, ",");
                items.Name = Utils.ConvertListToString(items.Names, ",");
                return items;
            }
            TreeNode node = tvw.SelectedNode;
            if (node == null || (node.Parent == null && !AllowSelectAll))
            {
                return null;
            }
            return new MyListItem(node.Name.ToInt(0), node.Text) { Code = node.Name };
        }

        /// <summary>
        /// 取得勾选的类别
        /// </summary>
        private void GetCheckedNodes(TreeNode node, List<TreeNode> nodes)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Checked)
                {
                    nodes.Add(child);
                }
                GetCheckedNodes(child, nodes);
            }
        }

        private void InitializeComponent()
        {
            this.tvw = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tvw
            // 
            this.tvw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvw.HideSelection = false;
            this.tvw.Name = "tvw";
            this.tvw.TabIndex = 0;
            this.tvw.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvw_NodeMouseDoubleClick);
            // 
            // DataTreeHelperFrm
            // 
            this.Controls.Add(this.tvw);
            this.Controls.SetChildIndex(this.tvw, 0);
            this.Name = "DataTreeHelperFrm";
            this.Load += new System.EventHandler(this.DataTreeHelperFrm_Load);
            this.ResumeLayout(false);
        }
    }
}
