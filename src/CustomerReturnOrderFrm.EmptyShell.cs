using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.Data;
using System.Data.Entity;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using RaldeRel;
using System.Windows.Threading;

namespace RaldeRel
{
    public partial class CustomerReturnOrderFrm: BaseOrderFrm
    {
    }
}
