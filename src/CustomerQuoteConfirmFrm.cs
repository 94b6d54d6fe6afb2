using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 客户报价确认：客户接受或拒绝维修报价，产品进入下一环节
    /// </summary>
    public partial class CustomerQuoteConfirmFrm : BaseFrm
    {
        /// <summary>
        /// 确认完成
        /// </summary>
        public DataChangedEventHandler DataChanged;

        /// <summary>
        /// 待确认的产品：流水号 - 产品标识码
        /// </summary>
        private Dictionary<string, string> Products;

        /// <summary>
        /// 客户报价确认
        /// </summary>
        /// <param name="products">待确认的产品：流水号 - 产品标识码</param>
        public CustomerQuoteConfirmFrm(Dictionary<string, string> products)
        {
            InitializeComponent();
            Products = products;
        }

        private void CustomerQuoteConfirmFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "客户报价确认");
            lstProducts.Items.AddRange(Products.Values.ToArray());
            lblProductCount.Text = string.Format("共 {0} 件", Products.Count);
            txtOrderDt.SetFormatDate();
            txtOrderDt.SetNow();
            txtPlanCompleteDt.SetFormatDate();
            //确认结果：报价确认中之后的状态（报价通过、报价拒绝），按状态名显示
            cboResult.LoadData(RepairStateManager.GetChildrenList(RepairState.QuoteConfirming.GetValue(), true)
                .Select(m => new MyListItem(m.StateId, m.StateName)).ToList(), true);
            LoadNextState();
        }

        /// <summary>
        /// 确认结果改变：加载结果之后的环节
        /// </summary>
        private void cboResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadNextState();
        }

        private void LoadNextState()
        {
            int result = cboResult.GetValueToInt(0).Value;
            cboNextState.LoadData(RepairStateManager.GetChildrenStreamListItem(result, true), true);
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Products.Count == 0)
            {
                MsgBox("请先选择需要确认的产品！");
                return;
            }
            int result = cboResult.GetValueToInt(0).Value;
            if (result <= 0)
            {
                MsgBox(lblResult.Text, MsgType.NotEmpty, cboResult);
                return;
            }
            int nextState = cboNextState.GetValueToInt(0).Value;
            if (nextState <= 0)
            {
                MsgBox(lblNextState.Text, MsgType.NotEmpty, cboNextState);
                return;
            }
            DateTime? planCompleteDt = null;
            if (txtPlanCompleteDt.EditValue != null)
                planCompleteDt = txtPlanCompleteDt.DateTime;

            WaitDialog dlg = new WaitDialog(DialogType.Check);
            try
            {
                ReturnInfo info = CustomerQuoteConfirmManager.ToNextState(Products.Keys.ToList(), txtOrderDt.DateTime, result, nextState, planCompleteDt, txtRemark.Text);
                if (info.Code != 1)
                {
                    MsgBox(info.Message, MsgType.Msg);
                    return;
                }
            }
            finally
            {
                dlg.Close();
            }
            LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, "客户报价确认：" + string.Join(",", Products.Values));
            if (DataChanged != null)
                DataChanged(new DataEventArgs(true));
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
