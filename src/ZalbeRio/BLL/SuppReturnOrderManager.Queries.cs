/*
 * Builds filtered, paged lists and single-order lookups for supplier return orders from three
 * queryable sources: a list view, a header view and a details view. The list method starts from
 * rows not marked deleted and adds each optional filter in turn. Non-admin users are limited to
 * shops they may view. Results are sorted newest order first before paging. The lookups match one
 * order id, and a header or list row is null when nothing matches.
 */
using ZalbeRio.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 供应商返厂单管理
    /// </summary>
    public partial class SuppReturnOrderManager : BaseListManager
    {
        /// <summary>
        /// 获取供应商返厂单列表
        /// </summary>
        public static List<VSupplierReturnOrderList> GetQueryList(List<int> shopId, List<int> supplierAreaId, DateTime? startDt, DateTime? endDt, int? stateId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var query = OrderListQuery.Where(x => x.Deleted == false);

            //授权店铺检查
            if (!UserManager.IsAdmin)
            {
                // A non-admin user whose view list is empty gets no rows.
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                query = query.Where(x => shopItems.Contains(x.ShopId));
            }

            // An empty list means no shop filter, so callers must pass non-null lists rather than
            // null.
            if (shopId.Count > 0)
            {
                query = query.Where(x => shopId.Contains(x.ShopId));
            }

            // A -1 anywhere in the list turns the area filter off, so [3, -1] returns every area.
            if (supplierAreaId.Count > 0 && !supplierAreaId.Contains(-1))
            {
                query = query.Where(x => supplierAreaId.Contains(x.AreaId.Value));
            }

            // Both date bounds are inclusive.
            if (startDt.HasValue)
            {
                var sDt = startDt.Value.GetStartDateTime();
                query = query.Where(x => x.OrderDt >= sDt);
            }

            if (endDt.HasValue)
            {
                var eDt = endDt.Value.GetEndDateTime();
                query = query.Where(x => x.OrderDt <= eDt);
            }

            // A null, zero or negative stateId means any state.
            if (stateId.HasValue && stateId > 0)
            {
                query = query.Where(x => x.StateId == stateId.Value);
            }

            // A row matches if any one of the nine text columns contains the search value.
            if (searchValue.HasValue())
            {
                query = query.Where(x =>
                    x.SupplierName.Contains(searchValue)
                    || x.SupplierMobile.Contains(searchValue)
                    || x.SupplierUser.Contains(searchValue)
                    || x.SupplierAddress.Contains(searchValue)
                    || x.InvoiceNo.Contains(searchValue)
                    || x.OrderUser.Contains(searchValue)
                    || x.ProductGuid.Contains(searchValue)
                    || x.ProductName.Contains(searchValue)
                    || x.BarCode.Contains(searchValue)
                    );
            }

            // CRK breaks ties between rows that share an order id, keeping the order of rows
            // across pages fixed.
            query = query.OrderByDescending(x => x.OrderId).ThenByDescending(x => x.CRK);

            try
            {
                // Callers pass a one-based page number, so page 1 becomes index 0, and the total
                // is counted over the whole filtered query, not just the page.
                var results = new PagedList<VSupplierReturnOrderList>(query, pageIndex - 1, pageSize);
                totalCount = query.Count();
                return results;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取供应商返厂单记录
        /// </summary>
        public static void GetOrder(int orderId, out VSupplierReturnOrderHeader order, out List<VSupplierReturnOrderDetails> details)
        {
            order = OrderHeaderQuery.Where(x => x.OrderId == orderId).FirstOrDefault();
            // Details come back as an empty list when the order has no lines.
            details = OrderDetailsQuery.Where(x => x.OrderId == orderId).ToList();
        }

        /// <summary>
        /// 获取供应商返厂单统计记录
        /// </summary>
        public static VSupplierReturnOrderList GetList(int orderId)
        {
            return OrderListQuery.Where(x => x.OrderId == orderId).FirstOrDefault();
        }

        /// <summary>
        /// 供应商信息头
        /// </summary>
        public static VSupplierReturnOrderHeader GetOrderHeader(int orderId)
        {
            return OrderHeaderQuery.Where(x => x.OrderId == orderId).FirstOrDefault();
        }

    }
}
