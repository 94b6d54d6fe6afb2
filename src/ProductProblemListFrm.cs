using System;
using System.Reflection;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 故障登记：一件产品在某一流程中的检测问题列表（新增、修改、删除）
    /// </summary>
    public partial class ProductProblemListFrm : BaseFrm
    {
        /// <summary>
        /// 产品流水号
        /// </summary>
        private string SerialNumber;

        /// <summary>
        /// 登记问题所在的流程
        /// </summary>
        private RepairState State;

        /// <summary>
        /// 当前问题编号
        /// </summary>
        private int ProblemId
        {
            get { return GridViewHelper.GetIntValue(dgv, "PId"); }
        }

        /// <summary>
        /// 故障登记
        /// </summary>
        /// <param name="serialNumber">产品流水号</param>
        /// <param name="state">登记问题所在的流程</param>
        public ProductProblemListFrm(string serialNumber, RepairState state)
        {
            InitializeComponent();
            SerialNumber = serialNumber;
            State = state;
            dgv.CustomDrawRowIndicator += (s, e) => GridViewHelper.SetAutoIndicator(dgv, e);
        }

        private void ProductProblemListFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "故障登记 - " + State.GetStreamName());
            LoadData();
        }

        /// <summary>
        /// 加载问题列表
        /// </summary>
        private void LoadData()
        {
            gcMain.DataSource = TestProductManager.GetList(SerialNumber, State);
            btnModify.Enabled = dgv.RowCount > 0;
            btnDelete.Enabled = dgv.RowCount > 0;
        }

        private void LoadData(DataProblemEventArgs e)
        {
            if (e.Changed)
                LoadData();
        }

        /// <summary>
        /// 新增
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            AddRepairCheckFrm frm = new AddRepairCheckFrm(State, SerialNumber, 0, "");
            frm.DataChanged += LoadData;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (ProblemId <= 0)
                return;
            AddRepairCheckFrm frm = new AddRepairCheckFrm(State, SerialNumber, ProblemId, GridViewHelper.GetStringValue(dgv, "OrderGuid"));
            frm.DataChanged += LoadData;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (ProblemId <= 0)
                return;
            string testContent = GridViewHelper.GetStringValue(dgv, "TestContent");
            if (!MsgBox(testContent, MsgType.AskDelete))
                return;
            ReturnInfo info = TestProductManager.Delete(ProblemId);
            if (info.Code != 1)
            {
                MsgBox("删除失败！", MsgType.Msg);
                return;
            }
            LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, SerialNumber + "：" + testContent);
            LoadData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
