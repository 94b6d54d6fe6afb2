/*
 * Returns one page of supplier return order rows, plus the row count and summed stock quantity of
 * every matching row. Filters are stacked onto OrderListQuery in turn: the user's viewable shops
 * for non-admins, then each optional criterion set on item. The quantity total is taken before
 * sorting and paging, and the count comes from the built page.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using log4net;

namespace ZalbeRio.BLL {
	/// <summary>供应商返修单管理类</summary>
	public partial class SuppReturnOrderManager : BaseListManager {
		/// <summary>查询</summary>
        /// <param name="item">查询条件</param>
        /// <param name="searchValue">关健字查询</param>
        /// <param name="pageIndex">第几页</param>
        /// <param name="pageSize">每页行数</param>
        /// <param name="totalCount">总数</param>
        /// <param name="totalQuantity">总数量</param>
        /// <returns>列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VSupplierReturnOrderList> GetQueryList(WSupplierReturnOrder item, string searchValue,
            int pageIndex, int pageSize, out int totalCount, out int totalQuantity) {
            var locale = OrderListQuery;
            // Non-admin users only see rows whose ShopId is in their viewable shop list.
            if (!UserManager.IsAdmin) {//非管理员过虑
                List<int> shopItems = UserManager.GetCurrentUserViewShopIdList();
                locale = locale.Where(s => shopItems.Contains(s.ShopId));
            }
            if (item != null && StrExt.HasValue(item.ShopId)) {
                // A ShopId of zero or less adds no shop filter, so it acts as "all shops".
                if (item.ShopId.Value > 0) {
                    locale = locale.Where(s => s.ShopId == item.ShopId.Value);
                }
            }
            if (item != null) {
                // Both date bounds are inclusive, and either one may be given alone.
                if (item.OrderDtStart.HasValue) {
                    locale = locale.Where(s => s.OrderDt >= item.OrderDtStart.Value);
                }
                if (item.OrderDtEnd.HasValue) {
                    locale = locale.Where(s => s.OrderDt <= item.OrderDtEnd.Value);
                }
                // An empty category or area list means no restriction, not "match nothing".
                if (item.CategoryId != null && item.CategoryId.Count > 0) {
                    locale = locale.Where(s => item.CategoryId.Contains(s.CategoryId.Value));
                }
                if (item.AreaId != null && item.AreaId.Count > 0) {
                    locale = locale.Where(s => item.AreaId.Contains(s.AreaId.Value));
                }
                // Text criteria are substring matches; blank values add no filter.
                if (item.SupplierName.HasValue()) {
                    locale = locale.Where(s => s.SupplierName.Contains(item.SupplierName));
                }
                if (item.OrderUser.HasValue()) {
                    locale = locale.Where(s => s.OrderUser.Contains(item.OrderUser));
                }
                if (item.ProductGuid.HasValue()) {
                    locale = locale.Where(s => s.ProductGuid.Contains(item.ProductGuid));
                }
                if (item.ProductName.HasValue()) {
                    locale = locale.Where(s => s.ProductName.Contains(item.ProductName));
                }
                if (item.BarCode.HasValue()) {
                    locale = locale.Where(s => s.BarCode.Contains(item.BarCode));
                }
            }
            // DefaultIfEmpty(0) makes the sum 0 when no rows match, and it covers the whole
            // filtered set, not just the returned page.
            totalQuantity = locale.Select(s => s.StockQuantity).DefaultIfEmpty(0).Sum();
            locale = locale.OrderByDescending(s => s.OrderId).ThenByDescending(s => s.CRK);
            // The page number is passed minus one, so page 1 becomes index 0.
            PagedList<VSupplierReturnOrderList> result = new PagedList<VSupplierReturnOrderList>(locale, pageIndex - 1, pageSize);
            totalCount = result.TotalCount;
            return result;
        }
	}
}
