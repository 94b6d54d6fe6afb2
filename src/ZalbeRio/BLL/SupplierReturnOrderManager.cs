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
        /// 已送修（送修单已审核）且尚未返回的产品，供厂商返修单选择
        /// </summary>
        public static List<VFullOrderList> GetForCommodity()
        {
            var db = DbContextHelper.InsDbContext;
            var q = from d in db.TSendSupplierOrderDetails
                    join o in db.TSendSupplierOrder on d.OrderId equals o.OrderId
                    join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                    join ps in db.TProductState on d.SerialNumber equals ps.SerialNumber into psGroup
                    from ps2 in psGroup.DefaultIfEmpty()
                    where !o.Deleted && !d.Deleted && o.CheckState == true && !d.IsReturn
                    orderby o.OrderId, d.DetailsIndex
                    select new VFullOrderList
                    {
                        OrderId = o.OrderId,
                        OrderCode = o.OrderCode,
                        OrderDt = o.OrderDt,
                        SupplierId = o.SupplierId,
                        SupplierName = o.SupplierName,
                        SupplierUser = o.SupplierUser,
                        SupplierMobile = o.SupplierMobile,
                        SupplierAddress = o.SupplierAddress,
                        WarehouseId = o.WarehouseId,
                        WarehouseName = o.WarehouseName,
                        DetailsIndex = d.DetailsIndex,
                        DetailsRemark = d.DetailsRemark,
                        SendDt = d.SendDt,
                        WarrantyId = d.WarrantyId,
                        ServiceLevel = d.ServiceLevel,
                        ProductConfig = d.ProductConfig,
                        ProductAddend = d.ProductAddend,
                        ProductProblems = d.ProductProblems,
                        ReceiveModeId = d.ReceiveModeId,
                        SendTimes = d.SendTimes,
                        StateId = ps2.StateId,
                        NextStateId = ps2.NextStateId,
                        PlanCompleteDt = ps2.PlanCompleteDt,
                        SerialNumber = s.SerialNumber,
                        ProductGuid = s.ProductGuid,
                        ProductId = s.ProductId,
                        ProductName = s.ProductName,
                        StockQuantity = s.StockQuantity,
                        Quantity = s.Quantity,
                        Price = s.Price,
                        BuyDt = s.BuyDt,
                        SaleDt = s.SaleDt,
                        InvoiceNo = s.InvoiceNo,
                        BarCode = s.BarCode,
                        GoodType = s.GoodType,
                        CommodityType = s.CommodityType ?? 1,
                        ShopId = s.ShopId
                    };
            return q.ToList();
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
