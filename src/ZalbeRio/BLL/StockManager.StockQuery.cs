/*
 * Builds a filtered, paged stock listing by joining stock rows with their product and warehouse
 * and projecting each into a VStock. Optional criteria in the WStock argument narrow the rows by
 * warehouse, quantity range and a text search. When no warehouse is chosen, rows are limited to
 * the warehouses the current user may view. Quantity and value totals cover the whole filtered
 * set, not just the returned page.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 库存管理操作类
    /// </summary>
    public partial class StockManager : BaseManager
    {
        #region Query
        /// <summary>
        /// 获取库存列表
        /// </summary>
        /// <param name="item">查询条件</param>
        /// <param name="pageIndex">页索引</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalQuantity">总数量</param>
        /// <param name="totalMoney">总库存金额</param>
        /// <returns>列表</returns>
        public static List<VStock> GetStockQueryList(WStock item, int pageIndex, int pageSize, out int totalCount, out int totalQuantity, out decimal totalMoney)
        {
            var db = DbContextHelper.InsDbContext;
            // The query stays deferred, so each later Where or OrderBy is added to it before
            // anything runs.
            var query = (from s in db.TStock
                         join p in db.TProduct on s.ProductId equals p.ProductId
                         join w in db.TWarehouse on s.WarehouseId equals w.WarehouseId
                         select new VStock
                         {
                             Price = s.Price,
                             Quantity = s.Quantity,
                             ProductCode = p.ProductCode,
                             ProductId = s.ProductId,
                             ProductName = p.ProductName,
                             UpdatedDt = s.UpdatedDt,
                             WarehouseId = s.WarehouseId,
                             WarehouseName = w.WarehouseName,
                             ModelName = p.ModelName,
                             ColorName = p.ColorName,
                             BrandName = p.BrandName

                         });

            // No usable warehouse id (null item, null id, or zero or below) falls back to the
            // current user's viewable warehouse list instead of returning every warehouse.
            if (item == null || item.WarehouseId == null || item.WarehouseId <= 0)
            {
                var ids = UserManager.GetCurrentViewWarehouseIdList();
                query = query.Where(it => ids.Contains(it.WarehouseId));
            }
            if (item != null)
            {
                // With a null WarehouseId this lifted comparison is false, so only a positive id
                // adds the exact-warehouse filter.
                if (item.WarehouseId > 0)
                {
                    query = query.Where(it => it.WarehouseId == item.WarehouseId);
                }
                // Both bounds are inclusive, e.g. MinQuantity 5 keeps a row with Quantity 5.
                if (StrExt.HasValue(item.MinQuantity))
                    query = query.Where(it => it.Quantity >= item.MinQuantity);
                if (StrExt.HasValue(item.MaxQuantity))
                    query = query.Where(it => it.Quantity <= item.MaxQuantity);
                // The search term can match any of the five text fields, but ProductCode is not
                // among them.
                if (item.Search.HasValue())
                    query = query.Where(it => it.WarehouseName.Contains(item.Search)
                   || it.BrandName.Contains(item.Search)
                   || it.ColorName.Contains(item.Search)
                   || it.ModelName.Contains(item.Search)
                   || it.ProductName.Contains(item.Search)
                    );

            }
            // Both totals come from the full sorted query, and DefaultIfEmpty makes each sum 0
            // when nothing matches. The query is then handed to PagedList with pageIndex minus
            // one, so a caller's page 1 becomes 0.
            query = query.OrderByDescending(it => it.ProductId);
            //总数量
            totalQuantity = query.Select(it => it.Quantity).DefaultIfEmpty(0).Sum();
            //总金额
            totalMoney = query.Select(it => it.Quantity * it.Price).DefaultIfEmpty(decimal.Zero).Sum();
            //load data
            var pageList = new PagedList<VStock>(query, pageIndex - 1, pageSize);
            // The total row count comes from the paged list, which was built from the full query.
            totalCount = pageList.TotalCount;
            return pageList;
        }
        #endregion

}
}
