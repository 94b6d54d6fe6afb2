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
        public static new VStockDetails Get(string serialNumber)
        {
            return ToQuery
                .Where(s => s.SerialNumber == serialNumber)
                .FirstOrDefault();

        }

        public static List<VStockDetails> GetStockQueryDetails(WStockDetails item, int pageIndex, int pageSize, out int totalCount, out int totalQuantity)
        {
            var query = ToQuery;

            try
            {
                if (item == null || item.WarehouseId == null || item.WarehouseId <= 0)
                {
                    var ids = UserManager.GetCurrentViewWarehouseIdList();
                    query = query.Where(q => ids.Contains((int)q.WarehouseId));

                }



                if (item != null)
                {
                    if (item.WarehouseId != null && item.WarehouseId > 0)
                    {
                        query = query.Where(q => q.WarehouseId == item.WarehouseId);

                    }
                    if (item.CommodityType != null && item.CommodityType > 0)
                    {
                        query = query.Where(q => q.CommodityType == (int)item.CommodityType);

                    }
                    if (item.GoodType >= 0)
                    {
                        query = query.Where(q => q.GoodType == item.GoodType);

                    }
                    if (item.GoodState > 0)
                    {
                        if (item.GoodState == 1)
                        {
                            query = query.Where(q => q.StateId != null && q.StateId == 199);
                        }
                        else
                        {
                            query = query.Where(q => q.StateId != null && q.StateId != 199);
                        }
                    }
                    if (item.Search.HasValue())
                    {
                        query = query.Where(q => q.WarehouseName.Contains(item.Search) || q.BrandName.Contains(item.Search) || q.ColorName.Contains(item.Search) || q.ModelName.Contains(item.Search) || q.ProductName.Contains(item.Search) || q.ProductGuid.Contains(item.Search) || q.BarCode.Contains(item.Search));
                    }


                }


                if (!item.AllowShowZero)
                {
                    query = query.Where(q => q.StockQuantity > 0);

                }
                query = query.OrderByDescending(q => q.ProductId);

                totalQuantity = query.Select(q => q.StockQuantity).DefaultIfEmpty(0).Sum();
                var r = new PagedList<VStockDetails>(query, pageIndex - 1, pageSize);
                totalCount = r.TotalCount;

                return r;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public static TStockDetails GetDetails(string productGuid)
        {
            using (var db = new ServiceDBEntities())
            {
                return db.TStockDetails

        .Where(s => s.ProductGuid == productGuid)
        .FirstOrDefault();
            }

        }

        public static List<TStockDetails> GetDetails(System.Collections.Generic.List<string> productGuid)
        {

            var db = DbContextHelper.InsDbContext;
            return db.TStockDetails

                .Where(s => productGuid.Contains(s.ProductGuid))
                .ToList();

        }
    }
}
