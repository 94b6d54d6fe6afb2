/*
 * Holds an order id, a change flag and another int on the selection form, and passes the flag to
 * DataChanged handlers when raised.
 */
using DevExpress.XtraEditors.Controls;
using ZalbeRio;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 配激产品选择窗体
    /// </summary>
    public partial class OrderSelectHelperFrm
    {
        public int OrderId { get; set; }
        public int IsNNDiaopei {get;set;}

        #region 事件
        bool DataHasChanged=false;

        private void DataChanged_Invoke()
        {
            // Skipping the call when no handler is attached avoids the NullReferenceException that
            // invoking a null delegate throws.
            if (DataChanged != null)
            {
                OrderDataEventArgs eventArgs = new OrderDataEventArgs { Changed = DataHasChanged };
                DataChanged(eventArgs);
            }
        }
        #endregion
    }
}
