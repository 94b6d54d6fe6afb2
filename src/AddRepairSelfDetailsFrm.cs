using System;
using System.Linq;
using System.Reflection;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 登记内部自修结果：自修成功或失败，以及下一流程
    /// </summary>
    public partial class AddRepairSelfDetailsFrm : BaseFrm
    {
        private readonly string SerialNumber;

        /// <summary>
        /// 商品所在的单据（列表的当前行）
        /// </summary>
        private readonly int OrderId;

        /// <summary>
        /// 保存后刷新调用的窗体
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// 登记商品的自修结果
        /// </summary>
        /// <param name="state">新增，或修改（商品已在单据中）</param>
        /// <param name="serialNumber">商品序列号</param>
        /// <param name="orderId">商品所在的单据ID</param>
        public AddRepairSelfDetailsFrm(EditStatus state, string serialNumber, int orderId)
        {
            InitializeComponent();
            CurrentEditState = state;
            SerialNumber = serialNumber;
            OrderId = orderId;
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.NotRepairSelfOrderList; }
        }

        private void AddRepairSelfDetailsFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "内部自修", null);
            VCustomerReturnOrderList item = CustomerReturnOrderManager.GetList(SerialNumber);
            if (item != null)
            {
                txtProductGuid.Text = item.ProductGuid;
                txtProductName.Text = item.ProductName;
                txtCustomerName.Text = item.CustomerName;
            }
            cboResult.LoadData(RepairStateManager.GetChildrenStreamListItem(RepairState.Repairing.GetValue(), true), true, DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor);
            LoadNextState();
        }

        private void cboResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadNextState();
        }

        /// <summary>
        /// 按自修结果加载下一流程
        /// </summary>
        private void LoadNextState()
        {
            int resultId = cboResult.GetValueToInt(0).Value;
            cboNextState.LoadData(RepairStateManager.GetChildrenStreamListItem(resultId, true), true, DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int resultId = cboResult.GetValueToInt(0).Value;
            int nextStateId = cboNextState.GetValueToInt(0).Value;
            if (resultId <= 0 || nextStateId <= 0)
            {
                MsgBox("请选择自修结果和下一流程！");
                return;
            }
            //商品未检验的自修单，没有时新建
            ReturnInfo info;
            int repairOrderId;
            VUserRepairOrderList repairOrder = UserRepairOrderManager.ToTable.Where(o => o.SerialNumber == SerialNumber && o.CheckState != true).FirstOrDefault();
            if (repairOrder != null)
            {
                repairOrderId = repairOrder.OrderId;
            }
            else
            {
                TUserRepairOrder order = new TUserRepairOrder();
                order.SerialNumber = SerialNumber;
                order.CreatedUserId = UserManager.CurrentUser.UserId;
                info = UserRepairOrderManager.AddOrder(order, resultId, Guid.NewGuid().ToString(), out repairOrderId);
                if (info.Code != 1)
                {
                    MsgBox(info.Message);
                    return;
                }
            }
            info = UserRepairOrderManager.CheckYes(repairOrderId, (RepairState)resultId, nextStateId);
            if (info.Code != 1)
            {
                MsgBox(info.Message);
                return;
            }
            LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, txtProductGuid.Text + " " + cboResult.Text);
            if (DataChanged != null)
            {
                DataChanged(new DataEventArgs(true));
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
