using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 供应商退货单管理器
    /// </summary>
    public partial class SuppReturnOrderManager : BaseListManager
    {
        private static RepairState CurrentState;

        private static IQueryable<VSupplierReturnOrderHeader> OrderHeaderQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return db.TSupplierReturnOrder.GroupJoin(db.TShippingCompany,
                    o => o.ShippingCompanyId,
                    s => (int?)s.CompanyId,
                    (o, shipItems) => new { o = o, shipItems = shipItems })
                    .SelectMany(
                     temp => temp.shipItems.DefaultIfEmpty(),
                     (temp, s) => new VSupplierReturnOrderHeader
                     {
                         CheckUser = temp.o.CheckUser,
                         CheckState = temp.o.CheckState,
                         CheckDt = temp.o.CheckDt,
                         OrderId = temp.o.OrderId,
                         OrderCode = temp.o.OrderCode,
                         OrderDt = temp.o.OrderDt,
                         SupplierId = temp.o.SupplierId,
                         SupplierName = temp.o.SupplierName,
                         SupplierUser = temp.o.SupplierUser,
                         SupplierMobile = temp.o.SupplierMobile,
                         SupplierAddress = temp.o.SupplierAddress,
                         TotalQuantity = temp.o.TotalQuantity,
                         OrderUser = temp.o.OrderUser,
                         Remark = temp.o.Remark,
                         CreatedDt = temp.o.CreatedDt,
                         UpdatedDt = temp.o.UpdatedDt,
                         CreatedUser = temp.o.CreatedUser,
                         UpdatedUser = temp.o.UpdatedUser,
                         InWarehouseId = temp.o.InWarehouseId,
                         InWarehouseName = temp.o.InWarehouseName,
                         OutWarehouseId = temp.o.OutWarehouseId,
                         OutWarehouseName = temp.o.OutWarehouseName,
                         ShippingCompanyId = temp.o.ShippingCompanyId,
                         ShippingCompanyName = s.CompanyName,
                         ShippingOrderCode = temp.o.ShippingOrderCode
                     });
            }
        }

        /// <summary>
        /// 获得退货单对应的产品列表
        /// </summary>
        public static List<VSupplierReturnOrderList> GetOrderList(int orderId)
        {
            return OrderListQuery
                .Where(o => o.OrderId == orderId)
                .OrderByDescending(o => o.ProductGuid)
                .ToList();
        }
    }
}
