/*
 * Lets the user edit which action types each authority module allows. On load, the grid lists the
 * modules with MId above zero, sorted by MId. Each time the grid selection changes, SelectModule
 * rebuilds the action checklist and ticks the actions already stored for the current module. The
 * update button applies the one set of ticked actions to every grid row whose SelectRow box is
 * ticked. For each such module it deletes the stored actions and then re-adds the ticked ones.
 */
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RaldeRel
{
    public partial class ModuleActionFrm : BaseFrm
    {
        /// <summary>
        /// 功能操作维护
        /// </summary>
        public ModuleActionFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前选择的行ID
        /// </summary>
        private int CurrentRowMID
        {
            get
            {
                // Returns 0 when there is no current row, and GetIntValue's default 0 covers a
                // missing MId. Callers treat 0 as "no module selected".
                if (dgv.CurrentRow == null) { return 0; }
                return this.dgv.CurrentRow.GetIntValue("MId", 0);
            }
        }
        #region DataSource
        private void ModuleActionFrm_Load(object sender, EventArgs e)
        {
            this.SetFromInfo(this, "功能操作维护");
            this.LoadData();
        }
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        { }
        #endregion
        #region 页面事件
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            this.SetCheckedListBoxSelect(clstAction, true);
        }
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            this.SetCheckedListBoxSelect(clstAction, false);
        }
        private void btnModuleAll_Click(object sender, EventArgs e)
        {
            this.SetGridChecked(true);
        }
        private void btnModuleClear_Click(object sender, EventArgs e)
        {
            this.SetGridChecked(false);
        }
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            this.SelectModule();
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            //生成数据
            int count = 0;
            int rowCount = 0;
            // Two counts are kept: rowCount counts the ticked modules and count sums UpdateData's
            // results. For example, with 2 modules ticked and 3 actions checked, where each Add
            // returns 1, the message reports 2 and 6.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                bool select = row.GetBoolValue("SelectRow", false).Value;
                int mid = row.GetIntValue("MId", 0);
                #region
                // Rows with no valid MId or an unticked SelectRow box are skipped and do not count
                // toward rowCount.
                if (mid <= 0) { continue; }
                if (!select) { continue; }
                #endregion
                rowCount++;
                count += this.UpdateData(mid);
            }
            BaseFrm.MsgBox(string.Format("选择模块维护有{0}个。成功操作{1}条数据", rowCount, count));
        }

        private void clstAction_SelectedValueChanged(object sender, EventArgs e)
        {
            lblSelects.Text = string.Format("当前选择有{0}个", clstAction.CheckedItems.Count);
        }
        #endregion
        #region 业务逻辑
        /// <summary>
        /// 获取数据
        /// </summary>
        private void LoadData()
        {
            // Turning off the new-row placeholder keeps Rows.Count equal to the number of modules
            // shown in lblDataCount.
            this.dgv.AllowUserToAddRows =false ;
            this.dgv.AutoGenerateColumns = false;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            var list = ZalbeRio.BLL.ModuleManager.GetAuthorityModuleList().Where(e => e.MId > 0).OrderBy(e => e.MId).ToList();
            this.dgv.DataSource = list;
            this.lblDataCount.Text = string.Format("一共有{0}条数据", this.dgv.Rows.Count);
        }
        /// <summary>
        /// 设置CheckedListBox为选择或取消
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="select"></param>
        private void SetCheckedListBoxSelect(CheckedListBox lst,bool select)
        {
            for (int i = 0; i < lst.Items.Count; i++)
            {
                lst.SetItemChecked(i, select);
            }
        }
        /// <summary>
        /// 设置单元格的选择
        /// </summary>
        /// <param name="select"></param>
        private void SetGridChecked(bool select)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                dgv.SetRowValue(row.Index, "SelectRow", select);
            }
        }
        /// <summary>
        /// 选择模块更新用户权限
        /// </summary>
        private void SelectModule(){
            this.clstAction.Items.Clear();
            // Only enum items with a value above zero are offered, so the checklist never contains
            // a non-positive action.
            var actions = ZalbeRio.BLL.EnumExtensions.GetListItem(ZalbeRio.BLL.ActionType.Unknow).Where<MyListItem>(e=>e.Value>0).ToList();
            clstAction.LoadData(actions);
            //查询原先的权限
            var list = ZalbeRio.BLL.ModuleActionManager.GetList(CurrentRowMID);
            if (CurrentRowMID <= 0) {
                BaseFrm.MsgBox("请选择模块！");
                return; }
            //选择数据
            for (int i = 0; i < actions.Count; i++) {
                MyListItem litem = (MyListItem)clstAction.Items[i];
                if (list.Count(t => t.ActionId == litem.Value) > 0)
                {
                    clstAction.SetItemChecked(i,true);
                }
            }
            // Called directly so the selected-count label reflects the ticks set above.
            this.clstAction_SelectedValueChanged(null, null);
            // CurrentRow is not null here because CurrentRowMID was above zero. Index+1 shows the
            // row's 1-based position.
            lblDataCount.Text = string.Format("当前选择模块：{0} 一共有{1}条数据", dgv.CurrentRow.Index+1,this.dgv.Rows.Count);
        }
        #endregion
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="mid">需要更新的模块ID</param>
        private int UpdateData(int mid)
        {
            #region 数据验证
            int count = 0;
            if (mid <= 0)
            {
                BaseFrm.MsgBox("请选择行再操作！");
                return 0;
            }
            #endregion
            //删除再插入......
            ModuleActionManager.Delete(mid);
            //循环插入数据
            foreach (MyListItem item in this.clstAction.CheckedItems)
            {
                if ((int)item.Value <= 0) { continue; }
                // The item's numeric value is turned into its ActionType through its string form.
                ActionType action = (ActionType)Enum.Parse(typeof(ActionType), item.Value.ToString());
                var addCount = ModuleActionManager.Add(mid, action);
                // The return value is the sum of the Add results, not the number of ticked items.
                count += addCount;
            }
            return count;
        }
    }
}
