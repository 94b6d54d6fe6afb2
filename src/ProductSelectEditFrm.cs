/*
 * Holds the order context fields for a product selection form and a change event, which
 * DataChanged_Invoke raises with the DataHasChanged flag.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using GridViewHelper = RaldeRel.Common.GridViewHelper;
using OrderService = RaldeRel.BLL.OrderService;

namespace RaldeRel
{
    public partial class ProductSelectEditFrm : XtraFormEx
    {
        public RaldeRel.Model.EnumETSys SOutType = RaldeRel.Model.EnumETSys.WRTH;
        public int OrderId;
        public int OrderWareHouseId;
        public int OrderInWarehouseId;
        public int OrderOldInWarehouseId;
        public int OrderOldSuppId;//旧的供应商
        public string OrderCode;


        #region 事件
        /// <summary>
        /// Starts false; its value when DataChanged_Invoke runs is what subscribers receive.
        /// </summary>
        bool DataHasChanged = false;
        public event OrderDetailsEditEventHandler DataChanged;

        private void DataChanged_Invoke()
        {
            // Raising an event with no subscribers would throw NullReferenceException, so the call
            // is skipped.
            if (DataChanged != null)
            {
                DataEventArgs eventArgs = new DataEventArgs(DataHasChanged);
                DataChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
