/*
 * Creates stock records for a partial StockManager: a summary stock row for an inbound quantity,
 * and per-serial-number stock detail rows built from customer-return or supplier-return order
 * details. The later methods update a detail row found by serial number, and the last one totals
 * the detail rows into per-warehouse product quantities. Every write method takes the caller's
 * ServiceDBEntities context, adds or edits the entity and then calls SaveChanges on that same
 * context. The listing method reads from the shared DbContextHelper.InsDbContext instead.
 */
using System;
using System.Data.Entity;
using System.Linq;

using System.Collections.Generic;
using System.Linq.Expressions;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class StockManager:BaseManager
    {
        /// <summary>
        /// 增加库存数量记录（入库操作）
        /// </summary>
        static int AddStock(object context, int productId, int warehouseId, int quantity, object userName)
        {
            // One server timestamp is used for both the creation and last-edit times, so a new row
            // starts with the two equal.
            DateTime now = GetServerDateTime();
            // 通过产品Id查询产品成本价
            decimal costPrice = 0;
            // The context parameter is typed object and is cast to ServiceDBEntities at each use,
            // so passing any other type throws InvalidCastException.
            TProduct product = ((ServiceDBEntities)context).TProduct
                .Where(pd => pd.ProductId == productId)
                .FirstOrDefault();
            // When no product matches productId, the stock row is still created, with a cost price
            // of 0.
            if (product != null)
            {
                costPrice = product.CostPrice;
            }

            TStock stock = ((ServiceDBEntities)context).TStock.Create();
            stock.ProductId = productId;
            stock.Quantity = quantity;
            stock.CostPrice = costPrice;
            stock.CreaterDt = now;
            stock.LastEditDt = now;
            stock.WarehouseId = warehouseId;
            ((ServiceDBEntities)context).TStock.Add(stock);
            // The user names are set after Add, but they are still saved because the entity is
            // only written by the SaveChanges call below. userName must be a string or null, or
            // the cast throws.
            stock.CreaterName = (string)userName;
            stock.LastEditor = (string)userName;
            return SaveChanges((ServiceDBEntities)context);
        }

        /// <summary>
        /// Adds a detail row for one customer-return line and writes the new row's key back into
        /// detail.StockDetailsId. Validation errors and any other exception are caught and returned
        /// as ReturnInfo with code -1 and the message from Utils.GetError.
        /// </summary>
        public static ReturnInfo AddStockDateils(ServiceDBEntities context, VCustomerReturnOrderDetails detail)
        {
            try
            {
                // 取表对象
                TStockDetails stockDetails = context.TStockDetails.Create();

                // 赋值
                stockDetails.OrderId = detail.OrderId;
                stockDetails.ProductId = detail.ProductId;
                stockDetails.SerialNumber = detail.SerialNumber;
                stockDetails.WarehouseId = detail.WarehouseId;
                // Customer-return rows start with an express-in quantity of 0 and a send count of
                // 0, and with the warehoused-not-out state.
                stockDetails.ExpressInQuantity = 0;
                // 入库数量为：检测数量(成色检测)=返修数量(检测状态 = 收货中且明细调整为最终）
                stockDetails.StockQuantity = detail.TestQuantity;
                // A missing price is stored as 0.
                stockDetails.Price = detail.Price ?? 0;
                stockDetails.BuyDt = detail.BuyDt;
                stockDetails.SaleDt = detail.SaleDt;
                stockDetails.ExpirationDate = detail.ExpirationDate;
                stockDetails.OrderNumber = detail.CustomerOrderSN;
                stockDetails.ProblemCode = detail.ProblemCode;
                stockDetails.OutboundRemark = detail.OutboundRemark;
                stockDetails.Remark = detail.Remark;
                stockDetails.CreaterDt = GetServerDateTime();
                stockDetails.CreaterName = detail.CreaterName;
                // 商品类型根据返修单约定来处理
                stockDetails.GoodType = detail.GoodType;
                stockDetails.CommodityType = (int)(detail.CommodityType);
                stockDetails.SendTimes = 0;
                stockDetails.State = (int)SN_Status.WarehousedAndNotOut;
                stockDetails.NewOrOld = detail.NewOrOld;
                context.TStockDetails.Add(stockDetails);

                // The key is copied below only after this save, so the copied StockDetailsId is
                // the value the entity holds once SaveChanges has run.
                var result = SaveChanges(context);

                // 更新呀
                detail.StockDetailsId = stockDetails.StockDetailsId;

                // 默认成功
                return new ReturnInfo(result, "");
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbx)
            {
                return new ReturnInfo(-1, Utils.GetError(dbx));
            }
            catch (Exception e)
            {
                return new ReturnInfo(-1, Utils.GetError(e));
            }
        }

        /// <summary>
        /// Adds a detail row for one supplier-return line, with the same error handling as the
        /// customer-return method. Unlike that method, it does not set SendTimes, State or
        /// NewOrOld.
        /// </summary>
        public static ReturnInfo AddSupplierReturnStockDateils(ServiceDBEntities context, VSupplierReturnOrderDetails detail)
        {
            try
            {
                // 取表对象
                TStockDetails stockDetails = context.TStockDetails.Create();

                // 赋值
                stockDetails.OrderId = detail.OrderId;
                stockDetails.ProductId = detail.ProductId;
                stockDetails.SerialNumber = detail.SerialNumber;
                stockDetails.WarehouseId = detail.WarehouseId;
                // Supplier-return rows always count one unit: both the express-in quantity and the
                // stock quantity are fixed at 1, whatever the detail holds.
                stockDetails.ExpressInQuantity = 1;
                // 入库数量为： 返修数量(检测状态 = 收货中且明细不修改最终检测数量）
                stockDetails.StockQuantity = 1;
                stockDetails.Price = detail.Price ?? 0;

                // The buy, sale and expiry dates get their type's default value, and the order
                // number and outbound remark are set to empty strings, because the supplier detail
                // does not supply them here.
                stockDetails.BuyDt = default;
                stockDetails.SaleDt = default;
                stockDetails.ExpirationDate = default;
                stockDetails.OrderNumber = string.Empty;
                stockDetails.ProblemCode = detail.ProblemCode;
                stockDetails.OutboundRemark = string.Empty;
                stockDetails.Remark = detail.Remark;
                stockDetails.CreaterDt = GetServerDateTime();
                stockDetails.CreaterName = detail.CreaterName;
                // Goods type and commodity type are fixed to Good and Own instead of being taken
                // from the detail.
                stockDetails.GoodType = (int)GoodType.Good;
                stockDetails.CommodityType = (int)CommodityType.Own;
                context.TStockDetails.Add(stockDetails);

                return new ReturnInfo(SaveChanges(context), "");
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbx)
            {
                return new ReturnInfo(-1, Utils.GetError(dbx));
            }
            catch (Exception e)
            {
                return new ReturnInfo(-1, Utils.GetError(e));
            }
        }

        /// <summary>
        /// 增加库存明细 - 用于客户发送厂家入库时增加库存明细
        /// </summary>
        /// <param name="context"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        [Obsolete("无用", true)]
        public static ReturnInfo AddSendCustomerStockDateils(ServiceDBEntities context, VSendCustomerOrderDetails detail)
        {
            // Because the Obsolete attribute is marked as an error, any call to this method fails
            // to compile. The body also sets no commodity type, state or send count.
            try
            {
                // 取表对象
                TStockDetails stockDetails = context.TStockDetails.Create();

                // 赋值
                stockDetails.OrderId = detail.OrderId;
                stockDetails.ProductId = detail.ProductId;
                stockDetails.SerialNumber = detail.SerialNumber;
                stockDetails.WarehouseId = detail.WarehouseId;
                stockDetails.ExpressInQuantity = 0;
                stockDetails.StockQuantity = 1;
                stockDetails.Price = detail.Price ?? 0;
                stockDetails.BuyDt = default;
                stockDetails.SaleDt = default;
                stockDetails.ExpirationDate = default;
                stockDetails.OrderNumber = string.Empty;
                stockDetails.ProblemCode = detail.ProblemCode;
                stockDetails.OutboundRemark = string.Empty;
                stockDetails.Remark = detail.Remark;
                stockDetails.CreaterDt = GetServerDateTime();
                stockDetails.CreaterName = detail.CreaterName;
                stockDetails.GoodType = (int)GoodType.Good;
                context.TStockDetails.Add(stockDetails);

                return new ReturnInfo(SaveChanges(context), "");
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbx)
            {
                return new ReturnInfo(-1, Utils.GetError(dbx));
            }
            catch (Exception e)
            {
                return new ReturnInfo(-1, Utils.GetError(e));
            }
        }

        /// <summary>
        /// 修改库存数量
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <param name="crk">入库还是出库</param>
        /// <returns></returns>
        public static ReturnInfo UpdateStockQuantity(ServiceDBEntities context, string serialNumber, CRK crk)
        {
            // Only the first row with this serial number is changed; other rows with the same
            // serial number are left as they are.
            TStockDetails row = context.TStockDetails.Where(
                    rw => rw.SerialNumber == serialNumber)
                    .FirstOrDefault();
            if (row != null)
            {
                // CRK.In sets the express-in quantity to 1, and any other CRK value sets it to 0.
                var quantity = crk == CRK.In ? 1 : 0;
                row.ExpressInQuantity = quantity;
                SaveChanges(context);
                // Returns 1 once the save call completes, whatever SaveChanges returned; -1 means
                // no row had this serial number.
                return new ReturnInfo(1, "");
            }
            return new ReturnInfo(-1, "序列号不符合条件");
        }

        public static ReturnInfo UpdateSendTimes(ServiceDBEntities context, string serialNumber, int sendTimes)
        {
            // Takes the first detail row with this serial number and overwrites its send count
            // with the given value.
            TStockDetails stockDetails = context.TStockDetails.Where(wh => wh.SerialNumber == serialNumber)
                .FirstOrDefault();
            // 更新发出次数
            stockDetails.SendTimes = sendTimes;
            var result = SaveChanges(context);
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// Groups every stock detail row by product and warehouse and sums StockQuantity for each
        /// group. For example, two rows for product 5 in warehouse 2 with quantities 1 and 3 give
        /// one VStock with Quantity 4. DefaultIfEmpty(0) makes an empty selection sum to 0 instead
        /// of null.
        /// </summary>
        public static List<VStock> GetWarehouseProductList()
        {
            var rows = DbContextHelper.InsDbContext.TStockDetails
                .GroupBy(gp => new
                {
                    gp.ProductId,
                    gp.WarehouseId
                })
                .Select(gpps => new VStock
                {
                    ProductId = gpps.Key.ProductId,
                    WarehouseId = gpps.Key.WarehouseId,
                    Quantity = gpps.Select(sl => sl.StockQuantity).DefaultIfEmpty(0).Sum()
                }).ToList();
            return rows;
        }
    }
}
