using System;
using System.Collections.Generic;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 设置数据流：当前维修状态可转到的下一状态（启用、默认、提醒时数、顺序）
    /// </summary>
    public partial class CustomStreamFrm : BaseFrm
    {
        private readonly RepairState? currentState;

        public CustomStreamFrm(RepairState? state)
        {
            InitializeComponent();
            currentState = state;
        }

        private void CustomStreamFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "设置数据流", null);
            LoadData();
        }

        private void LoadData()
        {
            if (currentState == null)
            {
                gcMain.DataSource = new List<VRepairState>();
                return;
            }
            lblState.Text = "当前状态：" + currentState.Value.GetStateName();
            gcMain.DataSource = RepairStateManager.GetChildrenList(currentState.Value.GetValue());
            gcMain.RefreshDataSource();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            dgv.CloseEditor();
            var items = gcMain.DataSource as List<VRepairState>;
            if (items == null || items.Count == 0)
                return;
            ReturnInfo result = RepairStateManager.UpdateCustomState(items);
            if (result.Code > 0)
            {
                MsgBox("数据流保存成功", MsgType.Msg);
                LoadData();
            }
            else
            {
                MsgBox("数据流保存失败：" + result.Message, MsgType.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
