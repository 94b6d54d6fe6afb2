/*
 * Copies a supplier return order header model onto the form. The order id is kept in a field and
 * plain text boxes are set directly. Supplier, warehouse and shipping values go to setters as name
 * and id or code pairs.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SupplierReturnOrderFrm : BaseOrderFrm
    {

        private void InitOrderInfo(VSupplierReturnOrderHeader model)
        {
            SuppReturnOrderHeaderId = model.OrderId;
            teOrderCode.Text = model.OrderCode;
            teOrderUser.Text = model.OrderUser;
            SetOrderSupplier(model.SupplierName, model.SupplierId);
            // The order time is formatted with ToYMDTString before it is shown.
            teOrderTime.Text = model.OrderDt.ToYMDTString();

            teCreatedUser.Text = model.CreatedUser;
            SetInWarehouse(model.InWarehouseName, model.InWarehouseId);
            SetOutWarehouse(model.OutWarehouseName, model.OutWarehouseId);
            SetShippingCompany(model.ShippingCompanyName, model.ShippingOrderCode);
            teRemark.Text = model.Remark;
        }
    }
}
