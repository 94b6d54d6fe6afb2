using System.Collections.Generic;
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
        public ShippingOrderFrm() : this(ObjectType.Customer, 0) {
        }

        /// <summary>
        /// 出货单：发货给客户或厂商；单据ID为0时新建，否则打开该单据
        /// </summary>
        public ShippingOrderFrm(ObjectType objectType, int orderId) {
            InitializeComponent();
            CurrentObjectType = objectType;
            DetailItems = new List<VShippingOrderDetails>();
            if (orderId > 0) {
                OrderItem = ShippingOrderManager.GetOrder(orderId);
                DetailItems = ShippingOrderManager.Get_VShippingOrderDetails(orderId);
                CurrentEditState = EditStatus.View;
            } else {
                CurrentEditState = EditStatus.New;
            }
        }
    }
}
