/*
 * Builds a joined stock-detail query and uses it for single lookups and for filtered, paged stock
 * listings, and also reads raw stock rows by product guid. ToQuery outer-joins each stock row to
 * its warehouse, shop, product and product state and projects the result into VStockDetails. Get
 * and GetStockQueryDetails add their own filters to that query. GetStockQueryDetails limits rows
 * to the caller's viewable warehouses unless a warehouse is given, then pages the result and
 * returns the totals through out parameters. The GetDetails overloads read TStockDetails directly
 * instead of using the joined view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Linq.Expressions;

namespace ZalbeRio.BLL
{
    public partial class StockManager : BaseManager
    {
        /// <summary>
        /// 库存明细视图（含仓库、门店、产品品牌型号颜色、当前状态）
        /// </summary>
        public static IQueryable<VStockDetails> ToQuery
        {
            get
            {
                // The query uses the shared context and is deferred, so nothing runs until a
                // caller enumerates or aggregates it.
                var db = DbContextHelper.InsDbContext;
                // Each join uses into plus DefaultIfEmpty, which makes it a left outer join, so a
                // stock row is kept even with no matching warehouse, shop, product or state. A
                // serial number with two state rows yields the stock row twice.
                return from s in db.TStockDetails
                       join w in db.TWarehouse on s.WarehouseId equals w.WarehouseId into wGroup
                       from w2 in wGroup.DefaultIfEmpty()
                       join sh in db.TShop on s.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       join p in db.TProduct on s.ProductId equals p.ProductId into pGroup
                       from p2 in pGroup.DefaultIfEmpty()
                       join ps in db.TProductState on s.SerialNumber equals ps.SerialNumber into psGroup
                       from ps2 in psGroup.DefaultIfEmpty()
                       select new VStockDetails
                       {
                           // Names and state fields from the outer-joined tables may be null.
                           // StateId is cast to int? so that a missing state row maps to null.
                           SerialNumber = s.SerialNumber,
                           ProductGuid = s.ProductGuid,
                           ProductId = s.ProductId,
                           ProductName = s.ProductName,
                           BrandName = p2.BrandName,
                           ColorName = p2.ColorName,
                           ModelName = p2.ModelName,
                           StockQuantity = s.StockQuantity,
                           Quantity = s.Quantity,
                           Price = s.Price,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           ExpirationDate = s.ExpirationDate,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           ShopId = s.ShopId,
                           ShopName = sh2.ShopName,
                           WarehouseId = s.WarehouseId,
                           WarehouseName = w2.WarehouseName,
                           CreatedDt = s.CreatedDt,
                           CreatedUser = s.CreatedUser,
                           GoodType = s.GoodType,
                           CommodityType = s.CommodityType,
                           StateId = (int?)ps2.StateId,
                           RemindDt = ps2.PlanCompleteDt,
                       };
            }
        }

        /// <summary>
        /// Returns the first row for the serial number, or null if there is none.
        /// </summary>
        public static new VStockDetails Get(string serialNumber)
        {
            return ToQuery
                .Where(s => s.SerialNumber == serialNumber)
                .FirstOrDefault();

        }

        /// <summary>
        /// pageIndex is one-based. totalCount and totalQuantity cover every filtered row, not just
        /// the returned page.
        /// </summary>
        public static List<VStockDetails> GetStockQueryDetails(WStockDetails item, int pageIndex, int pageSize, out int totalCount, out int totalQuantity)
        {
            var query = ToQuery;

            try
            {
                // A missing or non-positive warehouse id limits the rows to the warehouse ids the
                // current user may view.
                if (item == null || item.WarehouseId == null || item.WarehouseId <= 0)
                {
                    var ids = UserManager.GetCurrentViewWarehouseIdList();
                    query = query.Where(q => ids.Contains((int)q.WarehouseId));

                }



                if (item != null)
                {
                    // A positive warehouse id instead filters to that exact warehouse.
                    if (item.WarehouseId != null && item.WarehouseId > 0)
                    {
                        query = query.Where(q => q.WarehouseId == item.WarehouseId);

                    }
                    if (item.CommodityType != null && item.CommodityType > 0)
                    {
                        query = query.Where(q => q.CommodityType == (int)item.CommodityType);

                    }
                    // A negative GoodType skips this filter. For example, -1 leaves every good
                    // type, while 0 keeps only type 0.
                    if (item.GoodType >= 0)
                    {
                        query = query.Where(q => q.GoodType == item.GoodType);

                    }
                    // GoodState 1 keeps completed repairs, and any other positive value keeps rows
                    // whose state is not completed. Both cases drop rows with no state row, and 0
                    // or less applies no filter.
                    if (item.GoodState > 0)
                    {
                        if (item.GoodState == 1)
                        {
                            query = query.Where(q => q.StateId != null && q.StateId == (int)RepairState.Completed);
                        }
                        else
                        {
                            query = query.Where(q => q.StateId != null && q.StateId != (int)RepairState.Completed);
                        }
                    }
                    // The text matches as a substring in any of seven fields.
                    if (item.Search.HasValue())
                    {
                        query = query.Where(q => q.WarehouseName.Contains(item.Search) || q.BrandName.Contains(item.Search) || q.ColorName.Contains(item.Search) || q.ModelName.Contains(item.Search) || q.ProductName.Contains(item.Search) || q.ProductGuid.Contains(item.Search) || q.BarCode.Contains(item.Search));
                    }


                }


                // Rows with zero or negative stock are dropped unless AllowShowZero is set. If
                // item is null, no stock filter is applied.
                if (item != null && !item.AllowShowZero)
                {
                    query = query.Where(q => q.StockQuantity > 0);

                }
                // The descending product-id order is set before the totals and paging, so pages
                // come from one fixed sort.
                query = query.OrderByDescending(q => q.ProductId);

                // DefaultIfEmpty(0) makes an empty result sum to 0. For example, stock quantities
                // 3 and 5 give 8.
                totalQuantity = query.Select(q => q.StockQuantity).DefaultIfEmpty(0).Sum();
                // Page 1 becomes index 0 here.
                var r = new PagedList<VStockDetails>(query, pageIndex - 1, pageSize);
                totalCount = r.TotalCount;

                return r;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Opens a context for this call only and disposes it on return. Returns the first row with
        /// the guid, or null if there is none.
        /// </summary>
        public static TStockDetails GetDetails(string productGuid)
        {
            using (var db = new ServiceDBEntities())
            {
                return db.TStockDetails

        .Where(s => s.ProductGuid == productGuid)
        .FirstOrDefault();
            }

        }

        /// <summary>
        /// Returns every row whose guid appears in the list. An empty list gives an empty result,
        /// and repeated guids do not repeat rows.
        /// </summary>
        public static List<TStockDetails> GetDetails(System.Collections.Generic.List<string> productGuid)
        {

            var db = DbContextHelper.InsDbContext;
            return db.TStockDetails

                .Where(s => productGuid.Contains(s.ProductGuid))
                .ToList();

        }
    }
}
