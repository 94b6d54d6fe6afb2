using System;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// 添加报价维修项目（维修/更换内容、金额、备注）
    /// </summary>
    public partial class AddQuoteItemFrm : BaseFrm
    {
        /// <summary>
        /// 报价项目已添加
        /// </summary>
        public DataProblemChangedEventHandler DataChanged;

        /// <summary>
        /// 添加报价维修项目
        /// </summary>
        public AddQuoteItemFrm()
        {
            InitializeComponent();
        }

        private void AddQuoteItemFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "添加报价维修项目");
        }

        /// <summary>
        /// 确定：把维修项目交给报价单
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!txtRepairContent.Text.HasValue())
            {
                MsgBox(lblRepairContent.Text, MsgType.NotEmpty, txtRepairContent);
                return;
            }
            VRepairQuoteOrderDetails item = new VRepairQuoteOrderDetails();
            item.RepairContent = txtRepairContent.Text;
            item.SubTotalMoney = txtSubTotalMoney.Value;
            item.DetailsRemark = txtDetailsRemark.Text;

            DataProblemEventArgs args = new DataProblemEventArgs(true, null);
            args.QuoteDetail = item;
            if (DataChanged != null)
            {
                DataChanged(args);
            }
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
