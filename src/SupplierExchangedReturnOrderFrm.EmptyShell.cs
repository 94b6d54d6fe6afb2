using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SupplierExchangedReturnOrderFrm : BaseOrderFrm
    {
    }
}
