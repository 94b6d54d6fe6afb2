using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 返修状态的自定义信息：每个状态记入产品状态明细时附上的说明文字（可含快递单号等标签）
    /// </summary>
    public partial class RepairStateInfoFrm : BaseFrm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RepairStateInfoFrm()
        {
            InitializeComponent();
        }

        private void RepairStateInfoFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "状态自定义信息", null);
            lblTags.Text = "可用标签：" + BaseDefine.STATETAG_TIME + "(当前时间)、" + BaseDefine.STATETAG_SHIPPINGORDERCODE + "(快递单号)、"
                + BaseDefine.STATETAG_SHIPPINGCOMPANY + "(快递公司)、" + BaseDefine.STATETAG_ORDERCODE + "(单号)、" + BaseDefine.STATETAG_PRODUCTGUID + "(产品序列号)";
            LoadData(null);
        }

        /// <summary>
        /// 当前行的返修状态
        /// </summary>
        private TRepairState FocusedState
        {
            get { return dgv.GetFocusedRow() as TRepairState; }
        }

        /// <summary>
        /// 载入返修状态（不含未开始、已取消），并定位到指定状态
        /// </summary>
        private void LoadData(int? stateId)
        {
            List<TRepairState> items = RepairStateManager.GetListFromCache()
                .Where(c => c.StateId != 0 && c.StateId != -1).OrderBy(c => c.DisplayOrder).ToList();
            gcMain.DataSource = items;
            int index = items.FindIndex(c => c.StateId == stateId);
            if (index >= 0)
            {
                dgv.FocusedRowHandle = index;
            }
            ShowCustomInfo();
        }

        private void ShowCustomInfo()
        {
            TRepairState item = FocusedState;
            txtCustomInfo.Text = item == null ? string.Empty : item.CustomInfo;
            btnSave.Enabled = item != null;
        }

        private void dgv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowCustomInfo();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            TRepairState item = FocusedState;
            if (item == null)
            {
                return;
            }
            ReturnInfo result = RepairStateManager.Update(item.StateId, txtCustomInfo.Text.Trim());
            if (result.Code != 1)
            {
                MsgBox(result.Message, MsgType.Error);
                return;
            }
            LoadData(item.StateId);
            MsgBox("保存成功！");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
