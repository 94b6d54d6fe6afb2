/*
 * Builds read queries for stock in/out orders against the shared database context and runs them
 * for lookup screens. Three private properties each compose a new deferred LINQ projection
 * whenever they are read: order headers, a flat order-plus-detail-plus-stock list, and detail
 * lines joined to stock rows. The public methods filter these by order id and then call ToList or
 * FirstOrDefault, which is the point where the SQL runs. GetOutDataOrderHelperList instead starts
 * from OrderHelperManager's full order query and narrows it by stock, warehouse and search text.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Data.Entity;

namespace ZalbeRio.BLL
{
    public partial class StockOrderManager:BaseListManager
    {
        /// <summary>
        /// Maps each TCRKOrder row to a header view. It applies no Deleted filter, so a header is
        /// returned even for a deleted order.
        /// </summary>
        private static IQueryable<VCRKOrderHeader> OrderHeaderQuery
        {
            get
            {
                // Nothing runs here. The caller's Where and FirstOrDefault are added to this
                // expression and sent to the database as one query.
                return from p in DbContextHelper.InsDbContext.TCRKOrder

                       select (new VCRKOrderHeader()
                           {
                               DeletedUser = p.CheckUser,
                               Deleted = p.Deleted,
                               DeletedDt = p.CheckDt,
                               CheckUser = p.CheckUser,
                               CheckState = p.CheckState,
                               CheckDt = p.CheckDt,
                               OrderId = p.OrderId,
                               WarehouseId = p.WarehouseId,
                               WarehouseName = p.WarehouseName,
                               OrderCode = p.OrderCode,
                               OrderDt = p.OrderDt,
                               CreatedDt = p.CreatedDt,
                               UpdatedDt = p.UpdatedDt,
                               CreatedUser = p.CreatedUser,
                               UpdatedUser = p.UpdatedUser,
                               OrderGuid = p.OrderGuid,
                               Remark = p.Remark,
                               TotalQuantity = p.TotalQuantity,
                               TotalMoney = p.TotalMoney,
                               OrderUser = p.OrderUser,
                               ShopId = p.ShopId,
                               CRKType = p.CRKType,
                               SupplierId = p.SupplierId,
                               SupplierName = p.SupplierName,
                               CRK = p.CRK
                           });
            }
        }
        /// <summary>
        /// 出入库单列表（单据 + 明细 + 库存产品）
        /// </summary>
        private static IQueryable<VCRKOrderList> OrderListQuery
        {
            // The query is built against DbContextHelper.InsDbContext each time this getter is
            // read, so each caller gets its own expression.
            get
            {
                var db = DbContextHelper.InsDbContext;
                // Gives one row per detail line. The order-to-detail and detail-to-stock joins are
                // inner joins, so a detail whose SerialNumber has no stock row is dropped. The
                // warehouse and product joins are left joins, so those rows stay with null names.
                // If two stock rows share a serial number, the detail appears twice.
                return from o in db.TCRKOrder
                       join od in db.TCRKOrderDetails on o.OrderId equals od.OrderId
                       join ss in db.TStockDetails on od.SerialNumber equals ss.SerialNumber
                       join w in db.TWarehouse on ss.WarehouseId equals w.WarehouseId into wGroup
                       from w2 in wGroup.DefaultIfEmpty()
                       join p in db.TProduct on ss.ProductId equals p.ProductId into pGroup
                       from p2 in pGroup.DefaultIfEmpty()
                       where !o.Deleted
                       select (new VCRKOrderList()
                       {
                           // OrderId and WarehouseId come from the order, while OldWarehouseId
                           // comes from the stock row. This lets a caller compare an item's
                           // current warehouse with the order's target warehouse.
                           OrderId = o.OrderId,
                           OrderCode = o.OrderCode,
                           OrderDt = o.OrderDt,
                           UpdatedDt = o.UpdatedDt,
                           UpdatedUser = o.UpdatedUser,
                           OrderGuid = o.OrderGuid,
                           Remark = o.Remark,
                           TotalQuantity = o.TotalQuantity,
                           OrderUser = o.OrderUser,
                           CRKType = o.CRKType,
                           CRK = o.CRK,
                           CheckState = o.CheckState,
                           CheckDt = o.CheckDt,
                           CheckUser = o.CheckUser,
                           Deleted = o.Deleted,
                           DeletedDt = o.DeletedDt,
                           DeletedUser = o.DeletedUser,
                           SupplierId = o.SupplierId,
                           SupplierName = o.SupplierName,
                           ShopId = o.ShopId,
                           WarehouseId = o.WarehouseId,
                           WarehouseName = o.WarehouseName,
                           OldWarehouseId = ss.WarehouseId,
                           OldWarehouseName = w2.WarehouseName,
                           DetailsId = od.DetailsId,
                           DetailsIndex = od.DetailsIndex,
                           DetailsRemark = od.DetailsRemark,
                           SerialNumber = ss.SerialNumber,
                           ProductGuid = ss.ProductGuid,
                           ProductId = ss.ProductId,
                           ProductName = ss.ProductName,
                           BrandName = p2.BrandName,
                           ColorName = p2.ColorName,
                           ModelName = p2.ModelName,
                           StockQuantity = ss.StockQuantity,
                           Quantity = ss.Quantity,
                           Price = ss.Price,
                           BuyDt = ss.BuyDt,
                           SaleDt = ss.SaleDt,
                           ExpirationDate = ss.ExpirationDate,
                           InvoiceNo = ss.InvoiceNo,
                           BarCode = ss.BarCode,
                           GoodType = ss.GoodType,
                           CommodityType = ss.CommodityType,
                           CreatedDt = o.CreatedDt,
                           CreatedUser = o.CreatedUser,
                       });
            }
        }

        /// <summary>
        /// Unlike OrderListQuery, this neither filters deleted orders nor joins product or
        /// warehouse. It is limited to the detail and stock columns that GetOrder needs.
        /// </summary>
        private static IQueryable<VCRKOrderDetails> OrderDetailsQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                // This is an inner join, so detail lines whose serial number has no stock row are
                // left out of the result.
                return from od in db.TCRKOrderDetails
                       join ss in db.TStockDetails on od.SerialNumber equals ss.SerialNumber
                       select (new VCRKOrderDetails()
                       {
                           DetailsId = od.DetailsId,
                           DetailsIndex = od.DetailsIndex,
                           SerialNumber = od.SerialNumber,
                           OrderId = od.OrderId,
                           CheckState = od.CheckState,
                           DetailsRemark = od.DetailsRemark,
                           ProductGuid = ss.ProductGuid,
                           ProductId = ss.ProductId,
                           ProductName = ss.ProductName,
                           StockQuantity = ss.StockQuantity,
                           Quantity = ss.Quantity,
                           Price = ss.Price,
                           BuyDt = ss.BuyDt,
                           SaleDt = ss.SaleDt,
                           InvoiceNo = ss.InvoiceNo,
                           BarCode = ss.BarCode,
                           GoodType = ss.GoodType,
                           CommodityType = ss.CommodityType == 1 ? 1 : 2,
                       });
            }
        }

        /// <summary>
        /// Returns an empty list when the order does not exist or is marked deleted, because
        /// OrderListQuery excludes deleted orders.
        /// </summary>
        public static List<VCRKOrderList> GetOrderList(int orderId)
        {
            return OrderListQuery.Where(p => p.OrderId == orderId).ToList();
        }

        /// <summary>
        /// 获取按订单信息
        /// </summary>
        public static void GetOrder(int orderId, out VCRKOrderHeader order, out List<VCRKOrderDetails> details)
        {
            // The header and details are read with two separate queries. order is null when no row
            // matches, and details is then an empty list.
            order = OrderHeaderQuery.Where(p => p.OrderId == orderId).FirstOrDefault();

            details = OrderDetailsQuery.Where(p => p.OrderId == orderId).ToList();
        }

        /// <summary>
        /// 仓库中可出库（有库存）的产品，供出库选择窗体使用
        /// </summary>
        /// <param name="warehouseId">仓库ID，0为全部仓库</param>
        /// <param name="searchValue">关键字（商品号、条码、序列号、商品名称）</param>
        /// <param name="barCode">指定条码，空为不限</param>
        public static List<VFullOrderList> GetOutDataOrderHelperList(int warehouseId, string searchValue, string barCode)
        {
            // Only stock with a positive quantity can be picked for outbound, so zero and negative
            // quantities are excluded first. Each filter below adds another condition to this one.
            var query = OrderHelperManager.FullOrderQuery(DbContextHelper.InsDbContext).Where(e => e.StockQuantity > 0);
            // Any warehouseId of zero or less skips this filter and searches every warehouse.
            if (warehouseId > 0)
            {
                query = query.Where(e => e.WarehouseId == warehouseId);
            }
            if (searchValue.HasValue())
            {
                // Contains on these string columns becomes a substring match in SQL. For example,
                // "123" matches serial number "A1234" or any product name that contains 123.
                query = query.Where(e => e.ProductGuid.Contains(searchValue) || e.BarCode.Contains(searchValue)
                    || e.SerialNumber.Contains(searchValue) || e.ProductName.Contains(searchValue));
            }
            if (barCode.HasValue())
            {
                // Matches only exactly, against either the bar code or the product number. This is
                // combined with AND with the keyword filter when both are given.
                query = query.Where(e => e.BarCode == barCode || e.ProductGuid == barCode);
            }
            // SerialNumber is a string, so the descending sort is by character rather than by
            // number: "9" comes before "10".
            return query.OrderByDescending(e => e.SerialNumber).ToList();
        }
    }
}
