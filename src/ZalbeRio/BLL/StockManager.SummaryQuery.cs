/*
 * Joins stock rows to their product and warehouse, keeps only one requested warehouse or else
 * those the current user may view, and drops rows without positive quantity. Quantity and value
 * totals are summed over the whole filtered set before paging, so they cover all pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class StockManager : BaseManager
    {
        public static List<VStock> GetSummaryQueryList(WStock item, int pageIndex, int pageSize, out int totalCount, out int totalQuantity, out decimal totalMoney)
        {
            var db = ZalbeRio.Data.DbContextHelper.InsDbContext;
            var r = db.TStock.Join(db.TProduct, p => p.ProductId, p => p.ProductId, (s, p) => new { s, p }).Join(db.TWarehouse, sp => sp.s.WarehouseId, g => g.WarehouseId, (sp, w) => new VStock()
            {
                Price = sp.s.Price,
                ProductId = sp.s.ProductId,
                ProductName = sp.p.ProductName,
                Quantity = sp.s.Quantity,
                WarehouseId = sp.s.WarehouseId,
                WarehouseName = w.WarehouseName,
                UpdatedDt = sp.s.UpdatedDt,
                BrandName = sp.p.BrandName,
                ColorName = sp.p.ColorName,
                ModelName = sp.p.ModelName
            });
            // A missing, zero or negative warehouse id falls back to the user's viewable
            // warehouses; the next check is its exact complement, so only one filter applies.
            if (item == null || item.WarehouseId == null || item.WarehouseId <= 0)
            {
                var ids = UserManager.GetCurrentViewWarehouseIdList();
                r = r.Where(m => ids.Contains((int)m.WarehouseId));
            }
            if (item != null && item.WarehouseId != null && item.WarehouseId > 0)
            {
                r = r.Where(m => m.WarehouseId == item.WarehouseId);
            }
            r = r.Where(m => m.Quantity > 0).OrderByDescending(p => p.ProductId);

            totalQuantity = r.Select(m => m.Quantity).DefaultIfEmpty(0).Sum();//返回数据行的合计
            // DefaultIfEmpty(0) turns an empty set into 0; rows of 3 at 10 and 2 at 5 give 40.
            totalMoney = r.Select(m => m.Quantity * m.Price).DefaultIfEmpty(0).Sum();//返回数据行的合计
            // Page index is passed minus one, so page 1 maps to index 0.
            var list = new PagedList<VStock>(r, pageIndex - 1, pageSize);
            totalCount = list.TotalCount;
            return list;
        }
    }
}
