using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using ZalbeRio.Service;
using ZalbeRio.ServiceProvider;
using ZalbeRio.DAL;
using ZalbeRio.BLL;
using System.Transactions;
using ZalbeRio.Log;
using DevExpress.XtraBars.Docking;
using ZalbeRioGUI2012.Common;
using ZalbeRioGUI2012;
using DevExpress.XtraSplashScreen;

namespace RaldeRel
{
    public partial class SendSupplierOrderFrm : BaseOrderFrm
	{
        private List<ZalbeRio.BLL.VFullOrderList> selectOrderList = null;
	}
}
