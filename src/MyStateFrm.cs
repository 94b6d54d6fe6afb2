using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 转阶段：选中的商品进入列表所在的流程（审核通过），并选定其后的下一流程
    /// </summary>
    public partial class MyStateFrm : BaseFrm
    {
        /// <summary>
        /// 列表所在的流程：商品转入的流程
        /// </summary>
        private RepairState ParentState;

        /// <summary>
        /// 选中的商品：流水号 - 当前状态
        /// </summary>
        private Dictionary<string, string> Products;

        /// <summary>
        /// 可选的下一流程
        /// </summary>
        private List<VRepairState> NextStates;

        /// <summary>
        /// 转阶段完成后通知列表刷新
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// 转阶段
        /// </summary>
        /// <param name="parentState">商品转入的流程</param>
        /// <param name="products">选中的商品：流水号 - 当前状态</param>
        public MyStateFrm(RepairState parentState, Dictionary<string, string> products)
        {
            InitializeComponent();
            ParentState = parentState;
            Products = products;
        }

        private void MyStateFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "转阶段 - " + ParentState.GetStreamName());
            TRepairState state = RepairStateManager.Get(ParentState.GetValue());
            lblState.Text = "转入流程：" + (state == null ? ParentState.GetStreamName() : state.StreamName + "_" + state.StateName);
            gcMain.DataSource = Products.Select(p => new { SerialNumber = p.Key, StateName = p.Value }).ToList();
            NextStates = RepairStateManager.GetChildrenList(ParentState.GetValue(), true);
            cboNextState.LoadData(NextStates.Select(s => new MyListItem(s.StateId, s.StreamName + "_" + s.StateName)).ToList(), true);
        }

        /// <summary>
        /// 选择下一流程：按其提醒时长给出计划完成时间
        /// </summary>
        private void cboNextState_SelectedIndexChanged(object sender, EventArgs e)
        {
            int? stateId = cboNextState.GetValueToInt();
            VRepairState state = NextStates.FirstOrDefault(s => s.StateId == stateId);
            if (state != null && state.IsRemind)
            {
                txtPlanCompleteDt.DateTime = DateTime.Now.AddHours(state.RemindHours);
            }
            else
            {
                txtPlanCompleteDt.EditValue = null;
            }
        }

        /// <summary>
        /// 确定：转入并审核
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            if (Products.Count == 0)
            {
                MsgBox("请先选择要转阶段的商品");
                return;
            }
            int? nextStateId = cboNextState.GetValueToInt();
            if (!nextStateId.HasValue)
            {
                MsgBox(lblNextState.Text, MsgType.NotEmpty);
                return;
            }
            NextStateItem item = new NextStateItem
            {
                SerialNumbers = Products.Keys.ToList(),
                CurrentStateId = ParentState.GetValue(),
                NextStateId = nextStateId.Value,
                ObjectId = -1,
                PlanCompletedDt = txtPlanCompleteDt.EditValue == null ? (DateTime?)null : txtPlanCompleteDt.DateTime,
                ShipOrderCode = "",
                Remark = txtRemark.Text.Trim(),
                CreateDt = DateTime.Now,
                CreateUser = UserManager.CurrentUser.UserName
            };
            ReturnInfo info = StreamManager.ToNextState(item);
            if (info.Code != 1)
            {
                MsgBox(info.Message);
                return;
            }
            LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, string.Join(",", item.SerialNumbers) + " → " + cboNextState.Text);
            if (DataChanged != null)
            {
                DataChanged(new DataEventArgs(true, null));
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
