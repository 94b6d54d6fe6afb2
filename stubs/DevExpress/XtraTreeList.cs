// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraTreeList, .Nodes and .Columns (the tree list, its
// nodes and columns), as far as the program's files use them. The tree list hosts a TreeView: its nodes come from
// the DataSource (KeyFieldName / ParentFieldName) or from AppendNode; a node shows its visible columns' values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public enum TreeListAnimationType { Default, AnimateAllContent, AnimateFocusedItem, NeverAnimate }

    public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, Column, ColumnPanel, RowIndicator, Row }

    public class TreeListOptionsView
    {
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowCheckBoxes { get; set; }
        public bool ExpandButtonCentered { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public TreeListAnimationType AnimationType { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AutoNodeHeight { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
        public bool Editable { get; set; } = true;
        public bool AllowRecursiveNodeChecking { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; private set; }
        public TreeListNode Node { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>Where a point of a tree list is (see TreeList.CalcHitInfo).</summary>
    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public Point MousePoint { get; internal set; }
    }

    /// <summary>A tree of nodes with column values, shown in a TreeView.</summary>
    public class TreeList : EditorContainer, ISupportInitialize
    {
        private static readonly object focusedNodeChanged = new object(), afterCheckNode = new object(), afterExpand = new object(), afterCollapse = new object();

        private readonly TreeView tree;
        private readonly TreeListColumnCollection columns;
        private readonly TreeListNodes nodes;
        private object dataSource;
        private TreeListNode focusedNode;
        private int lockCount, nextId;
        private bool syncing;

        public TreeList()
        {
            columns = new TreeListColumnCollection(this);
            nodes = new TreeListNodes(this, null);
            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
            tree.AfterSelect += OnAfterSelect;
            tree.AfterCheck += (s, e) => { var node = e.Node.Tag as TreeListNode; if (node != null && !syncing) RaiseNodeEvent(afterCheckNode, node); };
            tree.AfterExpand += (s, e) => { var node = e.Node.Tag as TreeListNode; if (node != null && !syncing) RaiseNodeEvent(afterExpand, node); };
            tree.AfterCollapse += (s, e) => { var node = e.Node.Tag as TreeListNode; if (node != null && !syncing) RaiseNodeEvent(afterCollapse, node); };
            tree.MouseDown += (s, e) => { var n = tree.GetNodeAt(e.Location); if (n != null) tree.SelectedNode = n; OnMouseDown(e); };
            tree.MouseUp += (s, e) => OnMouseUp(e);
            tree.MouseMove += (s, e) => OnMouseMove(e);
            tree.MouseClick += (s, e) => { OnClick(e); OnMouseClick(e); };
            tree.MouseDoubleClick += (s, e) => { OnDoubleClick(e); OnMouseDoubleClick(e); };
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.KeyPress += (s, e) => OnKeyPress(e);
            Controls.Add(tree);
            Size = new Size(200, 200);
        }

        public TreeListColumnCollection Columns { get { return columns; } }
        public TreeListNodes Nodes { get { return nodes; } }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ImageIndexFieldName { get; set; } = "ImageIndex";
        public object RootValue { get; set; } = 0;

        public object SelectImageList
        {
            get { return tree.ImageList; }
            set { tree.ImageList = value as ImageList; }
        }

        public object StateImageList { get; set; }

        public int RowHeight
        {
            get { return tree.ItemHeight; }
            set { if (value > 0) tree.ItemHeight = value; }
        }

        /// <summary>The data whose rows become the nodes: a row's parent is the row whose key is its parent value.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); }
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                if (value == focusedNode) return;
                if (value != null && value.TreeNode != null) tree.SelectedNode = value.TreeNode;
                SetFocusedNode(value);
            }
        }

        public TreeListColumn FocusedColumn { get; set; }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged { add { Events.AddHandler(focusedNodeChanged, value); } remove { Events.RemoveHandler(focusedNodeChanged, value); } }
        public event NodeEventHandler AfterCheckNode { add { Events.AddHandler(afterCheckNode, value); } remove { Events.RemoveHandler(afterCheckNode, value); } }
        public event NodeEventHandler AfterExpand { add { Events.AddHandler(afterExpand, value); } remove { Events.RemoveHandler(afterExpand, value); } }
        public event NodeEventHandler AfterCollapse { add { Events.AddHandler(afterCollapse, value); } remove { Events.RemoveHandler(afterCollapse, value); } }

        /// <summary>Builds the nodes again from the data source.</summary>
        public void RefreshDataSource()
        {
            BeginUpdate();
            try
            {
                nodes.Clear();
                if (dataSource == null) return;
                var list = ListBindingHelper.GetList(dataSource) as IEnumerable;
                if (list == null) return;
                var rows = list.Cast<object>().ToList();
                if (columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && rows.Count > 0)
                {
                    foreach (PropertyDescriptor prop in DevExpress.XtraGrid.GridControl.GetItemProperties(rows))
                    {
                        if (prop.Name == KeyFieldName || prop.Name == ParentFieldName) continue;
                        columns.Add(new TreeListColumn { FieldName = prop.Name, Caption = prop.DisplayName, Visible = true });
                    }
                }
                var byKey = new Dictionary<string, TreeListNode>();
                var made = new List<TreeListNode>();
                foreach (var row in rows)
                {
                    var node = new TreeListNode(this, nextId++, row, null);
                    made.Add(node);
                    var key = KeyText(GetMemberValue(row, KeyFieldName));
                    if (key != null && !byKey.ContainsKey(key)) byKey[key] = node;
                }
                foreach (var node in made)
                {
                    TreeListNode parent;
                    var parentKey = KeyText(GetMemberValue(node.DataRow, ParentFieldName));
                    if (parentKey != null && byKey.TryGetValue(parentKey, out parent) && parent != node && !IsAncestor(node, parent)) parent.Nodes.Add(node);
                    else nodes.Add(node);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        private static bool IsAncestor(TreeListNode node, TreeListNode of)
        {
            for (var p = of.ParentNode; p != null; p = p.ParentNode) if (p == node) return true;
            return false;
        }

        private static string KeyText(object value)
        {
            return value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static object GetMemberValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return null;
            var prop = TypeDescriptor.GetProperties(row).Find(member, true);
            return prop == null ? null : prop.GetValue(row);
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
        }

        public void BeginUpdate()
        {
            if (lockCount++ == 0) tree.BeginUpdate();
        }

        public void EndUpdate()
        {
            if (lockCount > 0 && --lockCount == 0)
            {
                tree.EndUpdate();
                if (focusedNode == null && nodes.Count > 0) FocusedNode = nodes[0];
            }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>Adds a node whose values are nodeData (an array in column order, or a data object).</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId));
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var values = nodeData as object[];
            var node = new TreeListNode(this, nextId++, values == null ? nodeData : null, values);
            if (parentNode != null) parentNode.Nodes.Add(node);
            else nodes.Add(node);
            if (lockCount == 0 && focusedNode == null) FocusedNode = node;
            return node;
        }

        public TreeListNode FindNodeByID(int nodeId)
        {
            return AllNodes().FirstOrDefault(n => n.Id == nodeId);
        }

        public TreeListNode FindNodeByKeyID(object keyValue)
        {
            var key = KeyText(keyValue);
            return AllNodes().FirstOrDefault(n => KeyText(GetMemberValue(n.DataRow, KeyFieldName)) == key);
        }

        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            var text = KeyText(value);
            return AllNodes().FirstOrDefault(n => KeyText(n.GetValue(fieldName)) == text);
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            return node == null ? null : node.DataRow;
        }

        internal IEnumerable<TreeListNode> AllNodes()
        {
            var stack = new Stack<TreeListNode>(nodes.Reverse());
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                yield return node;
                foreach (var child in node.Nodes.Reverse()) stack.Push(child);
            }
        }

        public void ExpandAll()
        {
            syncing = true;
            try { tree.ExpandAll(); }
            finally { syncing = false; }
        }

        public void CollapseAll()
        {
            syncing = true;
            try { tree.CollapseAll(); }
            finally { syncing = false; }
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var info = new TreeListHitInfo { MousePoint = point, HitInfoType = HitInfoType.Empty };
            var hit = tree.HitTest(point.X - tree.Left, point.Y - tree.Top);
            if (hit.Node == null) return info;
            info.Node = hit.Node.Tag as TreeListNode;
            info.Column = columns.VisibleColumns.FirstOrDefault();
            switch (hit.Location)
            {
                case TreeViewHitTestLocations.PlusMinus: info.HitInfoType = HitInfoType.Button; break;
                case TreeViewHitTestLocations.StateImage: info.HitInfoType = HitInfoType.StateImage; break;
                case TreeViewHitTestLocations.Image: info.HitInfoType = HitInfoType.SelectImage; break;
                default: info.HitInfoType = HitInfoType.Cell; break;
            }
            return info;
        }

        /// <summary>Shows the nodes again (after values or columns changed).</summary>
        public void RefreshNodes()
        {
            foreach (var node in AllNodes()) node.UpdateTreeNode();
        }

        internal void OnColumnsChanged()
        {
            RefreshNodes();
        }

        internal bool CheckBoxes
        {
            get { return tree.CheckBoxes; }
        }

        internal void AddTreeNode(TreeListNode node, TreeListNode parent, int index)
        {
            if (OptionsView.ShowCheckBoxes != tree.CheckBoxes) tree.CheckBoxes = OptionsView.ShowCheckBoxes;
            var treeNode = node.CreateTreeNode();
            var owner = parent == null ? tree.Nodes : parent.TreeNode.Nodes;
            owner.Insert(Math.Min(index, owner.Count), treeNode);
        }

        internal void RemoveTreeNode(TreeListNode node)
        {
            if (node == focusedNode) SetFocusedNode(null);
            if (node.TreeNode != null) node.TreeNode.Remove();
        }

        internal void ClearTreeNodes(TreeListNode parent)
        {
            if (focusedNode != null && (parent == null || IsAncestor(parent, focusedNode))) SetFocusedNode(null);
            if (parent == null) tree.Nodes.Clear();
            else if (parent.TreeNode != null) parent.TreeNode.Nodes.Clear();
        }

        internal bool Syncing { get { return syncing; } set { syncing = value; } }

        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            SetFocusedNode(e.Node == null ? null : e.Node.Tag as TreeListNode);
        }

        private void SetFocusedNode(TreeListNode node)
        {
            if (node == focusedNode) return;
            var old = focusedNode;
            focusedNode = node;
            ((FocusedNodeChangedEventHandler)Events[focusedNodeChanged])?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        private void RaiseNodeEvent(object key, TreeListNode node)
        {
            ((NodeEventHandler)Events[key])?.Invoke(this, new NodeEventArgs(node));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            tree.Focus();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: its values come from its data row, from AppendNode's array, or from SetValue.</summary>
    public class TreeListNode
    {
        private readonly TreeList owner;
        private readonly object[] nodeData;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private bool expanded, isChecked;

        internal TreeListNode(TreeList owner, int id, object dataRow, object[] nodeData)
        {
            this.owner = owner;
            Id = id;
            DataRow = dataRow;
            this.nodeData = nodeData;
            Nodes = new TreeListNodes(owner, this);
        }

        public int Id { get; private set; }
        public TreeList TreeList { get { return owner; } }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        internal object DataRow { get; private set; }
        internal TreeNode TreeNode { get; private set; }

        public int Level
        {
            get
            {
                int level = 0;
                for (var p = ParentNode; p != null; p = p.ParentNode) level++;
                return level;
            }
        }

        public bool Expanded
        {
            get { return TreeNode != null ? TreeNode.IsExpanded : expanded; }
            set
            {
                expanded = value;
                if (TreeNode == null) return;
                if (value) TreeNode.Expand();
                else TreeNode.Collapse();
            }
        }

        public bool Checked
        {
            get { return TreeNode != null && owner.CheckBoxes ? TreeNode.Checked : isChecked; }
            set
            {
                isChecked = value;
                if (TreeNode == null || TreeNode.Checked == value) return;
                owner.Syncing = true;
                try { TreeNode.Checked = value; }
                finally { owner.Syncing = false; }
            }
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public bool Selected
        {
            get { return owner.FocusedNode == this; }
            set { if (value) owner.FocusedNode = this; }
        }

        public TreeListNode FirstNode { get { return Nodes.Count > 0 ? Nodes[0] : null; } }

        public TreeListNode NextNode
        {
            get
            {
                var siblings = ParentNode == null ? owner.Nodes : ParentNode.Nodes;
                int i = siblings.IndexOf(this);
                return i >= 0 && i + 1 < siblings.Count ? siblings[i + 1] : null;
            }
        }

        /// <summary>The value of a column (a TreeListColumn, its field name, or its index).</summary>
        public object GetValue(object column)
        {
            string field;
            int index;
            if (!Resolve(column, out field, out index)) return null;
            object value;
            if (field != null && values.TryGetValue(field, out value)) return value;
            if (nodeData != null && index >= 0 && index < nodeData.Length) return nodeData[index];
            return field == null ? null : TreeList.GetMemberValue(DataRow, field);
        }

        public void SetValue(object column, object value)
        {
            string field;
            int index;
            if (!Resolve(column, out field, out index)) return;
            var prop = DataRow == null || field == null ? null : TypeDescriptor.GetProperties(DataRow).Find(field, true);
            if (prop != null && !prop.IsReadOnly)
            {
                object converted;
                if (DevExpress.XtraGrid.Views.Base.ColumnView.TryConvert(value, prop.PropertyType, DataRow is System.Data.DataRowView, out converted))
                {
                    prop.SetValue(DataRow, converted);
                    UpdateTreeNode();
                    return;
                }
            }
            if (nodeData != null && index >= 0 && index < nodeData.Length) nodeData[index] = value;
            else if (field != null) values[field] = value;
            UpdateTreeNode();
        }

        public string GetDisplayText(object column)
        {
            var value = GetValue(column);
            var col = column as TreeListColumn ?? owner.Columns.ColumnByFieldName(Convert.ToString(column));
            return col == null ? Convert.ToString(value, CultureInfo.CurrentCulture) : col.GetDisplayText(value);
        }

        public void ExpandAll()
        {
            Expanded = true;
            foreach (var child in Nodes) child.ExpandAll();
        }

        private bool Resolve(object column, out string field, out int index)
        {
            field = null;
            index = -1;
            var col = column as TreeListColumn;
            if (col == null && column is int)
            {
                index = (int)column;
                col = index >= 0 && index < owner.Columns.Count ? owner.Columns[index] : null;
            }
            else if (col == null && column is string)
            {
                field = (string)column;
                col = owner.Columns.ColumnByFieldName(field) ?? owner.Columns.ColumnByName(field);
            }
            if (col != null)
            {
                field = col.FieldName.Length > 0 ? col.FieldName : field;
                index = owner.Columns.IndexOf(col);
            }
            return field != null || index >= 0;
        }

        internal TreeNode CreateTreeNode()
        {
            TreeNode = new TreeNode { Tag = this };
            UpdateTreeNode();
            if (isChecked) TreeNode.Checked = true;
            foreach (var child in Nodes) TreeNode.Nodes.Add(child.CreateTreeNode());
            if (expanded) TreeNode.Expand();
            return TreeNode;
        }

        /// <summary>Shows the node's values: the visible columns' texts, the image of ImageIndexFieldName.</summary>
        internal void UpdateTreeNode()
        {
            if (TreeNode == null) return;
            var texts = owner.Columns.VisibleColumns.Select(c => GetDisplayText(c)).Where(t => t.Length > 0).ToList();
            TreeNode.Text = texts.Count == 0 ? string.Empty : texts.Count == 1 ? texts[0] : texts[0] + "  (" + string.Join("  ", texts.Skip(1)) + ")";
            int image = ImageIndex;
            var imageValue = TreeList.GetMemberValue(DataRow, owner.ImageIndexFieldName);
            if (image < 0 && imageValue != null && !(imageValue is DBNull))
            {
                try { image = Convert.ToInt32(imageValue, CultureInfo.InvariantCulture); }
                catch (FormatException) { }
            }
            if (image >= 0)
            {
                TreeNode.ImageIndex = image;
                TreeNode.SelectedImageIndex = SelectImageIndex >= 0 ? SelectImageIndex : image;
            }
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeList owner;
        private readonly TreeListNode parent;
        private readonly List<TreeListNode> items = new List<TreeListNode>();

        internal TreeListNodes(TreeList owner, TreeListNode parent)
        {
            this.owner = owner;
            this.parent = parent;
        }

        public int Count { get { return items.Count; } }
        public TreeListNode this[int index] { get { return items[index]; } }
        public TreeListNode ParentNode { get { return parent; } }
        public TreeListNode FirstNode { get { return items.Count > 0 ? items[0] : null; } }
        public TreeListNode LastNode { get { return items.Count > 0 ? items[items.Count - 1] : null; } }

        internal void Add(TreeListNode node)
        {
            node.ParentNode = parent;
            items.Add(node);
            if (parent == null || parent.TreeNode != null) owner.AddTreeNode(node, parent, items.Count - 1);
        }

        public void Remove(TreeListNode node)
        {
            if (!items.Remove(node)) return;
            owner.RemoveTreeNode(node);
            node.ParentNode = null;
        }

        public void Clear()
        {
            owner.ClearTreeNodes(parent);
            items.Clear();
        }

        public int IndexOf(TreeListNode node)
        {
            return items.IndexOf(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
    }

    /// <summary>A column of a tree list: the field FieldName of the nodes.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeListColumn : Component
    {
        private string fieldName = string.Empty, caption = string.Empty, name = string.Empty;
        private bool visible;
        private int visibleIndex = -1;

        public TreeList TreeList { get; internal set; }

        public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; Changed(); } }
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Changed(); } }

        public string Name
        {
            get { return Site != null ? Site.Name : name; }
            set { name = value ?? string.Empty; if (Site != null) Site.Name = name; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (!value) visibleIndex = -1; else if (visibleIndex < 0) visibleIndex = int.MaxValue; Changed(); }
        }

        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public bool AllNodesSummary { get; set; }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public AppearanceObject AppearanceCell { get; set; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; set; } = new AppearanceObject();
        public FormatInfo Format { get; } = new FormatInfo();
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

        public string GetCaption()
        {
            return caption.Length > 0 ? caption : fieldName;
        }

        internal string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (!Format.IsEmpty) return Format.GetDisplayText(value);
            if (ColumnEdit != null) return ColumnEdit.GetDisplayText(value);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Nothing to size: the tree shows each node's values as one text.</summary>
        public void BestFit()
        {
        }

        private void Changed()
        {
            if (TreeList != null) TreeList.OnColumnsChanged();
        }
    }

    public class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
    {
        private readonly TreeList owner;

        internal TreeListColumnCollection(TreeList owner)
        {
            this.owner = owner;
        }

        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }
        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }

        internal List<TreeListColumn> VisibleColumns
        {
            get { return this.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => List.IndexOf(c)).ToList(); }
        }

        public TreeListColumn ColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        public TreeListColumn ColumnByName(string columnName)
        {
            return this.FirstOrDefault(c => c.Name == columnName);
        }

        public int Add(TreeListColumn column)
        {
            column.TreeList = owner;
            int i = List.Add(column);
            owner.OnColumnsChanged();
            return i;
        }

        public TreeListColumn Add()
        {
            var column = new TreeListColumn();
            Add(column);
            return column;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        public int IndexOf(TreeListColumn column)
        {
            return List.IndexOf(column);
        }

        public new IEnumerator<TreeListColumn> GetEnumerator()
        {
            foreach (TreeListColumn column in List) yield return column;
        }

        protected override void OnClearComplete()
        {
            owner.OnColumnsChanged();
        }
    }
}
