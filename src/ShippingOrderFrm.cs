using System.Windows.Forms;
using System.Management;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using DevExpress.XtraCharts;

namespace RaldeRel {
    public partial class ShippingOrderFrm : BaseOrderFrm {
        /// <summary>
        /// 出货单
        /// </summary>
        public ShippingOrderFrm() {
            InitializeComponent();
        }
    }
}
