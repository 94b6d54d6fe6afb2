/*
 * Changes warehouse stock in two ways. Per-warehouse totals in TStock are changed by raw SQL run
 * through Database.ExecuteSqlCommand: AddStock adds an amount, SubStock moves an amount between
 * two warehouses, and ToProtectorStock moves exactly one unit. Single serial-numbered items in
 * TStockDetails are changed through entity tracking and SaveChanges. Every method works on a
 * context the caller passes in. The SQL methods return the row count from ExecuteSqlCommand, while
 * the detail methods wrap their outcome in a ReturnInfo.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Data.Entity.Validation;
using System.Data.SqlClient;

namespace ZalbeRio.BLL
{
    public partial class StockManager : BaseManager
    {

        #region 添加库存

        /// <summary>
        /// 添加库存
        /// </summary>
        public static int AddStock(ServiceDBEntities context, int productId, int warehouseId, int quantity, object userName)
        {
            // The batch updates the row if it exists and inserts one otherwise. For example,
            // quantity 5 on a row holding 12 gives 17, and with no row a new row holding 5 is
            // created. A negative quantity is added as it is, which lowers the stock.
            return context.Database.ExecuteSqlCommand(sql_addstock,
               new SqlParameter("ProductId", productId),
               new SqlParameter("WarehouseId", warehouseId),
               new SqlParameter("Quantity", quantity),
               new SqlParameter("UserName", userName));
        }
        /// <summary>
        /// The insert selects from a one-row derived table built from the parameters. CreatedDate
        /// comes from the database server's GETDATE() rather than the client clock.
        /// </summary>
        private static string sql_addstock = @"IF EXISTS ( SELECT TOP 1
                       1
              FROM     TStock
              WHERE    ProductId = @ProductId
              AND WarehouseId = @WarehouseId )
    BEGIN
        UPDATE  TStock
        SET     Quantity = Quantity + @Quantity
        WHERE   ProductId = @ProductId
                AND WarehouseId = @WarehouseId
    END
ELSE
    BEGIN
        INSERT  INTO dbo.TStock
                ( ProductId ,
                  WarehouseId ,
                  Quantity ,
                  CreatedUser ,
                  CreatedDate
                )
                SELECT  a.ProductId ,
                        a.WarehouseId ,
                        a.Quantity ,
                        @UserName ,
                        GETDATE()
                FROM    ( SELECT    @ProductId AS ProductId ,
                                    @WarehouseId AS WarehouseId ,
                                    @Quantity AS Quantity
                        ) a
    END";
        #endregion

        #region 添加序列号库存
        public static int AddSerialNumStock(ServiceDBEntities context, int productId, int warehouseId, int quantity, object userName, int goodType)
        {
            return context.Database.ExecuteSqlCommand(sql_AddSerialNumStock,
               new SqlParameter("ProductId", productId),
               new SqlParameter("WarehouseId", warehouseId),
               new SqlParameter("Quantity", quantity),
               new SqlParameter("UserName", userName),
               new SqlParameter("GoodType", goodType));
        }
        private static string sql_AddSerialNumStock = @" ";
        #endregion

        #region 根据车商返修单检查是否已经存在序列号库存
        /// <summary>
        /// 根据车商返修单检查是否已经存在序列号库存
        /// </summary>
        public static int CheckSerialNumStock(ServiceDBEntities context, List<int> ids)
        {
            // The whole id list is sent as one comma-joined string parameter, so [3, 7] becomes
            // "3,7"; an empty list gives an empty string.
            return context.Database.ExecuteSqlCommand(sql_CheckSerialNumStock,
               new SqlParameter("ids", string.Join(",", ids.ToArray())));
        }
        private static string sql_CheckSerialNumStock = @" ";
        #endregion

        #region 根据厂商返修单检查是否已经存在序列号库存
        /// <summary>
        /// 根据厂商返修单检查是否已经存在序列号库存
        /// </summary>
        public static int CheckFactorySerialNumStock(ServiceDBEntities context, List<int> ids)
        {
            // Same id joining as CheckSerialNumStock, run against its own statement.
            return context.Database.ExecuteSqlCommand(sql_CheckFactorySerialNumStock,
               new SqlParameter("ids", string.Join(",", ids.ToArray())));
        }
        private static string sql_CheckFactorySerialNumStock = @" ";
        #endregion

        #region 减库存

        /// <summary>
        /// 减库存
        /// </summary>
        public static int SubStock(ServiceDBEntities context, int productId, int fromWarehouseId, int toWarehouseId, int quantity, object userName)
        {
            // The source warehouse is decreased first. If it has no row, one is inserted holding
            // the negated quantity, so stock can go below zero. Moving 3 out of a warehouse with
            // no row leaves -3 there and +3 at the destination. If both ids are equal, the two
            // steps cancel out and the row ends unchanged, or at 0 if it was just created.
            string sql_substock = @"IF NOT EXISTS ( SELECT TOP 1
                       1
              FROM     TStock
              WHERE    ProductId = @ProductId
              AND WarehouseId = @FromWarehouseId )
    BEGIN
        INSERT  INTO dbo.TStock
                ( ProductId ,
                  WarehouseId ,
                  Quantity ,
                  CreatedUser ,
                  CreatedDate
                )
                SELECT  a.ProductId ,
                        a.FromWarehouseId ,
                        0 - a.Quantity ,
                        @UserName ,
                        GETDATE()
                FROM    ( SELECT    @ProductId AS ProductId ,
                                    @FromWarehouseId AS FromWarehouseId ,
                                    @Quantity AS Quantity
                        ) a
    END
ELSE
    BEGIN
        UPDATE  TStock
        SET     Quantity = Quantity - @Quantity
        WHERE   ProductId = @ProductId
                AND WarehouseId = @FromWarehouseId
    END

IF EXISTS ( SELECT TOP 1
                    1
          FROM      TStock
          WHERE     ProductId = @ProductId
                    AND WarehouseId = @ToWarehouseId )
    BEGIN
        UPDATE  TStock
        SET     Quantity = Quantity + @Quantity
        WHERE   ProductId = @ProductId
                AND WarehouseId = @ToWarehouseId
    END
ELSE
    BEGIN
        INSERT  INTO dbo.TStock
                ( ProductId ,
                  WarehouseId ,
                  Quantity ,
                  CreatedUser ,
                  CreatedDate
                )
                SELECT  a.ProductId ,
                        a.ToWarehouseId ,
                        a.Quantity ,
                        @UserName ,
                        GETDATE()
                FROM    ( SELECT    @ProductId AS ProductId ,
                                    @ToWarehouseId AS ToWarehouseId ,
                                    @Quantity AS Quantity
                        ) a
    END";

            // The parameter names match the @ placeholders in the batch. The returned count covers
            // both statements, usually 2, one row per warehouse.
            return context.Database.ExecuteSqlCommand(sql_substock,
               new SqlParameter("ProductId", productId),
               new SqlParameter("FromWarehouseId", fromWarehouseId),
               new SqlParameter("ToWarehouseId", toWarehouseId),
               new SqlParameter("Quantity", quantity),
               new SqlParameter("UserName", userName));
        }

        #endregion

        #region 序列号备件申请转移申请库存
        public static int ToProtectorStock(ServiceDBEntities context, int productId, int fromWarehouseId, int toWarehouseId, object userName, int goodType)
        {
            // Same two-step move as SubStock, but the amount is the literal 1: the source gets a
            // row of -1 or is decreased by 1, and the destination is increased by 1 or gets a new
            // row of 1.
            string sql_ToProtectorStock = @"IF NOT EXISTS ( SELECT TOP 1
                       1
              FROM     TStock
              WHERE    ProductId = @ProductId
              AND WarehouseId = @FromWarehouseId )
    BEGIN
        INSERT  INTO dbo.TStock
                ( ProductId ,
                  WarehouseId ,
                  Quantity ,
                  CreatedUser ,
                  CreatedDate
                )
                SELECT  a.ProductId ,
                        a.FromWarehouseId ,
                         - 1 ,
                        @UserName ,
                        GETDATE()
                FROM    ( SELECT    @ProductId AS ProductId ,
                                    @FromWarehouseId AS FromWarehouseId ,
                                    1 AS Quantity
                        ) a
    END
ELSE
    BEGIN
        UPDATE  TStock
        SET     Quantity = Quantity - 1
        WHERE   ProductId = @ProductId
                AND WarehouseId = @FromWarehouseId
    END

IF EXISTS ( SELECT TOP 1
                    1
          FROM      TStock
          WHERE     ProductId = @ProductId
                    AND WarehouseId = @ToWarehouseId )
    BEGIN
        UPDATE  TStock
        SET     Quantity = Quantity + 1
        WHERE   ProductId = @ProductId
                AND WarehouseId = @ToWarehouseId
    END
ELSE
    BEGIN
        INSERT  INTO dbo.TStock
                ( ProductId ,
                  WarehouseId ,
                  Quantity ,
                  CreatedUser ,
                  CreatedDate
                )
                SELECT  a.ProductId ,
                        a.ToWarehouseId ,
                        a.Quantity ,
                        @UserName ,
                        GETDATE()
                FROM    ( SELECT    @ProductId AS ProductId ,
                                    @ToWarehouseId AS ToWarehouseId ,
                                    1 AS Quantity
                        ) a
    END";

            // Only four parameters are sent, because the quantity is fixed in the SQL text.
            return context.Database.ExecuteSqlCommand(sql_ToProtectorStock,
               new SqlParameter("ProductId", productId),
               new SqlParameter("FromWarehouseId", fromWarehouseId),
               new SqlParameter("ToWarehouseId", toWarehouseId),
               new SqlParameter("UserName", userName));
        }
        #endregion

        #region 厂商返回
        /// <summary>
        /// 厂商换货换入的新产品入库：新增库存明细（审核后计入库存数量）
        /// </summary>
        public static ReturnInfo AddSupplierReturnStockDateils(ServiceDBEntities context, VSupplierReturnOrderDetails detail)
        {
            // Create only builds the entity; it does not join the context until the Add call
            // below.
            TStockDetails stock = context.TStockDetails.Create();
            stock.SerialNumber = detail.SerialNumber;
            stock.ProductGuid = detail.ProductGuid;
            stock.ProductId = detail.ProductId;
            stock.ProductName = detail.ProductName.ObjToString();
            // The row stands for one physical unit, but StockQuantity starts at 0 and IsStock at
            // false.
            stock.Quantity = 1;
            stock.StockQuantity = 0;
            // A missing price is stored as 0.
            stock.Price = detail.Price ?? 0;
            stock.BuyDt = detail.BuyDt;
            stock.SaleDt = detail.SaleDt;
            stock.ExpirationDate = detail.ExpirationDate;
            stock.InvoiceNo = detail.InvoiceNo.ObjToString();
            stock.BarCode = detail.BarCode.ObjToString();
            // The shop comes from the current user, not from the return detail, so a user must be
            // logged in when this runs.
            stock.ShopId = UserManager.CurrentUser.ShopId;
            stock.WarehouseId = detail.WarehouseId;
            // The creation time is taken from GetServerDateTime rather than the local clock.
            stock.CreatedDt = GetServerDateTime();
            stock.CreatedUser = detail.CreatedUser;
            stock.Deleted = false;
            // Goods type and commodity type are fixed to Good and Own whatever the detail says.
            stock.GoodType = (int)GoodType.Good;
            stock.CommodityType = (int)CommodityType.Own;
            // The send count carries over from the returned item, while the return count restarts
            // at 0.
            stock.SendTimes = detail.SendTimes;
            stock.ReturnTimes = 0;
            stock.IsStock = false;
            context.TStockDetails.Add(stock);
            // SaveChanges writes every pending change on the shared context, not just this row.
            // Its count becomes the ReturnInfo result, with an empty message.
            return new ReturnInfo(context.SaveChanges(), "");
        }

        /// <summary>
        /// 更新产品的送修次数
        /// </summary>
        public static ReturnInfo UpdateSendTimes(ServiceDBEntities context, string serialNumber, int sendTimes)
        {
            // Only the first row with this serial number is touched if several share it.
            TStockDetails stock = context.TStockDetails.Where(s => s.SerialNumber == serialNumber).FirstOrDefault();
            if (stock == null)
            {
                // An unknown serial number gives -1 and a message that includes the number, and
                // nothing is saved.
                return new ReturnInfo(-1, "序列号" + serialNumber + "不存在");
            }
            // The count is overwritten with the given value, not incremented.
            stock.SendTimes = sendTimes;
            // The count from SaveChanges is not checked; success is reported as 1 once the row was
            // found.
            context.SaveChanges();
            return new ReturnInfo(1, "");
        }
        #endregion
    }
}
