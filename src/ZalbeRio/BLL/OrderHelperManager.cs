using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Api.Data;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 单据助手：各流程待处理的产品列表与数量（待报价、待报价确认、待送修、待厂商返回、待自修、待取回……）
    /// </summary>
    public class OrderHelperManager : BaseManager
    {
        #region 产品流程全表

        /// <summary>
        /// 产品流程全表：库存产品 + 当前状态 + 最近一次客户返修单 + 最近一次送修单 + 门店、仓库、客户、商品
        /// </summary>
        /// <param name="db">上下文（同一查询中的表须出自同一上下文）</param>
        public static IQueryable<VFullOrderList> FullOrderQuery(ServiceDBEntities db)
        {
            int customerType = CommodityType.Customer.GetValue();
            //每个序列号最近一次的客户返修明细、送修明细
            var lastCustomerDetails = from d in db.TCustomerReturnOrderDetails
                                      where !d.Deleted
                                      group d by d.SerialNumber into g
                                      select g.Max(e => e.DetailsId);
            var lastSupplierDetails = from d in db.TSendSupplierOrderDetails
                                      where !d.Deleted
                                      group d by d.SerialNumber into g
                                      select g.Max(e => e.DetailsId);

            return from s in db.TStockDetails
                   join ps0 in db.TProductState on s.SerialNumber equals ps0.SerialNumber into psG
                   from ps in psG.DefaultIfEmpty()
                   join crd0 in db.TCustomerReturnOrderDetails.Where(d => lastCustomerDetails.Contains(d.DetailsId)) on s.SerialNumber equals crd0.SerialNumber into crdG
                   from crd in crdG.DefaultIfEmpty()
                   join cr0 in db.TCustomerReturnOrder on crd.OrderId equals cr0.OrderId into crG
                   from cr in crG.DefaultIfEmpty()
                   join ssd0 in db.TSendSupplierOrderDetails.Where(d => lastSupplierDetails.Contains(d.DetailsId)) on s.SerialNumber equals ssd0.SerialNumber into ssdG
                   from ssd in ssdG.DefaultIfEmpty()
                   join ss0 in db.TSendSupplierOrder on ssd.OrderId equals ss0.OrderId into ssG
                   from ss in ssG.DefaultIfEmpty()
                   join w0 in db.TWarehouse on s.WarehouseId equals w0.WarehouseId into wG
                   from w in wG.DefaultIfEmpty()
                   join sh0 in db.TShop on s.ShopId equals sh0.ShopId into shG
                   from sh in shG.DefaultIfEmpty()
                   join c0 in db.TCustomer on cr.CustomerId equals c0.CustomerId into cG
                   from c in cG.DefaultIfEmpty()
                   join area0 in db.TBaseCategoryInfo on c.AreaId equals area0.CategoryId into areaG
                   from area in areaG.DefaultIfEmpty()
                   join cat0 in db.TBaseCategoryInfo on c.CategoryId equals cat0.CategoryId into catG
                   from cat in catG.DefaultIfEmpty()
                   join p0 in db.TProduct on s.ProductId equals p0.ProductId into pG
                   from p in pG.DefaultIfEmpty()
                   join sc0 in db.TShippingCompany on cr.ShippingCompanyId equals (int?)sc0.CompanyId into scG
                   from sc in scG.DefaultIfEmpty()
                   join wa0 in db.TBaseInfo on crd.WarrantyId equals wa0.InfoId into waG
                   from wa in waG.DefaultIfEmpty()
                   join rm0 in db.TBaseInfo on crd.ReceiveModeId equals rm0.InfoId into rmG
                   from rm in rmG.DefaultIfEmpty()
                   where !s.Deleted
                   select new VFullOrderList
                   {
                       ExpressName = sc.CompanyName,
                       ExpressCode = sc.CompanyCode,
                       ExpressOrderCode = cr.ShippingOrderCode,
                       LastStateId = (int?)ps.StateId,
                       LastUpdatedDt = (DateTime?)ps.LastUpdatedDt,
                       NextStateId = ps.NextStateId,
                       StateId = (int?)ps.StateId,
                       RepairCheckState = ps.CheckState,
                       PlanCompleteDt = ps.PlanCompleteDt,
                       IsRemind = (bool?)ps.IsRemind,
                       IsReturn = (bool?)ssd.IsReturn ?? false,
                       SendTimes = s.SendTimes,
                       CommodityType = s.CommodityType ?? customerType,
                       AreaId = (int?)c.AreaId,
                       AreaName = area.CategoryName,
                       CategoryId = (int?)c.CategoryId,
                       CategoryName = cat.CategoryName,
                       OrderId = (int?)cr.OrderId,
                       OrderCode = cr.OrderCode,
                       OrderDt = (DateTime?)cr.OrderDt,
                       CustomerName = cr.CustomerName,
                       CustomerUser = cr.CustomerUser,
                       CustomerMobile = cr.CustomerMobile,
                       CustomerId = (int?)cr.CustomerId,
                       CustomerAddress = cr.CustomerAddress,
                       CustomerWebType = cr.CustomerWebType,
                       CustomerWebId = cr.CustomerWebId,
                       WarehouseId = s.WarehouseId,
                       WarehouseName = w.WarehouseName,
                       ShopId = s.ShopId,
                       ShopName = sh.ShopName,
                       OrderUser = cr.OrderUser,
                       Remark = cr.Remark,
                       TotalQuantity = (int?)cr.TotalQuantity,
                       CreatedDt = (DateTime?)cr.CreatedDt,
                       UpdatedDt = (DateTime?)cr.UpdatedDt,
                       CreatedUser = cr.CreatedUser,
                       UpdatedUser = cr.UpdatedUser,
                       GoodType = s.GoodType,
                       DetailsIndex = (int?)crd.DetailsIndex ?? 0,
                       ReceiveUser = crd.ReceiveUser,
                       ReceiveDt = (DateTime?)crd.ReceiveDt,
                       SendDt = (DateTime?)ssd.SendDt,
                       WarrantyId = (int?)crd.WarrantyId,
                       WarrantyName = wa.InfoName,
                       ServiceLevel = (int?)crd.ServiceLevel,
                       ReceiveModeName = rm.InfoName,
                       ProductConfig = crd.ProductConfig,
                       ProductAddend = crd.ProductAddend,
                       ProductProblems = crd.ProductProblems,
                       ReceiveModeId = (int?)crd.ReceiveModeId,
                       CheckState = cr.CheckState,
                       CheckDt = cr.CheckDt,
                       CheckUser = cr.CheckUser,
                       DetailsRemark = crd.DetailsRemark,
                       ProductGuid = s.ProductGuid,
                       SerialNumber = s.SerialNumber,
                       ProductId = s.ProductId,
                       ProductName = s.ProductName,
                       StockQuantity = s.StockQuantity,
                       Quantity = s.Quantity,
                       Price = (decimal?)s.Price,
                       BuyDt = s.BuyDt,
                       SaleDt = s.SaleDt,
                       InvoiceNo = s.InvoiceNo,
                       BarCode = s.BarCode,
                       SupplierId = (int?)ss.SupplierId,
                       SupplierName = ss.SupplierName,
                       SupplierUser = ss.SupplierUser,
                       SupplierMobile = ss.SupplierMobile,
                       SupplierAddress = ss.SupplierAddress,
                       ColorName = p.ColorName,
                       BrandName = p.BrandName,
                       ModelName = p.ModelName,
                       QCUserName = s.QCUserName,
                   };
        }

        /// <summary>
        /// 上一步已审核、下一步为指定状态（即等待进入该流程）的产品
        /// </summary>
        static IQueryable<VFullOrderList> CanQuery(ServiceDBEntities db, params RepairState[] nextStates)
        {
            List<int> ids = nextStates.Select(e => e.GetValue()).ToList();
            return FullOrderQuery(db).Where(e => e.RepairCheckState == true && e.NextStateId.HasValue && ids.Contains(e.NextStateId.Value));
        }

        /// <summary>
        /// 当前处于指定状态的产品
        /// </summary>
        static IQueryable<VFullOrderList> StateQuery(ServiceDBEntities db, params RepairState[] states)
        {
            List<int> ids = states.Select(e => e.GetValue()).ToList();
            return FullOrderQuery(db).Where(e => e.StateId.HasValue && ids.Contains(e.StateId.Value));
        }

        /// <summary>
        /// 列表有选择项（-1 表示全部）
        /// </summary>
        static bool HasIds(List<int> ids)
        {
            return ids != null && ids.Count > 0 && !ids.Contains(-1);
        }

        /// <summary>
        /// 列表的通用筛选：可查看的门店、所选门店、客户区域、日期（返修单日期，无返修单时取状态更新时间）、关键字
        /// </summary>
        static IQueryable<VFullOrderList> Filter(IQueryable<VFullOrderList> query, List<int> shopIds, List<int> areaIds, DateTime? startDt, DateTime? endDt, string searchValue)
        {
            if (!UserManager.IsAdmin)
            {
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                query = query.Where(e => shopItems.Contains(e.ShopId));
            }
            if (HasIds(shopIds))
            {
                query = query.Where(e => shopIds.Contains(e.ShopId));
            }
            if (HasIds(areaIds))
            {
                query = query.Where(e => e.AreaId.HasValue && areaIds.Contains(e.AreaId.Value));
            }
            if (startDt.HasValue)
            {
                DateTime? sDt = startDt.Value.GetStartDateTime();
                query = query.Where(e => (e.OrderDt ?? e.LastUpdatedDt) >= sDt);
            }
            if (endDt.HasValue)
            {
                DateTime? eDt = endDt.Value.GetEndDateTime();
                query = query.Where(e => (e.OrderDt ?? e.LastUpdatedDt) <= eDt);
            }
            return Search(query, searchValue);
        }

        /// <summary>
        /// 关键字查询
        /// </summary>
        static IQueryable<VFullOrderList> Search(IQueryable<VFullOrderList> query, string searchValue)
        {
            if (searchValue.HasValue())
            {
                query = query.Where(e =>
                    e.OrderCode.Contains(searchValue) ||
                    e.CustomerName.Contains(searchValue) ||
                    e.CustomerMobile.Contains(searchValue) ||
                    e.CustomerUser.Contains(searchValue) ||
                    e.SupplierName.Contains(searchValue) ||
                    e.ProductGuid.Contains(searchValue) ||
                    e.ProductName.Contains(searchValue) ||
                    e.BarCode.Contains(searchValue) ||
                    e.SerialNumber.Contains(searchValue));
            }
            return query;
        }

        /// <summary>
        /// 按条码（返修编码、商品条码或序列号）查找
        /// </summary>
        static IQueryable<VFullOrderList> ByCode(IQueryable<VFullOrderList> query, string code)
        {
            return query.Where(e => e.ProductGuid == code || e.BarCode == code || e.SerialNumber == code);
        }

        /// <summary>
        /// 门店数量筛选
        /// </summary>
        static int Count(IQueryable<VFullOrderList> query, int? shopId)
        {
            if (shopId.HasValue && shopId.Value > 0)
            {
                query = query.Where(e => e.ShopId == shopId.Value);
            }
            return query.Count();
        }

        /// <summary>
        /// 分页
        /// </summary>
        static List<VFullOrderList> ToPagedList(IQueryable<VFullOrderList> query, int pageIndex, int pageSize, out int totalCount)
        {
            query = query.OrderByDescending(e => e.OrderId).ThenBy(e => e.DetailsIndex);
            PagedList<VFullOrderList> list = new PagedList<VFullOrderList>(query, pageIndex - 1, pageSize);
            totalCount = list.TotalCount;
            return list;
        }

        /// <summary>
        /// 退回方式对应的状态（常规、换货、退货），其他方式为全部
        /// </summary>
        static RepairState[] ReturnStates(OrderReturnType returnType, RepairState normal, RepairState exchanged, RepairState returned)
        {
            switch (returnType)
            {
                case OrderReturnType.Exchanged:
                    return new[] { exchanged };
                case OrderReturnType.Return:
                    return new[] { returned };
                default:
                    return new[] { normal, exchanged, returned };
            }
        }

        /// <summary>
        /// 今天的起止时间
        /// </summary>
        static void Today(out DateTime startDt, out DateTime endDt)
        {
            startDt = GetServerDateTime().Date;
            endDt = startDt.AddDays(1);
        }

        #endregion

        #region 维修报价

        /// <summary>
        /// 待报价的产品列表
        /// </summary>
        public static List<VFullOrderList> GetCanRepairQuoteList(List<int> shopIds, List<int> areaIds, string searchValue, DateTime? startDt, DateTime? endDt, int pageIndex, int pageSize, out int totalCount)
        {
            var query = Filter(CanQuery(DbContextHelper.InsDbContext, RepairState.RepairQuote), shopIds, areaIds, startDt, endDt, searchValue);
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }

        /// <summary>
        /// 待报价的产品数量
        /// </summary>
        public static int GetNotRepairQuoteCount(int? shopId)
        {
            return Count(CanQuery(DbContextHelper.InsDbContext, RepairState.RepairQuote), shopId);
        }

        /// <summary>
        /// 已报价（当前处于报价流程）的产品数量
        /// </summary>
        public static int GetRepairQuoteCount(int? shopId)
        {
            return Count(StateQuery(DbContextHelper.InsDbContext, RepairState.RepairQuote), shopId);
        }

        /// <summary>
        /// 待客户确认报价的产品列表
        /// </summary>
        public static List<VFullOrderList> GetCanQuoteConfirmedOrderList(List<int> shopIds, List<int> areaIds, string searchValue, DateTime? startDt, DateTime? endDt, int pageIndex, int pageSize, out int totalCount)
        {
            var query = Filter(CanQuery(DbContextHelper.InsDbContext, RepairState.QuoteConfirming), shopIds, areaIds, startDt, endDt, searchValue);
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }

        /// <summary>
        /// 待客户确认报价的产品数量
        /// </summary>
        public static int GetCanQuoteConfirmedOrderCount(int? shopId)
        {
            return Count(CanQuery(DbContextHelper.InsDbContext, RepairState.QuoteConfirming), shopId);
        }

        /// <summary>
        /// 客户已确认报价（通过或拒绝）的产品数量
        /// </summary>
        public static int GetCustomerQuoteConfirmCount(int? shopId)
        {
            return Count(StateQuery(DbContextHelper.InsDbContext, RepairState.QuoteConfirmed_Success, RepairState.QuoteConfirmed_Fail), shopId);
        }

        #endregion

        #region 送修厂商

        /// <summary>
        /// 待送修的产品列表
        /// </summary>
        /// <param name="commodityType">商品类型，0 为全部</param>
        public static List<VFullOrderList> GetCanSendSupplierList(int commodityType, List<int> shopIds, List<int> areaIds, DateTime? startDt, DateTime? endDt, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var query = Filter(CanQuery(DbContextHelper.InsDbContext, RepairState.SendSupplier), shopIds, areaIds, startDt, endDt, searchValue);
            if (commodityType > 0)
            {
                query = query.Where(e => e.CommodityType == commodityType);
            }
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }

        /// <summary>
        /// 仓库中待送修的产品列表（送修单选择产品）
        /// </summary>
        public static List<VFullOrderList> GetCanSendSupplierList(int warehouseId, CommodityType commodityType, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var query = Search(CanQuery(DbContextHelper.InsDbContext, RepairState.SendSupplier), searchValue);
            if (warehouseId > 0)
            {
                query = query.Where(e => e.WarehouseId == warehouseId);
            }
            if (commodityType != CommodityType.All)
            {
                int type = commodityType.GetValue();
                query = query.Where(e => e.CommodityType == type);
            }
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }

        /// <summary>
        /// 待送修的产品数量
        /// </summary>
        public static int GetCanSendSupplierCount(int? shopId)
        {
            return Count(CanQuery(DbContextHelper.InsDbContext, RepairState.SendSupplier), shopId);
        }

        /// <summary>
        /// 今日送修的产品数量
        /// </summary>
        public static int GetSendSupplierCount(int? shopId)
        {
            DateTime sDt, eDt;
            Today(out sDt, out eDt);
            var db = DbContextHelper.InsDbContext;
            var query = from o in db.TSendSupplierOrder
                        join d in db.TSendSupplierOrderDetails on o.OrderId equals d.OrderId
                        join w in db.TWarehouse on o.WarehouseId equals w.WarehouseId
                        where !o.Deleted && !d.Deleted && o.OrderDt >= sDt && o.OrderDt < eDt
                        select new { w.ShopId };
            if (shopId.HasValue && shopId.Value > 0)
            {
                query = query.Where(e => e.ShopId == shopId.Value);
            }
            return query.Count();
        }

        /// <summary>
        /// 序列号最近一次的送修单
        /// </summary>
        public static VSendSupplierOrderList GetSendSupplierOrderBySerialNumber(string serialNumber)
        {
            return SendSuppOrderManager.GetList(serialNumber);
        }

        /// <summary>
        /// 序列号最近一次的送修单（厂商返回单按它带出厂商）
        /// </summary>
        public static VSendSupplierOrderList GetOrderSendSupplierBySerialNumber(string serialNumber)
        {
            return GetSendSupplierOrderBySerialNumber(serialNumber);
        }

        #endregion

        #region 厂商返回

        /// <summary>
        /// 待厂商返回的产品列表
        /// </summary>
        public static List<VFullOrderList> GetCanSupplierRetunList(List<int> shopIds, List<int> areaIds, DateTime? startDt, DateTime? endDt, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var states = ReturnStates(OrderReturnType.Default, RepairState.SupplierReturn, RepairState.SupplierReturn_ExChanged, RepairState.SupplierReturn_Return);
            var query = Filter(CanQuery(DbContextHelper.InsDbContext, states), shopIds, areaIds, startDt, endDt, searchValue);
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }

        /// <summary>
        /// 仓库中某厂商待返回的产品列表（厂商返回单选择产品）
        /// </summary>
        public static List<VFullOrderList> GetCanSupplierRetunList(OrderReturnType returnType, int warehouseId, int supplierId, CommodityType commodityType, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var states = ReturnStates(returnType, RepairState.SupplierReturn, RepairState.SupplierReturn_ExChanged, RepairState.SupplierReturn_Return);
            var query = Search(CanQuery(DbContextHelper.InsDbContext, states), searchValue);
            if (warehouseId > 0)
            {
                query = query.Where(e => e.WarehouseId == warehouseId);
            }
            if (supplierId > 0)
            {
                query = query.Where(e => e.SupplierId == supplierId);
            }
            if (commodityType != CommodityType.All)
            {
                int type = commodityType.GetValue();
                query = query.Where(e => e.CommodityType == type);
            }
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }

        /// <summary>
        /// 按条码查找待厂商返回的产品
        /// </summary>
        public static VFullOrderList GetCanSupplierRetunByCode(int warehouseId, int? supplierId, string code)
        {
            var states = ReturnStates(OrderReturnType.Default, RepairState.SupplierReturn, RepairState.SupplierReturn_ExChanged, RepairState.SupplierReturn_Return);
            var query = ByCode(CanQuery(DbContextHelper.InsDbContext, states), code);
            if (warehouseId > 0)
            {
                query = query.Where(e => e.WarehouseId == warehouseId);
            }
            if (supplierId.HasValue && supplierId.Value > 0)
            {
                query = query.Where(e => e.SupplierId == supplierId.Value);
            }
            return query.FirstOrDefault();
        }

        /// <summary>
        /// 待厂商返回的产品数量
        /// </summary>
        public static int GetCanSupplierRetunCount(int? shopId)
        {
            return Count(CanQuery(DbContextHelper.InsDbContext, RepairState.SupplierReturn, RepairState.SupplierReturn_ExChanged, RepairState.SupplierReturn_Return), shopId);
        }

        /// <summary>
        /// 今日厂商返回的产品数量
        /// </summary>
        public static int GetSupplierReturnCount(int? shopId)
        {
            DateTime sDt, eDt;
            Today(out sDt, out eDt);
            var db = DbContextHelper.InsDbContext;
            var query = from o in db.TSupplierReturnOrder
                        join d in db.TSupplierReturnOrderDetails on o.OrderId equals d.OrderId
                        join w in db.TWarehouse on o.InWarehouseId equals w.WarehouseId
                        where !o.Deleted && !d.Deleted && o.OrderDt >= sDt && o.OrderDt < eDt
                        select new { w.ShopId };
            if (shopId.HasValue && shopId.Value > 0)
            {
                query = query.Where(e => e.ShopId == shopId.Value);
            }
            return query.Count();
        }

        #endregion

        #region 内部自修、派工

        /// <summary>
        /// 待自修的产品列表
        /// </summary>
        public static List<VFullOrderList> GetCanRepairSelfList(List<int> shopIds, List<int> areaIds, DateTime? startDt, DateTime? endDt, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var query = Filter(CanQuery(DbContextHelper.InsDbContext, RepairState.Repairing), shopIds, areaIds, startDt, endDt, searchValue);
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }

        /// <summary>
        /// 待自修的产品数量
        /// </summary>
        public static int GetCanRepairSelfCount(int? shopId)
        {
            return Count(CanQuery(DbContextHelper.InsDbContext, RepairState.Repairing), shopId);
        }

        /// <summary>
        /// 自修中的产品数量
        /// </summary>
        public static int GetRepairSelfCount(int? shopId)
        {
            return Count(StateQuery(DbContextHelper.InsDbContext, RepairState.Repairing), shopId);
        }

        /// <summary>
        /// 待派工的产品数量
        /// </summary>
        public static int GetNotAssignWorkCount()
        {
            return Count(CanQuery(DbContextHelper.InsDbContext, RepairState.SendWorker), null);
        }

        /// <summary>
        /// 仓库中的内部商品（有库存），用于换货
        /// </summary>
        public static List<VFullOrderList> GetMySelfProductList(int warehouseId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            int own = CommodityType.Own.GetValue();
            var query = Search(FullOrderQuery(DbContextHelper.InsDbContext), searchValue)
                .Where(e => e.CommodityType == own && e.StockQuantity > 0);
            if (warehouseId > 0)
            {
                query = query.Where(e => e.WarehouseId == warehouseId);
            }
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }

        #endregion

        #region 客户取回

        /// <summary>
        /// 等待客户取回的状态：退回方式对应的取回状态，以及它们的前一环节通知取件（通知客户来取机器）
        /// </summary>
        static RepairState[] SendCustomerStates(OrderReturnType returnType)
        {
            return ReturnStates(returnType, RepairState.SendCust, RepairState.SendCust_ExChanged, RepairState.SendCust_Return).Concat(new[] { RepairState.Notice_Pickup }).ToArray();
        }

        /// <summary>
        /// 仓库中某客户待取回的产品列表（客户取回单选择产品）
        /// </summary>
        public static List<VFullOrderList> GetCanSendCustomerList(OrderReturnType returnType, int warehouseId, int customerId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var query = Search(CanQuery(DbContextHelper.InsDbContext, SendCustomerStates(returnType)), searchValue);
            if (warehouseId > 0)
            {
                query = query.Where(e => e.WarehouseId == warehouseId);
            }
            if (customerId > 0)
            {
                query = query.Where(e => e.CustomerId == customerId);
            }
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }

        /// <summary>
        /// 按条码查找待客户取回的产品
        /// </summary>
        public static VFullOrderList GetCanSendCustomerByCode(int warehouseId, int? customerId, string code)
        {
            var query = ByCode(CanQuery(DbContextHelper.InsDbContext, SendCustomerStates(OrderReturnType.Default)), code);
            if (warehouseId > 0)
            {
                query = query.Where(e => e.WarehouseId == warehouseId);
            }
            if (customerId.HasValue && customerId.Value > 0)
            {
                query = query.Where(e => e.CustomerId == customerId.Value);
            }
            return query.FirstOrDefault();
        }

        /// <summary>
        /// 待客户取回的产品数量
        /// </summary>
        public static int GetCanSendCustomerCount(int? shopId)
        {
            return Count(CanQuery(DbContextHelper.InsDbContext, SendCustomerStates(OrderReturnType.Default)), shopId);
        }

        /// <summary>
        /// 今日客户取回的产品数量
        /// </summary>
        public static int GetSendCustomerCount(int? shopId)
        {
            DateTime sDt, eDt;
            Today(out sDt, out eDt);
            var db = DbContextHelper.InsDbContext;
            var query = from o in db.TSendCustomerOrder
                        join d in db.TSendCustomerOrderDetails on o.OrderId equals d.OrderId
                        join w in db.TWarehouse on o.OutWarehouseId equals w.WarehouseId
                        where !o.Deleted && !d.Deleted && o.OrderDt >= sDt && o.OrderDt < eDt
                        select new { w.ShopId };
            if (shopId.HasValue && shopId.Value > 0)
            {
                query = query.Where(e => e.ShopId == shopId.Value);
            }
            return query.Count();
        }

        /// <summary>
        /// 已开取回单但未审核（未取走）的产品数量
        /// </summary>
        public static int GetNotSendCustomerCount()
        {
            var db = DbContextHelper.InsDbContext;
            return (from o in db.TSendCustomerOrder
                    join d in db.TSendCustomerOrderDetails on o.OrderId equals d.OrderId
                    where !o.Deleted && !d.Deleted && o.CheckState != true
                    select d.DetailsId).Count();
        }

        #endregion

        #region 客户返修、网站报修

        /// <summary>
        /// 今日客户返修的产品数量
        /// </summary>
        public static int GetCustomerReturnCount(int? shopId)
        {
            DateTime sDt, eDt;
            Today(out sDt, out eDt);
            var db = DbContextHelper.InsDbContext;
            var query = from o in db.TCustomerReturnOrder
                        join d in db.TCustomerReturnOrderDetails on o.OrderId equals d.OrderId
                        join w in db.TWarehouse on o.WarehouseId equals w.WarehouseId
                        where !o.Deleted && !d.Deleted && o.OrderDt >= sDt && o.OrderDt < eDt
                        select new { w.ShopId };
            if (shopId.HasValue && shopId.Value > 0)
            {
                query = query.Where(e => e.ShopId == shopId.Value);
            }
            return query.Count();
        }

        /// <summary>
        /// 网站新报修、尚未受理的维修单
        /// </summary>
        static IQueryable<TCustomerRepairOrder> NewBXRepairOrderQuery(ServiceDBEntities db)
        {
            int unknow = OrderRepairType.Unknow.GetValue();
            return db.TCustomerRepairOrder.Where(e => e.OrderReapirType == unknow);
        }

        /// <summary>
        /// 网站新报修、尚未受理的维修单列表
        /// </summary>
        public static List<DBBXCustomerRepairOrderList> GetNewBXRepairOrderList(DateTime? startDt, DateTime? endDt, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var query = NewBXRepairOrderQuery(DbContextHelper.InsDbContext);
            if (startDt.HasValue)
            {
                DateTime? sDt = startDt.Value.GetStartDateTime();
                query = query.Where(e => e.OrderDt >= sDt);
            }
            if (endDt.HasValue)
            {
                DateTime? eDt = endDt.Value.GetEndDateTime();
                query = query.Where(e => e.OrderDt <= eDt);
            }
            if (searchValue.HasValue())
            {
                query = query.Where(e =>
                    e.CustomerName.Contains(searchValue) ||
                    e.CustomerUser.Contains(searchValue) ||
                    e.CustomerMobile.Contains(searchValue) ||
                    e.CustomerWebId.Contains(searchValue) ||
                    e.ProductName.Contains(searchValue) ||
                    e.ProductProblems.Contains(searchValue) ||
                    e.BarCode.Contains(searchValue));
            }
            var list = query.OrderByDescending(e => e.OrderDt).Select(e => new DBBXCustomerRepairOrderList
            {
                OrderGuid = e.OrderGuid,
                OrderDt = e.OrderDt,
                CustomerName = e.CustomerName,
                CustomerUser = e.CustomerUser,
                CustomerMobile = e.CustomerMobile,
                CustomerAddress = e.CustomerAddress,
                CustomerWebId = e.CustomerWebId,
                ProductName = e.ProductName,
                Brand = e.Brand,
                BarCode = e.BarCode,
                Model = e.Model,
                ProductProblems = e.ProductProblems,
                BuyDt = e.BuyDt,
                WarrantyId = e.WarrantyId,
                Quantity = e.Quantity,
                BuyCompany = e.BuyCompany,
                BuyAddress = e.BuyAddress,
                Remark = e.Remark,
                CreatedDt = e.CreatedDt,
                CreatedUser = e.CreatedUser,
                UpdatedDt = e.UpdatedDt,
                UpdatedUser = e.UpdatedUser,
                UserId = e.UserId,
                IsSyn = e.IsSyn,
                SynDt = e.SynDt,
                MachineID = e.MachineID,
                AttachCount = e.AttachCount,
                ServiceType = e.ServiceType,
                ServiceTime = e.ServiceTime,
                CustomerType = e.CustomerType,
                LocationX = e.LocationX,
                LocationY = e.LocationY,
                Accuracy = e.Accuracy,
                ObjectType = e.ObjectType,
                Province = e.Province,
                City = e.City,
                District = e.District,
                Street = e.Street,
                StreetNumber = e.StreetNumber,
                UserAgent = e.UserAgent,
            });
            var pList = new PagedList<DBBXCustomerRepairOrderList>(list, pageIndex - 1, pageSize);
            totalCount = pList.TotalCount;
            return pList;
        }

        /// <summary>
        /// 今日网站新报修、尚未受理的维修单数量
        /// </summary>
        public static int GetNewBXRepairOrderCount()
        {
            DateTime sDt, eDt;
            Today(out sDt, out eDt);
            return NewBXRepairOrderQuery(DbContextHelper.InsDbContext).Count(e => e.OrderDt >= sDt && e.OrderDt < eDt);
        }

        #endregion

        /// <summary>
        /// 按条码（返修编码、商品条码或序列号）查找仓库中待送修的产品（送修单扫描条码）
        /// </summary>
        public static VFullOrderList GetCanSendSupplierByCode(int warehouseId, string code)
        {
            var query = ByCode(CanQuery(DbContextHelper.InsDbContext, RepairState.SendSupplier), code);
            if (warehouseId > 0)
            {
                query = query.Where(e => e.WarehouseId == warehouseId);
            }
            return query.FirstOrDefault();
        }

        /// <summary>
        /// 进度查询：全部返修产品，可按当前状态筛选；客户视图（待取回）只列出等待客户取回的产品
        /// </summary>
        public static List<VFullOrderList> GetFullOrderQueryList(RepairState view, List<int> shopIds, List<int> areaIds, int? stateId, DateTime? startDt, DateTime? endDt, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var db = DbContextHelper.InsDbContext;
            var query = Filter(view == RepairState.SendCust ? CanQuery(db, SendCustomerStates(OrderReturnType.Default)) : FullOrderQuery(db), shopIds, areaIds, startDt, endDt, searchValue);
            if (stateId.HasValue && stateId.Value > 0)
            {
                query = query.Where(e => e.StateId == stateId.Value);
            }
            return ToPagedList(query, pageIndex, pageSize, out totalCount);
        }
    }
}
