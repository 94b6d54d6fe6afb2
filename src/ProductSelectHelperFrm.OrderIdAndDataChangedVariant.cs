/*
 * Keeps an order id, profit and a flag on the product selection form, and reports DataHasChanged
 * to DataChanged subscribers with this form as sender.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using GridViewHelper = RaldeRel.Common.GridViewHelper;

namespace RaldeRel
{
    public partial class ProductSelectHelperFrm
    {
        public int OrderId        
        {get;set;}
        public decimal Profit;
        public EnumETSys isNNdiaPaii;

        private void DataChanged_Invoke()
        {
            if (DataChanged != null)
            {
                // The flag is read when the event is raised, so set DataHasChanged before calling.
                DataEventArgs eventArgs = new DataEventArgs(DataHasChanged);
                DataChanged(this, eventArgs);
            }
        }
    }
}
