/*
 * Fills DevExpress combo boxes, grid-column editors and WinForms tree views with the id/name lists
 * the business-layer managers and enum helpers return. Most combo loaders set the editor to
 * non-typing mode, load the items, optionally put an "all" or prompt entry with a sentinel value
 * first, and select index 0. Grid loaders turn the list into anonymous objects whose key property
 * matches the grid column's field name, and hand them to GridViewHelper as a lookup or combo
 * editor. The tree loaders clear the view, add one root node, then recursively attach items under
 * it by comparing each item's ParentId text with a node's Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.BLL;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.Common;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.DevControlEx;
using DevExpress.XtraTab;
using ZalbeRio.Data;

namespace RaldeRel
{
    public class LoadDataHelper
    {
        /// <summary>
        /// Lists the states that can follow currState, from RepairStateManager's child list for
        /// that state's numeric value.
        /// </summary>
        public static void LoadNextStateData(ComboBoxEdit cbo,RepairState currState)
        {
            List<MyListItem> items = RepairStateManager.GetChildrenStreamListItem(currState.GetValue(), true);
            ComboBoxEditHelper.LoadData(cbo, items, true, TextEditStyles.DisableTextEditor);
        }
        /// <summary>
        /// The entries are appended to whatever the control already holds, so the combo is expected
        /// to start empty. The choice values are fixed: 0 for all, 1 for in stock, 2 for out of
        /// stock.
        /// </summary>
        public static void LoadInStockProductStateData(ComboBoxEdit cbo,bool isShowAll=true)
        {
            RepositoryItemComboBox editor = cbo.Properties;
            editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            editor.Items.Add(new MyListItem(0, ConstService.lblAllSelect));
            editor.Items.Add(new MyListItem(1, ConstService.lblInStockState));
            editor.Items.Add(new MyListItem(2, ConstService.lblOutStockState));
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// With isShowAll, a -1 "all" entry is put at the front of the base-info list before
        /// loading, so index 0 selects it. Without it, index 0 is the first real problem type.
        /// </summary>
        public static void LoadProductProblemsData(ComboBoxEdit cbo,bool isShowAll=true)
        {
            RepositoryItemComboBox editor = cbo.Properties;
            editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            List<MyListItem> items = BaseInfoManager.GetListItem(ModuleID.ProductProblems, true);
            if (isShowAll)
            {
                items.Insert(0, new MyListItem(-1, ConstService.lblAllSelect));
            }
            ComboBoxEditHelper.LoadData(cbo, items);
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the choices from the GoodType enum's list items. The optional -1 "all" entry
        /// works the same way as in LoadProductProblemsData.
        /// </summary>
        public static void LoadGoodTypeData(ComboBoxEdit cbo, bool isShowAll = true)
        {
            cbo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            List<MyListItem> items = EnumExtensions.GetListItem(GoodType.Unknow);
            if (isShowAll)
            {
                items.Insert(0, new MyListItem(-1, ConstService.lblAllSelect));
            }
            ComboBoxEditHelper.LoadData(cbo, items);
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Keeps only GoodType values above zero and sorts them from highest to lowest. For
        /// example, values 0, 1, 2 become 2, 1. Each entry is exposed as a GoodType/Name pair so it
        /// can be bound to the column given by valueMember.
        /// </summary>
        public static void LoadGoodTypeGridData_BadFirst(GridView dgv, string valueMember = "GoodType", string displayMember = "Name", string displayTitle = "名称")
        {
            var list = EnumExtensions.GetListItem(GoodType.Unknow).Select(p => new { GoodType = p.Value, Name = p.Name }).Where(p => p.GoodType > 0).OrderByDescending(p => p.GoodType).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, list, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Uses the same filter as the BadFirst variant, with values above zero, but keeps the
        /// order the enum helper returns.
        /// </summary>
        public static void LoadGoodTypeGridData_GoodFirst(GridView dgv, string valueMember = "GoodType", string displayMember = "Name", string displayTitle = "名称")
        {
            var list = EnumExtensions.GetListItem(GoodType.Unknow).Select(p => new { GoodType = p.Value, Name = p.Name }).Where(p => p.GoodType > 0).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, list, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Applies no filter, so this variant also includes any GoodType value at or below zero.
        /// </summary>
        public static void LoadGoodTypeFullGridData(GridView dgv, string valueMember = "GoodType", string displayMember = "Name", string displayTitle = "名称")
        {
            var list = EnumExtensions.GetListItem(GoodType.Unknow).Select(p => new { GoodType = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, list, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Loads the same three fixed entries, 0, 1 and 2, as LoadInStockProductStateData and also
        /// appends them to the existing items.
        /// </summary>
        public static void LoadCRKData(ComboBoxEdit cbo)
        {
            RepositoryItemComboBox editor = cbo.Properties;
            editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            editor.Items.Add(new MyListItem(0, ConstService.lblAllSelect));
            editor.Items.Add(new MyListItem(1, ConstService.lblInStockState));
            editor.Items.Add(new MyListItem(2, ConstService.lblOutStockState));
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Swaps the editor's buttons for a single glyph button, then loads the CRKType entries for
        /// one direction. Inbound keeps values of 110 and up; outbound keeps values of 210 and up.
        /// The editor style is applied after loading. A 0-valued "all" entry is added only when
        /// allItemText passes HasValue, and a selection is made only in that case, so otherwise
        /// nothing is selected.
        /// </summary>
        public static void LoadDataForCRKType(ComboBoxEdit cbo,CRK crk,string allItemText="", TextEditStyles editStyle=TextEditStyles.DisableTextEditor)
        {
            cbo.Properties.Buttons.Clear();
            EditorButton button = new EditorButton();
            button.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            cbo.Properties.Buttons.Add(button);
            List<MyListItem> items = new List<MyListItem>();
            if (crk == CRK.In)
            {
                items = EnumExtensions.GetListItem(CRKType.备品入库, CRK.In).Where(p=>p.Value>=110).ToList();
            }
            else
            {
                items = EnumExtensions.GetListItem(CRKType.换货出库, CRK.Out).Where(p=>p.Value>=210).ToList();
            }
            ComboBoxEditHelper.LoadData(cbo, items);
            cbo.Properties.TextEditStyle = editStyle;
            if (allItemText.HasValue())
            {
                cbo.Properties.Items.Insert(0, new MyListItem(0, allItemText));
                cbo.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Loads the full CheckState enum list, the one obtained from CheckState.All, and selects
        /// its first entry.
        /// </summary>
        public static void LoadCheckStateData(ComboBoxEdit cbo)
        {
            RepositoryItemButtonEdit editor = cbo.Properties;
            editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            List<MyListItem> items = EnumExtensions.GetListItem(ZalbeRio.Common.CheckState.All);
            ComboBoxEditHelper.LoadData(cbo, items);
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Chooses the item source by comparing moduleId with known ModuleID values. Each branch
        /// replaces items, and any unmatched id falls back to the base-info list for that module.
        /// The Users branch passes a null enabled filter through to UserManager. The RepairState
        /// branch keeps only values of 10 and up.
        /// </summary>
        public static void LoadComboBoxData(ComboBoxEdit cbo, string moduleId,bool selectedOnlyOne=true,bool insertAllSelect=false, string insertAllSelectTitle = "请选择", TextEditStyles editStyle = TextEditStyles.DisableTextEditor)
        {
            cbo.Properties.TextEditStyle = editStyle;
            List<MyListItem> items = new List<MyListItem>();
            bool? enabled=null;
            if (moduleId == ModuleID.Warehouse)
            {
                items = UserManager.GetCurrentWarehouseListItem();
            }
            else if (moduleId == ModuleID.ReceiveUser)
            {
                items = UserManager.GetCurrentUserViewShopListItem();
            }
            else if (moduleId == ModuleID.Users)
            {
                items = UserManager.GetListItem(enabled);
            }
            else if (moduleId == ModuleID.EnumCRKType)
            {
                items = ShippingManager.GetListItem();
            }
            else if (moduleId == ModuleID.Brand)
            {
                items = ProductManager.GetBrandListItem();
            }
            else if (moduleId == ModuleID.RepairState)
            {
                items = RepairStateManager.GetAllFullListItem(true).Where(p => p.Value >= 10).ToList();
            }
            else
            {
                items = BaseInfoManager.GetListItem(moduleId, true);
            }
            ComboBoxEditHelper.LoadData(cbo, items);
            // The -1 leading entry is added only when there is more than one real item, so a
            // single warehouse or user appears alone. With selectedOnlyOne, index 0 then selects
            // that one item directly. With two or more items and insertAllSelect, it selects the
            // prompt instead.
            if (items.Count() > 1)
            {
                if (insertAllSelect)
                {
                    // The title defaults to "请选择". If the caller passes a value that fails
                    // HasValue, ConstService.lblAllSelect is used instead.
                    if (insertAllSelectTitle.HasValue())
                    {
                        cbo.Properties.Items.Insert(0, new MyListItem(-1, insertAllSelectTitle));
                    }
                    else
                    {
                        cbo.Properties.Items.Insert(0, new MyListItem(-1, ConstService.lblAllSelect));
                    }
                }
            }
            // This runs whatever the item count is, and it selects the inserted prompt whenever
            // one was added.
            if (selectedOnlyOne)
            {
                cbo.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Walks the whole flat list once per node it visits. Each item whose ParentId text equals
        /// the node's Name becomes a child, and the recursion then fills in that child's own
        /// children. Children are named with the item's Value as text, which links the next level
        /// to them. The parent links must form a tree, because an item that is its own ancestor
        /// would recurse without end.
        /// </summary>
        private static void LoadTreeData(List<MyListItem> items, object node, string imageKey = "note", string selectedImageKey = "CheckYes")
        {
            foreach (MyListItem item in items)
            {
                // Matching is done on strings. Top-level items are the ones whose ParentId text
                // equals the root's Name, which the public overloads set to ConstService.lblSelect
                // through TreeNodeCollection.Add(key, text).
                if (item.ParentId.ToString() == ((TreeNode)node).Name)
                {
                    TreeNode node2 = new TreeNode();
                    node2.Name = item.Value.ToString();
                    node2.Text = item.Name;
                    node2.ImageKey = imageKey;
                    node2.SelectedImageKey = selectedImageKey;
                    ((TreeNode)node).Nodes.Add(node2);
                    LoadTreeData(items, node2, imageKey, selectedImageKey);
                }
            }
        }
        /// <summary>
        /// Appends the module's category items under an existing node without clearing its current
        /// children. It returns silently if the manager gives back null.
        /// </summary>
        public static void LoadTreeData(string moduleId, TreeNode node, string imageKey = "note", string selectedImageKey = "CheckYes")
        {
            List<MyListItem> items = BaseCategoryInfoManager.GetListItem(moduleId, false);
            if (items == null)
            {
                return;
            }
            LoadTreeData(items, node, imageKey, selectedImageKey);
        }
        /// <summary>
        /// The root node is added before any early return, so the view always shows at least the
        /// root, even for a null module or an empty list. The imageKey and selectedImageKey
        /// parameters style only the root; children get "note" and "CheckYes".
        /// </summary>
        public static void LoadTreeData(TModule mItem, TreeView tvw, ImageList imgList, bool checkBoxes = false, string imageKey = "note", string selectedImageKey = "CheckYes")
        {
            List<MyListItem> items = null;
            tvw.Nodes.Clear();
            tvw.CheckBoxes = checkBoxes;
            tvw.ImageList = imgList;
            tvw.Nodes.Add(ConstService.lblSelect, ConstService.lblNotSelect);
            tvw.Nodes[0].ImageKey = imageKey;
            tvw.Nodes[0].SelectedImageKey = selectedImageKey;
            if (mItem == null)
            {
                return ;
            }
            items = BaseCategoryInfoManager.GetListItem(mItem.ModuleId, false);
            if (items == null)
            {
                return;
            }
            if (items.Count == 0)
            {
                return;
            }
            // Expanding the whole tree and selecting the root happen only after children are
            // attached. Empty results leave the tree collapsed with nothing selected.
            LoadTreeData(items, tvw.Nodes[0], "note", "CheckYes");
            tvw.Nodes[0].ExpandAll();
            if (tvw.Nodes.Count > 0)
            {
                tvw.SelectedNode = tvw.Nodes[0];
            }
        }
        /// <summary>
        /// Works on the currently selected tab page. It reads that page's Tag as the module id, so
        /// every page is expected to carry a Tag. The tree view is added to that page's controls
        /// when it is not already there, which in WinForms moves it away from its previous parent.
        /// </summary>
        public static void LoadTreeData(DevExpress.XtraTab.XtraTabControl tb,TreeView tvw, ImageList imgList, bool checkBoxes = false, string imageKey="Folder", string selectedImageKey="Flag")
        {
            XtraTabPage tabPage = tb.SelectedTabPage;
            tvw.Nodes.Clear();
            if (!tabPage.Controls.Contains(tvw))
            {
                tabPage.Controls.Add(tvw);
            }
            string moduleId = tabPage.Tag.ToString();
            // Check boxes are always turned off here, and the root always uses "Folder" images.
            // The imageKey and selectedImageKey parameters apply only to the child nodes.
            tvw.CheckBoxes = false;
            tvw.ImageList = imgList;
            tvw.Nodes.Add(ConstService.lblSelect, ConstService.lblNotSelect);
            tvw.Nodes[0].ImageKey = "Folder";
            tvw.Nodes[0].SelectedImageKey = "Folder";
            TModule mItem = ModuleManager.Get(moduleId);
            List<MyListItem> items = null;
            if (mItem == null)
            {
                return;
            }
            items = BaseCategoryInfoManager.GetListItem(mItem.ModuleId, false);
            if (items == null)
            {
                return;
            }
            if (items.Count == 0)
            {
                return;
            }
            LoadTreeData(items, tvw.Nodes[0], imageKey, selectedImageKey);
            tvw.Nodes[0].ExpandAll();
            if (tvw.Nodes.Count > 0)
            {
                tvw.SelectedNode = tvw.Nodes[0];
            }
        }
        /// <summary>
        /// Looks up the module by id through ModuleManager, then loads its categories with fixed
        /// "note" and "CheckYes" images. It returns after adding the root when the module or its
        /// items are missing.
        /// </summary>
        public static void LoadTreeData(string moduleId, TreeView tvw, ImageList imgList)
        {
            List<MyListItem> items = null;
            tvw.Nodes.Clear();
            tvw.CheckBoxes = false;
            tvw.ImageList = imgList;
            tvw.Nodes.Add(ConstService.lblSelect, ConstService.lblNotSelect);
            tvw.Nodes[0].ImageKey = "note";
            tvw.Nodes[0].SelectedImageKey = "note";
            TModule mItem = ModuleManager.Get(moduleId);
            if (mItem == null)
            {
                return;
            }
            items = BaseCategoryInfoManager.GetListItem(mItem.ModuleId, false);
            if (items == null)
            {
                return;
            }
            if (items.Count == 0)
            {
                return;
            }
            LoadTreeData(items, tvw.Nodes[0], "note", "CheckYes");
            tvw.Nodes[0].ExpandAll();
            if (tvw.Nodes.Count > 0)
            {
                tvw.SelectedNode = tvw.Nodes[0];
            }
        }
        /// <summary>
        /// Builds the tree from a list the caller provides instead of querying a manager. A null or
        /// empty list leaves only the root node.
        /// </summary>
        public static void LoadTreeData(List<MyListItem> items, TreeView tvw, ImageList imgList, bool checkBoxes = false)
        {
            tvw.Nodes.Clear();
            tvw.CheckBoxes = checkBoxes;
            tvw.ImageList = imgList;
            tvw.Nodes.Add(ConstService.lblSelect, ConstService.lblNotSelect);
            tvw.Nodes[0].ImageKey = "note";
            tvw.Nodes[0].SelectedImageKey = "note";

            if (items == null || items.Count==0)
            {
                return;
            }
            LoadTreeData(items, tvw.Nodes[0], "note", "CheckYes");
            tvw.Nodes[0].ExpandAll();
            if (tvw.Nodes.Count > 0)
            {
                tvw.SelectedNode = tvw.Nodes[0];
            }
        }
        /// <summary>
        /// Projects the next-state list into NextStateId/Name pairs for a lookup editor on the
        /// grid's next-state column.
        /// </summary>
        public static void LoadNextState(GridView dgv,RepairState currentState, string valueMember = "NextStateId", string displayMember = "Name", string displayTitle = "名称")
        {
            var items = RepairStateManager.GetChildrenStreamListItem(currentState.GetValue(), true).Select(p => new { NextStateId = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, items, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Combines the next states of every given state, and duplicates are kept. For example, if
        /// states A and B can both move to state C, C appears twice in the lookup source. An empty
        /// currentStates list gives an empty source.
        /// </summary>
        public static void LoadNextState(GridView dgv,List<RepairState> currentStates, string valueMember = "NextStateId", string displayMember = "Name", string displayTitle = "名称")
        {
            var allList = new List<MyListItem>();
            foreach(RepairState s in currentStates)
            {
                var items = RepairStateManager.GetChildrenStreamListItem(s.GetValue(), true);
                allList.AddRange(items);
            }
           
            var dataResources = allList.Select(p => new { NextStateId = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, dataResources, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Keeps only the Default and Return values from the OrderReturnType list and passes the
        /// optional selectValueChanged callback on to the lookup editor.
        /// </summary>
        public static void LoadReturnType(GridView dgv, string valueMember = "ReturnType", string displayMember = "Name", string displayTitle = "名称",SelectValueChanged selectValueChanged=null)
        {
            List<int> types = new List<int> { OrderReturnType.Default.GetValue(), OrderReturnType.Return.GetValue() };
            var list = EnumExtensions.GetListItem(OrderReturnType.Default).Where(e => types.Contains(e.Value)).Select(p => new { ReturnType = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, list, valueMember, displayMember, displayTitle, selectValueChanged);
        }
        public static void LoadRetrievalMode(GridView dgv, string valueMember = "RetrievalMode", string displayMember = "Name", string displayTitle = "名称")
        {
            var dataResources = BaseInfoManager.GetListItem(ModuleID.CustomerGetType, true).Select(p => new { RetrievalMode = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, dataResources, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Uses fixed levels numbered 0 to 3 instead of a manager lookup, with 0 as the "other"
        /// level.
        /// </summary>
        public static void LoadServiceLevel(GridView dgv, string valueMember = "ServiceLevel", string displayMember = "Name", string displayTitle = "名称")
        {
            var dataResources = new List<MyListItem>
            {
                new MyListItem(0,ConstService.lblOther),
                new MyListItem(1,ConstService.lblVIP),
                new MyListItem(2,ConstService.lblSVIP),
                new MyListItem(3,ConstService.lblSSVIP)
            }.Select(p => new { ServiceLevel = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, dataResources, valueMember, displayMember, displayTitle);
        }
        public static void LoadWarranty(GridView dgv, string valueMember = "WarrantyId", string displayMember = "Name", string displayTitle = "名称")
        {
            var dataResources = BaseInfoManager.GetListItem(ModuleID.Warranty, true).Select(p => new { WarrantyId = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, dataResources, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Reads the ReceiveMode base-info list and keys each entry as ReceiveModeId.
        /// </summary>
        public static void LoadReceiveMode(GridView dgv, string valueMember = "ReceiveModeId", string displayMember = "Name", string displayTitle = "名称")
        {
            var dataResources = BaseInfoManager.GetListItem(ModuleID.ReceiveMode, true).Select(p => new { ReceiveModeId = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, dataResources, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Reads the same ModuleID.ReceiveMode base-info list as LoadReceiveMode, but keys each
        /// entry as SendModeId.
        /// </summary>
        public static void LoadSendMode(GridView dgv, string valueMember = "SendModeId", string displayMember = "Name", string displayTitle = "名称")
        {
            var dataResources = BaseInfoManager.GetListItem(ModuleID.ReceiveMode, true).Select(p => new { SendModeId = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, dataResources, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Binds the full GoodType list, with no filtering, as a combo editor on the fixed
        /// "BadState" column.
        /// </summary>
        public static void LoadBadState(GridView dgv)
        {
            List<MyListItem> dataResources = EnumExtensions.GetListItem(GoodType.Unknow);
            GridViewHelper.SetRepositoryItemComboBox(dgv, "BadState", dataResources, true);
        }
        /// <summary>
        /// Offers the users that UserManager returns for repair work, keyed as RepairUserId.
        /// </summary>
        public static void LoadRepairUser(GridView dgv, string valueMember = "RepairUserId", string displayMember = "Name", string displayTitle = "名称")
        {
            var dataResources = UserManager.GetListItemByRepairUser().Select(p => new { RepairUserId = p.Value, Name = p.Name }).ToList();
            GridViewHelper.SetRepositoryItemLookUpEdit(dgv, dataResources, valueMember, displayMember, displayTitle);
        }
        /// <summary>
        /// Offers only users that pass the enabled filter, because it passes true for enabled.
        /// </summary>
        public static void LoadReceiveUser(GridView dgv)
        {
            LoadUser(dgv, "ReceiveUserId", true);
        }
        /// <summary>
        /// Uses the same enabled-only user list as LoadReceiveUser, bound to the QC user column.
        /// </summary>
        public static void LoadQCUser(GridView dgv)
        {
            LoadUser(dgv, "QCUserId", true);
        }
        /// <summary>
        /// A null enabled value is passed through unchanged to UserManager.GetListItem. The combo
        /// editor is bound to the column named by valueMember.
        /// </summary>
        public static void LoadUser(GridView dgv,string valueMember,bool? enabled=null)
        {
            List<MyListItem> dataResources = UserManager.GetListItem(enabled);
            GridViewHelper.SetRepositoryItemComboBox(dgv, valueMember, dataResources, false);
        }
    }
}
