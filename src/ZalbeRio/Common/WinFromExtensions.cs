/*
 * Extension methods for WinForms controls that move data between lists of MyListItem (a Value, a
 * Name and, for trees, a Code) and list boxes, combo boxes and tree views, then read it back as ID
 * lists, strings or booleans. Loading methods put MyListItem objects into Items or create tree
 * nodes whose Name is the item's Value or Code. The getters cast items back to MyListItem or parse
 * node names with Utils.ToInt, so list items must be MyListItem and tree node names must carry the
 * IDs. Combo boxes often get a placeholder first entry whose value the getters treat as "nothing
 * chosen" or "all". Other helpers check required input with focus and an optional message box,
 * mark an empty date through a DateTimePicker's format, repaint status-strip labels at once, and
 * load pictures with a fallback image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZalbeRio.Common
{
    public static class WinFromExtensions
    {
        /// <summary>
        /// 可空布尔值转换为复选框状态
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Windows.Forms.CheckState GetCheckState(this bool? value)
        {
            // A null value maps to Indeterminate, true to Checked and false to Unchecked; SetState
            // applies the same mapping directly to a CheckBox.
            if (value.HasValue)
            {
                if (value.Value)
                {
                    return System.Windows.Forms.CheckState.Checked;
                }
                return System.Windows.Forms.CheckState.Unchecked;
            }
            return System.Windows.Forms.CheckState.Indeterminate;
        }

        /// <summary>
        /// 获取CheckedListBox选中项的显示值集合
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetCheckedListItemText(this CheckedListBox value)
        {
            // Walks CheckedItems in list order and returns each checked item's Name; every entry
            // must be a MyListItem or the cast throws InvalidCastException, while null entries are
            // skipped.
            List<string> res = new List<string>();
            for (int i = 0; i < value.CheckedItems.Count; i++)
            {
                MyListItem item = (MyListItem)value.CheckedItems[i];
                if (item != null)
                {
                    res.Add(item.Name);
                }
            }
            return res;
        }

        /// <summary>
        /// 获取CheckedListBox选中项的值集合
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> GetCheckedListItemValue(this CheckedListBox value)
        {
            // Same walk as GetCheckedListItemText but collects Value; the count is read once
            // before the loop rather than on each pass.
            List<int> res = new List<int>();
            for (int count = value.CheckedItems.Count, i = 0; i < count; i++)
            {
                MyListItem item = (MyListItem)value.CheckedItems[i];
                if (item != null)
                {
                    res.Add(item.Value);
                }
            }
            return res;
        }

        /// <summary>
        /// 获取CheckedListBox所有项的值集合
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> GetListItemValue(this CheckedListBox value)
        {
            // Collects Value from every item whatever its check state, in list order; e.g. items
            // 3, 7, 9 with only 7 checked give [3, 7, 9] here and [7] from
            // GetCheckedListItemValue.
            List<int> res = new List<int>();
            for (int i = 0; i < value.Items.Count; i++)
            {
                MyListItem item = (MyListItem)value.Items[i];
                if (item != null)
                {
                    res.Add(item.Value);
                }
            }
            return res;
        }

        /// <summary>
        /// 设置CheckedListBox所有项的选中状态
        /// </summary>
        /// <param name="value"></param>
        /// <param name="selected"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetAllChecked(this CheckedListBox value, bool selected)
        {
            // SetItemChecked is called for each index in turn, so ItemCheck handlers on the
            // control can run during this loop.
            for (int i = 0; i < value.Items.Count; i++)
            {
                value.SetItemChecked(i, selected);
            }
        }

        /// <summary>
        /// 配置CheckedListBox初始数据值清单
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadData(this CheckedListBox value, List<MyListItem> items)
        {
            // Clearing first makes repeated loads replace rather than append, and CheckOnClick
            // lets one click toggle an item. The MyListItem objects themselves are added, so the
            // getters above read back the same instances.
            value.Items.Clear();
            value.CheckOnClick = true;
            foreach (MyListItem item in items)
            {
                value.Items.Add(item);
            }
        }

        /// <summary>
        /// 配置ListBox初使数据值清单
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadData(this ListBox lst, List<MyListItem> items)
        {
            // Replaces the ListBox contents with the given MyListItem instances in their order and
            // sets no other property.
            lst.Items.Clear();
            foreach (MyListItem item in items)
            {
                lst.Items.Add(item);
            }
        }

        /// <summary>
        /// 配置ComboBox初使数据值清单
        /// </summary>
        /// <param name="cbo">ComboBox</param>
        /// <param name="items">清单集合</param>
        /// <param name="firstSelectText">增加的项显示值</param>
        /// <param name="firstSelectValue">增加的项值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadData(this ComboBox cbo, List<MyListItem> items
            , string firstSelectText = "", int firstSelectValue = -1
            , int defaultSelectValue = -1
            , bool displayValue = false)
        {
            try
            {
                // Copies of the items are added, not the caller's objects. With displayValue true
                // the shown Name becomes Value, a full-width colon, then Name, e.g. Value 5 and
                // Name "Red" become "5：Red", while Value stays 5 for the getters.
                cbo.Items.Clear();
                foreach (MyListItem item in items)
                {
                    if (displayValue)
                    {
                        cbo.Items.Add(new MyListItem(item.Value, item.Value + "：" + item.Name));
                    }
                    else
                    {
                        cbo.Items.Add(new MyListItem(item.Value, item.Name));
                    }
                }
                // The placeholder is inserted only when firstSelectText is non-empty, and at index
                // 0 after the load, so it sits above every data item; LoadEnabledData uses this
                // with "全部" and value 0.
                if (firstSelectText != "")
                {
                    cbo.Items.Insert(0, new MyListItem(firstSelectValue, firstSelectText));
                }
                // Selects the first item whose Value equals defaultSelectValue, or index 0 when
                // none matches, so with the default -1 and no item valued -1 the first row is
                // chosen.
                cbo.SetSelectItem(defaultSelectValue);
            }
            catch
            {
                // Any exception during loading lands here; items added before the failure stay in
                // the list and selection is retried with the placeholder value.
                cbo.SetSelectItem(firstSelectValue);
            }
        }

        /// <summary>
        /// 配置树形ComboBox初使数据值清单
        /// </summary>
        /// <param name="cbo">ComboBox</param>
        /// <param name="items">清单集合</param>
        /// <param name="firstSelectText">增加的项显示值</param>
        /// <param name="firstSelectValue">增加的项值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadTreeData(this ComboBox cbo, List<MyListItem> items
            , string firstSelectText = "", int firstSelectValue = -1
            , int defaultSelectValue = -1
            , bool displayValue = false)
        {
            try
            {
                // The caller's MyListItem objects are added as they are, so their Name is shown
                // without a value prefix.
                cbo.Items.Clear();
                foreach (MyListItem item in items)
                {
                    cbo.Items.Add(item);//把自已的object加入这里
                }
                // Same placeholder insertion and default selection as LoadData, including the
                // retry with firstSelectValue in the catch block.
                if (firstSelectText != "")
                {
                    cbo.Items.Insert(0, new MyListItem(firstSelectValue, firstSelectText));
                }
                cbo.SetSelectItem(defaultSelectValue);
            }
            catch
            {
                cbo.SetSelectItem(firstSelectValue);
            }
        }

         /// <summary>
         /// Appends, without clearing, a copy of each item labelled "Value：Name" to cbo, which must
         /// be a ComboBox or the cast throws.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadLevelData(this object cbo, List<MyListItem> items)
        {
            foreach (MyListItem item in items)
            {
                ((ComboBox)cbo).Items.Add(new MyListItem(item.Value, item.Value + "：" + item.Name));
            }
        }
        /// <summary>
        /// 设置默认选项
        /// </summary>
        /// <param name="cbo">cbo</param>
        /// <param name="value">值</param>
        /// <param name="defaultSelectedIndex">默认选中项</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSelectItem(this ComboBox cbo, int? value, int defaultSelectedIndex = 0)
        {
            // Scans items in order and selects the first whose Value equals value; a null value
            // never matches. The foreach cast means any entry that is not a MyListItem throws
            // InvalidCastException.
            foreach (MyListItem item in cbo.Items)
            {
                if (value != null && item.Value == value)
                {
                    cbo.SelectedItem = item;
                    return;
                }
            }
            //没有选到默认选第一行
            if (cbo.Items.Count > 0)
            {
                // With no match the first row is selected, e.g. value 9 in a list valued 0, 1, 2
                // selects the 0 entry; an empty list gets SelectedIndex -1, which leaves nothing
                // selected.
                cbo.SelectedIndex = 0;
            }
            else
            {
                cbo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 获取值为Int形清单Ids集合,通用方法
        /// </summary>
        /// <param name="cbo">下接列表</param>
        /// <returns>Int形清单Ids集合</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> GetAllValueList(this ComboBox cbo)
        {
            // Only items with a non-blank Name and a Value above zero are kept, so a placeholder
            // valued 0 or -1 drops out; e.g. entries (0 "全部"), (1 "启用"), (2 "禁用") give [1, 2].
            List<int> res = new List<int>();
            for (int i = 0; i < cbo.Items.Count; i++)
            {
                MyListItem item = (MyListItem)cbo.Items[i];
                if (item != null)
                {
                    //不是空值且Id>0的才加入
                    if (!string.IsNullOrWhiteSpace(item.Name) && item.Value > 0)
                    {
                        res.Add(item.Value);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 获取BatchForm界面下拉项中的Ids集合,通用方法 没有选时全选 %
        /// </summary>
        /// <param name="cbo">下拉项</param>
        /// <returns>Ids集合</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> GetAutoValue(this ComboBox cbo)
        {
            List<int> res = new List<int>();
            // One value is returned only when the selected item's Value is positive and the
            // displayed text is neither blank, "%" nor "all" in any letter case; otherwise the
            // full list from GetAllValueList stands in. With the LoadEnabledData list, choosing
            // "禁用" gives [2] and choosing "全部" gives [1, 2].
            MyListItem item = (MyListItem)cbo.SelectedItem;
            //且是不是空行
            if (item != null && item.Value > 0 && !string.IsNullOrWhiteSpace(cbo.Text) && cbo.Text != "%" && cbo.Text.ToLower()!="all")
            {
                res.Add(item.Value);
            }
            else
            {
                //没选或选空值 Name=%或值<0时全选
                res = GetAllValueList(cbo);
            }
            return res;
        }


        /// <summary>
        /// 取int类型值
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? GetIntValue(this ComboBox cbo,int? defaultValue = null)
        {
            // defaultValue is returned only when nothing is selected, because a selected item
            // always supplies its Value, including 0 or -1 from a placeholder.
            int? value = null;
            MyListItem idata = (MyListItem)cbo.SelectedItem;
            if (idata != null)
            {
                value = idata.Value;
            }
            if(value.HasValue) return  value;
            return defaultValue;
        }

        /// <summary>
        /// 取字符串类型值
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringValue(this ComboBox cbo, string defaultValue = "")
        {
            // No selection or a negative Value, such as a -1 placeholder, yields defaultValue; 0
            // and positive values are returned as text, e.g. Value 12 gives "12".
            string value = "";
            MyListItem idata = (MyListItem)cbo.SelectedItem;
            if (idata != null)
            {
                if (idata.Value >= 0)
                {
                    value = idata.Value.ToString();
                }
                else
                {
                    value = "";
                }
            }
            return value == "" ? defaultValue : value.Trim();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetText(this ComboBox cbo, string defaultValue = "")
        {
            // Reads the Name of SelectedItem rather than the Text property; with nothing selected
            // defaultValue is returned.
            MyListItem idata = (MyListItem)cbo.SelectedItem;
            if (idata != null)
            {
                return idata.Name.ToString();
            }
            return defaultValue;
        }

        /// <summary>
        /// 加载启用 1 没有启用 2
        /// </summary>
        /// <param name="cbo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadEnabledData(this ComboBox cbo)
        {
            // Builds the fixed list with values 1 and 2; LoadData then puts "全部" with value 0 on
            // top and selects it, since defaultSelectValue is also 0.
            List<MyListItem> comBoItems = new List<MyListItem>
                    {
                        new MyListItem(1, "启用"),
                        new MyListItem(2, "禁用")
                    };
            cbo.LoadData(comBoItems, "全部", 0, 0);
        }

        /// <summary>
        /// Maps the trimmed, lower-cased display text to a boolean: the labels written by SetBool
        /// and LoadEnabledData, plus "true"/"false" and "enabled"/"disabled" in any case. Anything
        /// else, "全部" included, returns defaultValue; because it reads Text, the result does not
        /// depend on which item object is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool? GetTextToBool(this ComboBox cbo, bool? defaultValue = null)
        {
            string text = cbo.Text.Trim().ToLower();
            switch (text)
            {
                case "启用": case "true": case "enabled":
                    return true;
                case "禁用": case "false": case "disabled":
                    return false;
                default:
                    return defaultValue;
            }
        }

        /// <summary>
        /// Reads the selected item's Value rather than its text: 1 gives true, any other positive
        /// value gives false, and 0, a negative value or no selection give null. E.g. the "全部"
        /// entry (0) gives null and "禁用" (2) gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool? GetValueToBool(this ComboBox cbo, bool? defaultValue = null)
        {
            bool? value = null;
            MyListItem idata = (MyListItem)cbo.SelectedItem;
            if (idata != null && idata.Value>0)
            {
                //1 启用
                value = (idata.Value == 1 ? true : false);
            }
            return value;
        }

        /// <summary>
        /// An empty item list leaves the control as it is; otherwise Text becomes "启用" for true and
        /// "禁用" for both false and null, the same labels GetTextToBool reads back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBool(this ComboBox cbo, bool? value,bool defalutValue = false)
        {
            if (cbo.Items.Count <= 0)
            {
                return;
            }
            if (value == true)
            {
                cbo.Text = "启用";
            }
            else
            {
                cbo.Text = "禁用";
            }
        }

        /// <summary>
        /// 判断下接列表框是否为空值
        /// </summary>
        /// <param name="cbo">下接列表框</param>
        /// <param name="msg">空提示信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this ComboBox cbo, string msg = "")
        {
            // Whitespace-only text counts as empty. An empty box returns true and takes focus, and
            // a message box prefixed with msg appears only when msg has content.
            if (string.IsNullOrWhiteSpace(cbo.Text))
            {
                if (string.IsNullOrWhiteSpace(msg))
                {
                    cbo.Focus();
                    return true;
                }
                MessageBox.Show(msg + "输入的值不能为空,请检查列表框！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cbo.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断下接列表框是否为空值
        /// </summary>
        /// <param name="cbo">下接列表框</param>
        /// <param name="lbl">是对应Label标签</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this ComboBox cbo, Label lbl)
        {
            // The label's text becomes the message prefix, so the prompt names the field; a null
            // label passes an empty prefix, which leaves only the focus change.
            string tip = string.Empty;
            if (lbl == null)
            {
                return cbo.IsNullOrEmpty(tip);
            }
            else
            {
                tip = lbl.Text;
                return cbo.IsNullOrEmpty(tip);
            }
        }


        /// <summary>
        /// 绑定树状结构数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadData(this TreeView tvw, List<MyListItem> items, string imageKey, string selectedImageKey, ImageList imageList, bool useCode = false, bool containsCheckedbox = false)
        {
            // The image list and checkbox mode are set before nodes are added, and existing nodes
            // are not cleared, so a second call appends another set. Each node's key, which
            // becomes its Name, is the item's Code or Value as text, the string
            // GetChildNodeNameList and SetCheckBoxItem later parse with Utils.ToInt.
            tvw.ImageList = imageList;
            tvw.CheckBoxes = containsCheckedbox;
            foreach (MyListItem item in items)
            {
                if (useCode)
                {
                    tvw.Nodes.Add(item.Code.ToString(), item.Name, imageKey, selectedImageKey);
                }
                else
                {
                    tvw.Nodes.Add(item.Value.ToString(), item.Name, imageKey, selectedImageKey);
                }
            }
        }

        /// <summary>
        /// 绑定树状结构数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadData(this TreeNode node, List<MyListItem> items, string imageKey, string selectedImageKey, ImageList imageList, bool useCode = false)
        {
            // Adds child nodes under node with the same key rule as the TreeView overload; image
            // keys resolve against the ImageList the owning TreeView already has.
            foreach (MyListItem item in items)
            {
                if (useCode)
                {
                    node.Nodes.Add(item.Code.ToString(), item.Name, imageKey, selectedImageKey);
                }
                else
                {
                    node.Nodes.Add(item.Value.ToString(), item.Name, imageKey, selectedImageKey);
                }
            }
        }

        /// <summary>
        ///  递归设置子节点是否选中
        /// </summary>
        /// <param name="node"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SelectChildNode(this TreeNode node)
        {
            // Pushes this node's Checked state to every descendant, depth-first; each assignment
            // can raise the TreeView's BeforeCheck and AfterCheck events, so a call from an
            // AfterCheck handler re-enters it for the children.
            foreach (TreeNode item in node.Nodes)
            {
                item.Checked = node.Checked;
                //递归下级节点
                item.SelectChildNode();
            }
        }

        /// <summary>
        /// 由根节点递归取树对象有子节点的所有ID集合
        /// </summary>
        /// <param name="tvwNode">根树节点</param>
        /// <param name="containsOwner">是否包含根对象</param>
        /// <param name="checkedbox">是否包含根对象</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> GetChildNodeNameList(this TreeNode tvwNode, bool containsOwner = true, bool? containsCheckedbox = null)
        {
            // The starting node's own ID is added first when containsOwner is true, whatever its
            // check state; descendants follow depth-first, each parent before its children.
            // Example: root 1 with children 2 (which holds 4) and 3 gives [1, 2, 4, 3] when
            // containsCheckedbox is null.
            List<int> selectedNodes = new List<int>();
            //包含自己时
            if (containsOwner)
            {
                int nodeName = Utils.ToInt(tvwNode.Name, -1); //读取树节点的ID值
                selectedNodes.Add(nodeName);
            }
            GetAllNodesName(tvwNode, selectedNodes, containsCheckedbox);
            return selectedNodes;
        }

        
        /// <summary>
        /// 由根节点递归取树对象有子节点的Text集合
        /// </summary>
        /// <param name="tvwNode"></param>
        /// <param name="containsOwner">是否加上选择的</param>
        /// <param name="checkedbox">默认值有值时为checked 为null时所有</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetChildNodeTextList(this TreeNode tvwNode, bool containsOwner = true, bool? containsCheckedbox = null)
        {
            // Same traversal as GetChildNodeNameList but collects each node's Text, so repeated or
            // non-numeric labels pass through unchanged.
            List<string> selectedNodes = new List<string>();
            //包含自己时
            if (containsOwner)
            {
                string nodeName = tvwNode.Text;  //读取树节点的Text值
                selectedNodes.Add(nodeName);
            }
            GetAllNodesText(tvwNode, selectedNodes, containsCheckedbox);
            return selectedNodes;
        }

        /// <summary>
        /// 递归子树对象的子节点值，写入集合中
        /// </summary>
        /// <param name="node">树的根节点</param>
        /// <param name="selectedNodes">返回的集合对象</param>
        /// <param name="checkedbox">有值时只取checked节点 为null时所有</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetAllNodesName(object node, List<int> selectedNodes, bool? containsCheckedbox = false)
        {
            //遍历根节点的所有子节点
            foreach (TreeNode n in ((TreeNode)node).Nodes)
            {
                //递归建立根节点的所有子节点的选择子集
                int key = Utils.ToInt(n.Name, -1);

                //核心的判断代码
                if (containsCheckedbox != null)
                {
                    // Each key comes from n.Name through Utils.ToInt with -1 as its second
                    // argument. Any non-null containsCheckedbox, true or false, keeps only checked
                    // nodes, and null keeps all. The recursion below still descends through
                    // unchecked nodes, so a checked grandchild under an unchecked child is
                    // included.
                    if (n.Checked == true && containsCheckedbox != null)
                    {
                        selectedNodes.Add(key);
                    }
                }
                else
                {
                    // With no filter every descendant's key is added, whatever Utils.ToInt
                    // produced for its name.
                    selectedNodes.Add(key);
                }

                //递归下级节点
                GetAllNodesName(n, selectedNodes, containsCheckedbox);
            }
        }

        /// <summary>
        /// Text counterpart of GetAllNodesName with the same rule: a non-null containsCheckedbox
        /// keeps only checked nodes, and recursion continues beneath unchecked ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetAllNodesText(object node, List<string> selectedNodes, bool? containsCheckedbox = false)
        {
            //遍历根节点的所有子节点
            foreach (TreeNode n in ((TreeNode)node).Nodes)
            {
                //递归建立根节点的所有子节点的选择子集
                string key = n.Text;

                //核心的判断代码
                if (containsCheckedbox != null)
                {
                    if (n.Checked == true && containsCheckedbox != null)
                    {
                        selectedNodes.Add(key);
                    }
                }
                else
                {
                    selectedNodes.Add(key);
                }

                //递归下级节点
                GetAllNodesText(n, selectedNodes, containsCheckedbox);
            }
        }

        /// <summary>
        /// 由List集合递归取树对象有子节点，并设置成选中状态
        /// </summary>
        /// <param name="tvwNode">根树节点</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCheckBoxItem(this TreeNodeCollection nodes, List<int> Ids)
        {
            // Each node in the collection and all its descendants is set by membership: checked if
            // its parsed Name is in Ids, unchecked otherwise, so earlier checks not in Ids are
            // cleared. A checked node's parent is expanded so the check shows. Example: Ids [4] on
            // the chain 1→2→4 checks 4, expands 2 and unchecks 1 and 2.
            foreach (TreeNode item in nodes)
            {
                //读取树节点的ID值
                int nodeName = Utils.ToInt(item.Name, -1);
                //是否选中
                if (Ids.Contains(nodeName))
                {
                    item.Checked = true;
                    if (item.Parent != null)
                    {
                        item.Parent.Expand();
                    }
                }
                else
                {
                    item.Checked = false;
                }
                //递归设置子节点
                SetCheckBoxItem(item.Nodes, Ids);
            }
        }

        /// <summary>
        /// Sets every node in the collection and its whole subtree to check, depth-first, without
        /// expanding anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCheckBoxItem(this TreeNodeCollection nodes, bool check)
        {
            foreach (TreeNode node in nodes)
            {
                //设置节点选中状态
                node.Checked = check;
                //递归子节点
                node.Nodes.SetCheckBoxItem(check);
            }
        }



        /// <summary>
        /// 设置时间控件的值为最小值时显示为空
        /// </summary>
        /// <param name="dtp"></param>
        /// <param name="date"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetValue(this DateTimePicker dtp, DateTime? date = null)
        {
            // A null date, or one at or before DateTimeHelper.MinDate(), switches to Custom format
            // with an empty CustomFormat and leaves Value as it was; GetValue reads exactly this
            // format pair as "no date".
            if (date == null || date.Value<= DateTimeHelper.MinDate())
            {
                dtp.Format = DateTimePickerFormat.Custom;
                dtp.CustomFormat = "";
            }
            else
            {
                // Long is restored only when that empty marker is present, so a picker set up with
                // Short or its own pattern keeps it; e.g. SetValue(null) then SetValue with a date
                // returns to Long.
                if (dtp.Format == DateTimePickerFormat.Custom && dtp.CustomFormat == "")
                {
                    dtp.Format = DateTimePickerFormat.Long;
                }
                // The date must lie within the picker's MinDate and MaxDate, or this assignment
                // throws ArgumentOutOfRangeException.
                dtp.Value = date.Value;
            }
        }

        /// <summary>
        /// Returns defaultValue while the empty marker from SetValue is present, otherwise Value; a
        /// picker given Custom format with an empty pattern by other code reads as empty too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? GetValue(this DateTimePicker dtp, DateTime? defaultValue = null)
        {
            if (dtp.Format == DateTimePickerFormat.Custom
                && dtp.CustomFormat == "")
            {
                return defaultValue;
            }
            return dtp.Value;
        }

        /// <summary>
        /// 设置进度显示文本
        /// </summary>
        /// <param name="lbl"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTextSaving(this ToolStripStatusLabel lbl)
        {
            // Refresh repaints the strip at once instead of waiting for the message loop, so the
            // text shows even if the calling code keeps the UI thread busy; a label with no
            // StatusStrip as current parent only gets its text.
            lbl.Text = "已进度:100%,正在保存";
            //刷新状态栏显示
            StatusStrip ss = lbl.GetCurrentParent() as StatusStrip;
            if (ss != null)
            {
                ss.Refresh();
            }
        }

        /// <summary>
        /// 设置进度显示文本
        /// </summary>
        /// <param name="lbl"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetStatusText(this ToolStripStatusLabel lbl, string value)
        {
            // Prefixes value with "进度:", e.g. "45%" becomes "进度:45%", then repaints the same way
            // as SetTextSaving.
            lbl.Text = string.Format("进度:{0}", value);
            //刷新状态栏显示
            StatusStrip ss = lbl.GetCurrentParent() as StatusStrip;
            if (ss != null)
            {
                ss.Refresh();
            }
        }

        /// <summary>
        /// 设置状态的文本为目标值
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetText(this ToolStripStatusLabel lbl, string value)
        {
            // Shows value unchanged, then repaints the owning StatusStrip when there is one.
            lbl.Text = value;

            StatusStrip sips = lbl.GetCurrentParent() as StatusStrip;

            if (sips != null)
            {
                sips.Refresh();
            }
        }

        /// <summary>
        /// 设置状态的文本为数量
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="Count"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetText(this ToolStripStatusLabel lbl, int Count)
        {
            // Writes the count as plain digits, e.g. 128 becomes "128", and repaints like the
            // string overload.
            string text = string.Format("{0}", Count);
            lbl.Text = text;
            StatusStrip sips = lbl.GetCurrentParent() as StatusStrip;
            if (sips != null)
            {
                sips.Refresh();
            }
        }


        /// <summary>
        /// 状态栏设置为加锁状态/执行状态
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="start"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetText(this ToolStripStatusLabel lbl, bool start = true)
        {
            // A call with no second argument picks this overload with start true, so lbl.SetText()
            // shows "已加锁"; false shows "加锁中".
            if (start)
            {
                lbl.Text = "已加锁";
            }
            else
            {
                lbl.Text = "加锁中";
            }
            StatusStrip sips = lbl.GetCurrentParent() as StatusStrip;
            if (sips != null)
            {
                sips.Refresh();
            }
        }

        /// <summary>
        /// 判断TextBox控件值是否为空
        /// </summary>
        /// <param name="txt">要比较的控件</param>
        /// <param name="msg">错误提示</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this TextBox txt, string msg = "")
        {
            // Same rule as the ComboBox check: blank or whitespace text returns true after
            // focusing the box, and the message prefixed with msg appears only when msg has
            // content.
            if (string.IsNullOrWhiteSpace(txt.Text))
            {
                if (string.IsNullOrWhiteSpace(msg))
                {
                    txt.Focus();
                    return true;
                }
                MessageBox.Show(msg + "输入的值不能为空,请检查文本框！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断TextBox控件值是否为空
        /// </summary>
        /// <param name="txt">要比较的控件</param>
        /// <param name="lbl">是对应Label标签</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this TextBox txt, Label lbl = null)
        {
            // The label's text becomes the prompt prefix; a null label gives a check with no
            // message.
            string text = string.Empty;
            if (lbl == null)
            {
                return txt.IsNullOrEmpty(text);
            }
            else
            {
                text = lbl.Text;
                return txt.IsNullOrEmpty(text);
            }
        }

        /// <summary>
        /// 判断NumericUpDown控件值是否为空
        /// </summary>
        /// <param name="txt">要比较的控件</param>
        /// <param name="msg">错误提示</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this NumericUpDown txt, string msg = "")
        {
            // Any value at or below zero counts as empty, so 0 and negatives return true and take
            // focus, e.g. 0 fails while 0.5 passes; the message rule matches the TextBox check.
            if (txt.Value <= 0)
            {
                if (string.IsNullOrWhiteSpace(msg))
                {
                    txt.Focus();
                    return true;
                }
                MessageBox.Show(msg + "输入的值不能为空,请检查文本框！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断NumericUpDown控件值是否为空
        /// </summary>
        /// <param name="txt">要比较的控件</param>
        /// <param name="lbl">是对应Label标签</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this NumericUpDown txt, Label lbl = null)
        {
            // Passes the label's text as prefix, or an empty prefix for a null label, as the
            // TextBox overload does.
            string text = string.Empty;
            if (lbl == null)
            {
                return txt.IsNullOrEmpty(text);
            }
            else
            {
                text = lbl.Text;
                return txt.IsNullOrEmpty(text);
            }
        }

        /// <summary>
        /// 设置复选框的状态
        /// </summary>
        /// <param name="chk"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetState(this CheckBox chk, bool? value)
        {
            // When StrExt.HasValue accepts value, true gives Checked and false Unchecked;
            // otherwise Indeterminate, the same mapping as GetCheckState.
            if (StrExt.HasValue(value))
            {
                if (value == true)
                {
                    chk.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    chk.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
            else
            {
                chk.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// 赋值图片值
        /// </summary>
        /// <param name="picBox"></param>
        /// <param name="fileName"></param>
        /// <param name="defaultImage">文件不存在时显示的图片</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPicture(this PictureBox picBox, string fileName, System.Drawing.Image defaultImage)
        {
            try
            {
                // The file is loaded only when fileName passes StrExt.HasValue and exists;
                // Image.FromFile keeps the file locked until that Image is disposed.
                if (StrExt.HasValue(fileName) && System.IO.File.Exists(fileName))
                {
                    picBox.Image = System.Drawing.Image.FromFile(fileName);
                }
                else
                {
                    picBox.Image = defaultImage;
                }
            }
            catch
            {
                // Any failure while checking or loading, such as a file that is not a valid image,
                // falls back to defaultImage.
                picBox.Image = defaultImage;
            }
        }
       
        /// <summary>
        /// imagr list 取图片key
        /// </summary>
        /// <param name="value"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetImageIndex(this ImageList value, string key)
        {
            // Counts keys until one equals key by ordinal, case-sensitive comparison; with no
            // match the result equals the number of keys, one past the last index. Example: keys
            // "a", "b" give 1 for "b" and 2 for "c".
            int index = 0; 
            foreach (var item in value.Images.Keys)
            {
                if (item == key)
                {
                    break;
                }
                index = index + 1;
            }
            return index;
        }

    }
}
