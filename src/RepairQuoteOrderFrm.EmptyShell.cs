using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using ZalbeRio.BLL;
namespace RaldeRel
{
    /// <summary>
    /// 报价单
    /// </summary>
    public partial class RepairQuoteOrderFrm : BaseOrderFrm
    {
    }
}
