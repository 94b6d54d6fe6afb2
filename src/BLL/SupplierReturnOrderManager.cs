namespace ZalbeRio.BLL
{
    using ZalbeRio.Common;
    using ZalbeRio.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 厂商返修单管理（SuppReturnOrderManager 的另一名称）
    /// </summary>
    public class SupplierReturnOrderManager : SuppReturnOrderManager
    {
        /// <summary>
        /// 删除返修单
        /// </summary>
        public static ReturnInfo Delete(int orderId)
        {
            return DeleteOrder(orderId);
        }

        /// <summary>
        /// 删除多张返修单
        /// </summary>
        public static ReturnInfo Delete(List<int> orderIds)
        {
            foreach (int orderId in orderIds)
            {
                ReturnInfo ri = DeleteOrder(orderId);
                if (ri.Code != 1)
                {
                    return ri;
                }
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 返修单对应的产品列表
        /// </summary>
        public static List<VSupplierReturnOrderList> GetDteailsListByOrderId(int orderId)
        {
            return GetOrderList(orderId);
        }

        /// <summary>
        /// 按日期查询某仓库收货的返修单
        /// </summary>
        public static List<VSupplierReturnOrderHeader> GetOrderSearchByDateList(DateTime startDt, DateTime endDt, int warehouseTypeId, int warehouseId)
        {
            var db = DbContextHelper.InsDbContext;
            var q = from o in db.TSupplierReturnOrder
                    join w in db.TWarehouse on o.InWarehouseId equals w.WarehouseId
                    where !o.Deleted && o.OrderDt >= startDt && o.OrderDt <= endDt
                        && w.WarehouseTypeId == warehouseTypeId && o.InWarehouseId == warehouseId
                    orderby o.OrderDt
                    select new VSupplierReturnOrderHeader
                    {
                        OrderId = o.OrderId,
                        OrderCode = o.OrderCode,
                        OrderDt = o.OrderDt,
                        SupplierId = o.SupplierId,
                        SupplierName = o.SupplierName,
                        InWarehouseId = o.InWarehouseId,
                        InWarehouseName = o.InWarehouseName,
                        OutWarehouseId = o.OutWarehouseId,
                        OutWarehouseName = o.OutWarehouseName,
                        TotalQuantity = o.TotalQuantity,
                        OrderUser = o.OrderUser,
                        Remark = o.Remark,
                        CheckState = o.CheckState
                    };
            return q.ToList();
        }
    }
}
