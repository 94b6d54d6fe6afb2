/*
 * Lists and looks up stock-in/out order rows, maps them to a flat view, sets a stock item's
 * quantity, and records a stock-in order with its items. GetQueryList narrows the shared
 * OrderListQuery one filter at a time and then pages it, while GetOrderList fetches a single row
 * by barcode or product guid. AddInStock saves the order header inside a TransactionScope to
 * obtain its OrderId. It then hands the saved header to AddInOrderDetails, which writes one stock
 * row and one order-detail row per item. Any failed step returns a Fail result before
 * scope.Complete is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Data.SqlClient;

namespace ZalbeRio.BLL
{
    public partial class StockOrderManager : BaseListManager
    {
        #region 订单查询
        /// <summary>
        /// 订单查询
        /// </summary>
        public static List<VCRKOrderList> GetQueryList(CRK crk, int? crkType, List<int> shopIds
            , DateTime? startDt, DateTime? endDt, string searchValue
            , int pageIndex, int pageSize, out int totalCount)
        {

            // Each step below adds another Where to this query, so all conditions combine with AND
            // and nothing executes until paging.
            IQueryable<VCRKOrderList> pagedQuery = OrderListQuery;
            // The in/out direction filter is applied on every call.
            pagedQuery = pagedQuery.Where(r => r.CRK == (int)crk);
            // A null, zero or negative crkType means no type filter.
            if (crkType.HasValue && crkType.Value > 0)
            {
                pagedQuery = pagedQuery.Where(r => r.CRKType == crkType.Value);
            }

            // Non-admins only see their permitted shops; together with the shopIds filter below,
            // the result is the intersection of both lists.
            if (!UserManager.IsAdmin)
            {
                List<int> _shopIds = UserManager.GetCurrentUserViewShopIdList();
                pagedQuery = pagedQuery.Where(n => _shopIds.Contains(n.ShopId));
            }
            // shopIds must not be null; an empty list leaves the shop filter to the permission
            // check alone.
            if (shopIds.Count > 0)
            {
                pagedQuery = pagedQuery.Where(n => shopIds.Contains(n.ShopId));
            }
            if (startDt.HasValue)
            {
                // Both date bounds are inclusive; .Value assumes GetStartDateTime and
                // GetEndDateTime return a value.
                DateTime sDt = startDt.Value.GetStartDateTime().Value;
                pagedQuery = pagedQuery.Where(n => (DateTime?)n.OrderDt >= sDt);
            }
            if (endDt.HasValue)
            {
                DateTime eDt = endDt.Value.GetEndDateTime().Value;
                pagedQuery = pagedQuery.Where(n => (DateTime?)n.OrderDt <= eDt);
            }
            // A row is kept if the text appears as a substring in any of the five columns.
            if (searchValue.HasValue())
            {
                pagedQuery = pagedQuery.Where(n => n.WarehouseName.Contains(searchValue) || n.OrderUser.Contains(searchValue)
                    || n.ProductGuid.Contains(searchValue) || n.ProductName.Contains(searchValue) || n.BarCode.Contains(searchValue) );
            }
            // Ordering must come before paging so that the pages are stable; the highest OrderId
            // comes first.
            pagedQuery = pagedQuery.OrderByDescending(n => n.OrderId);

            // Callers pass a 1-based page number and PagedList receives a 0-based one, so page 1
            // becomes index 0.
            PagedList<VCRKOrderList> lst = new PagedList<VCRKOrderList>(pagedQuery, pageIndex - 1, pageSize);
            // The count covers every matching row, not only the current page.
            totalCount = lst.TotalCount;
            return lst;
        }

        /// <summary>
        /// 查询单号
        /// </summary>
        public static VCRKOrderList GetOrderList(string value)
        {
            IQueryable<VCRKOrderList> pagedQuery = OrderListQuery;
            // A null or empty value returns null; the query above is lazy and has not run yet.
            if (string.IsNullOrEmpty(value))
                return null;
            // This is an exact match on either key; with no match FirstOrDefault gives null, and
            // with several matches the row returned is not ordered.
            pagedQuery = pagedQuery.Where(n => n.BarCode == value || n.ProductGuid == value);
            return pagedQuery.FirstOrDefault();
        }

        public static List<VFullOrderList> ToFullOrderList(List<VCRKOrderList> items)
        {
            List<VFullOrderList> lst = new List<VFullOrderList>();
            foreach (var item in items)
            {
                // Most fields copy by name, but WarehouseName comes from OldWarehouseName and
                // PlanCompleteDt comes from RemindDt.
                lst.Add(new VFullOrderList()
                {

                    ProductGuid = item.ProductGuid,
                    SerialNumber = item.SerialNumber,
                    ProductId = item.ProductId,
                    ProductName = item.ProductName,
                    Quantity = item.Quantity,
                    StockQuantity = item.StockQuantity,
                    Price = item.Price,
                    BuyDt = item.BuyDt,
                    SaleDt = item.SaleDt,
                    InvoiceNo = item.InvoiceNo,
                    WarehouseName = item.OldWarehouseName,
                    BarCode = item.BarCode,
                    ShopId = item.ShopId,
                    CreatedDt = item.CreatedDt,
                    CreatedUser = item.CreatedUser,
                    PlanCompleteDt = item.RemindDt,
                    GoodType = item.GoodType
                    
                });
            }
            return lst;
        }

        #endregion

        #region 更新库存
        /// <summary>
        /// 更新库存数量
        /// </summary> 
        public static ReturnInfo UpdateStockQuantity(ServiceDBEntities context, string serialNumber,CRK crk)
        {
            // The stock row is found by serial number; if several rows match, the first one is
            // used.
            TStockDetails details = context.TStockDetails.Where(n => n.SerialNumber == serialNumber ).FirstOrDefault();
            if (details == null)
            {
                return new ReturnInfo((int)ReturnState.Fail, "库存不存在");
            }            
            // The quantity is set to an absolute value rather than adjusted: 1 for In and 0 for
            // any other direction.
            details.Quantity = (crk == CRK.In ? 1 : 0);
            // The change is saved at once on the caller's context.
            context.SaveChanges();
            return new ReturnInfo((int)ReturnState.Success, "");
        }
        #endregion

        #region 入库操作
        /// <summary>
        /// 入库
        /// </summary>
        public static ReturnInfo AddInStock(TCRKOrder order, List<VCRKOrderDetails> details)
        {
            // Header timestamps use the server time, while the detail rows use the local
            // DateTime.Now.
            DateTime now = BaseManager.GetServerDateTime();

            using (var scope = new System.Transactions.TransactionScope())
            {
                try
                {
                    string userName = UserManager.CurrentUser.UserName;
                    // The same context is passed on to AddInOrderDetails, so all rows are written
                    // through one context inside the scope.
                    ServiceDBEntities context = DbContextHelper.InsDbContext;

                    //添加入库单
                    TCRKOrder newOrder = context.TCRKOrder.Create();
                    newOrder.CRK = CRK.In.GetValue();
                    newOrder.OrderCode = order.OrderCode;
                    newOrder.CreatedDt = now;
                    newOrder.CreatedUser = userName;
                    newOrder.OrderCode = order.OrderCode;
                    newOrder.OrderDt = order.OrderDt;
                    newOrder.OrderGuid = Guid.NewGuid().ToString();
                    newOrder.OrderUser = order.OrderUser;
                    newOrder.Remark = order.Remark;
                    // The shop comes from the current user, not from the order argument.
                    newOrder.ShopId = UserManager.CurrentUser.ShopId;
                    newOrder.TotalMoney = order.TotalMoney;
                    newOrder.TotalQuantity = order.TotalQuantity;
                    newOrder.UpdatedDt = now;
                    newOrder.UpdatedUser = userName;
                    newOrder.WarehouseId = order.WarehouseId;
                    newOrder.WarehouseName = order.WarehouseName;
                    newOrder.CRKType = order.CRKType;
                    newOrder.SupplierId = order.SupplierId;
                    newOrder.SupplierName = order.SupplierName;
                    context.TCRKOrder.Add(newOrder);
                    // SaveChanges returns the number of written entities; exactly one header row
                    // is expected.
                    int ret = context.SaveChanges();
                    // The new id is copied back to the caller's order before the check, so it is
                    // set even on the fail path.
                    order.OrderId = newOrder.OrderId;
                    if (ret != 1)
                        return new ReturnInfo((int)ReturnState.Fail, "添加入库单错误");

                    //添加入库详情
                    ReturnInfo retInfo1 = AddInOrderDetails(context, newOrder, details);
                    // Returning here skips scope.Complete, so the transaction is not committed.
                    if (retInfo1.Code == (int)ReturnState.Fail)
                    {
                        return retInfo1;
                    }

                    // This is reached only when the header and all items were written.
                    scope.Complete();
                    return new ReturnInfo((int)ReturnState.Success, "");
                }
                catch (System.Data.Entity.Validation.DbEntityValidationException exc)
                {
                    throw exc;
                }
            }
        }

        /// <summary>
        /// 添加入库订单详情
        /// </summary>
        private static ReturnInfo AddInOrderDetails(ServiceDBEntities context, TCRKOrder order, List<VCRKOrderDetails> details)
        {
            DateTime now = System.DateTime.Now;
            VUser user = UserManager.CurrentUser;
            // Each item writes two rows and saves after each one; an early return leaves the rows
            // saved so far uncommitted in the scope.
            foreach (VCRKOrderDetails newDetails in details)
            {
                //添加库存详情
                TStockDetails newStockDetails = context.TStockDetails.Create();
                newStockDetails.ProductGuid = newDetails.ProductGuid;
                newStockDetails.SerialNumber = newDetails.SerialNumber ;
                newStockDetails.ProductId = newDetails.ProductId;
                newStockDetails.ProductName = newDetails.ProductName;
                // Quantity is copied from the input, while StockQuantity always starts at 0.
                newStockDetails.Quantity = newDetails.Quantity;
                newStockDetails.StockQuantity = 0;
                newStockDetails.Price = newDetails.Price.ToDecimal();
                newStockDetails.BuyDt = newDetails.BuyDt;
                newStockDetails.SaleDt = newDetails.SaleDt;
                newStockDetails.InvoiceNo = newDetails.InvoiceNo;
                newStockDetails.BarCode = newDetails.BarCode;
                newStockDetails.ShopId = user.ShopId;
                // Every item takes its warehouse from the order header.
                newStockDetails.WarehouseId = order.WarehouseId ;
                newStockDetails.CreatedDt = now;
                newStockDetails.CreatedUser = user.UserName;
                newStockDetails.Deleted = false ;
                newStockDetails.GoodType = newDetails.GoodType ;
                // New stock rows are marked as own commodity and start with SendTimes at 0.
                newStockDetails.CommodityType = (int)CommodityType.Own;
                newStockDetails.SendTimes = 0;
                context.TStockDetails.Add(newStockDetails);
                if (context.SaveChanges() != 1)
                {
                    return new ReturnInfo((int)ReturnState.Fail, "添加库存详情错误");
                }
                
                TCRKOrderDetails newOrderDetails = context.TCRKOrderDetails.Create();
                // Every detail row gets DetailsIndex 0.
                newOrderDetails.DetailsIndex = 0;
                // The OrderId is only available because AddInStock saved the header before calling
                // this method.
                newOrderDetails.OrderId = order.OrderId;                
                // The detail links to stock through SerialNumber, the same key that
                // UpdateStockQuantity uses for its lookup.
                newOrderDetails.SerialNumber = newDetails.SerialNumber;
                newOrderDetails.CheckState = null;
                newOrderDetails.Deleted = false;
                newOrderDetails.DetailsRemark = newDetails.DetailsRemark;
                context.TCRKOrderDetails.Add(newOrderDetails);
                if (context.SaveChanges() != 1)
                {
                    return new ReturnInfo((int)ReturnState.Fail, "添加入库订单详情错误");
                }                
            }
            // An empty details list reaches this line with no rows written and still reports
            // success.
            return new ReturnInfo((int)ReturnState.Success, "");
        }

        #endregion
    }
}
