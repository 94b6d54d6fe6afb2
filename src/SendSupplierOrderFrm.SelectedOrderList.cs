/*
 * Adds one list field of order-list rows to the partial supplier order form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using ZalbeRio.BLL;
using System.Transactions;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraSplashScreen;

namespace RaldeRel
{
    public partial class SendSupplierOrderFrm : BaseOrderFrm
	{
        /// <summary>
        /// Starts as null rather than an empty list, so readers must check for null before
        /// enumerating it.
        /// </summary>
        private List<ZalbeRio.BLL.VFullOrderList> selectOrderList = null;
	}
}
