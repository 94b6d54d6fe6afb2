using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Text;
using System.Transactions;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.Number;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户返修单（收取客户送修的产品）
    /// </summary>
    public class CustomerReturnOrderManager : BaseManager
    {
        private static RepairState CurrentState = RepairState.CustomerReturn;

        #region 查询

        /// <summary>
        /// 返修单列表（单头 + 明细 + 产品 + 当前状态 + 客户区域 + 费用）
        /// </summary>
        static IQueryable<VCustomerReturnOrderList> ListQuery(ServiceDBEntities db)
        {
            int customerType = ObjectType.Customer.GetValue();
            return from o in db.TCustomerReturnOrder
                   join d in db.TCustomerReturnOrderDetails on o.OrderId equals d.OrderId
                   join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                   join ps0 in db.TProductState on d.SerialNumber equals ps0.SerialNumber into psG
                   from ps in psG.DefaultIfEmpty()
                   join w0 in db.TWarehouse on o.WarehouseId equals w0.WarehouseId into wG
                   from w in wG.DefaultIfEmpty()
                   join sh0 in db.TShop on w.ShopId equals sh0.ShopId into shG
                   from sh in shG.DefaultIfEmpty()
                   join c0 in db.TCustomer on o.CustomerId equals c0.CustomerId into cG
                   from c in cG.DefaultIfEmpty()
                   join area0 in db.TBaseCategoryInfo on c.AreaId equals area0.CategoryId into areaG
                   from area in areaG.DefaultIfEmpty()
                   join cat0 in db.TBaseCategoryInfo on c.CategoryId equals cat0.CategoryId into catG
                   from cat in catG.DefaultIfEmpty()
                   join p0 in db.TProduct on s.ProductId equals p0.ProductId into pG
                   from p in pG.DefaultIfEmpty()
                   join wa0 in db.TBaseInfo on d.WarrantyId equals wa0.InfoId into waG
                   from wa in waG.DefaultIfEmpty()
                   join rm0 in db.TBaseInfo on d.ReceiveModeId equals rm0.InfoId into rmG
                   from rm in rmG.DefaultIfEmpty()
                   join sc0 in db.TShippingCompany on o.ShippingCompanyId equals (int?)sc0.CompanyId into scG
                   from sc in scG.DefaultIfEmpty()
                   join fee0 in db.TProductFee.Where(f => f.ObjectType == customerType) on d.SerialNumber equals fee0.SerialNumber into feeG
                   from fee in feeG.DefaultIfEmpty()
                   select new VCustomerReturnOrderList
                   {
                       OrderStateId = (int?)d.StateId,
                       OrderNextStateId = (int?)d.NextStateId,
                       IsDeleted = o.Deleted,
                       GoodType = s.GoodType,
                       CommodityType = s.CommodityType,
                       ReceivablePayable = (decimal?)fee.ReceivablePayable ?? 0,
                       ReceivedPaid = (decimal?)fee.ReceivedPaid ?? 0,
                       NotTotalMoney = (decimal?)fee.TotalMoney ?? 0,
                       NextStateId = ps.NextStateId,
                       AreaId = (int?)c.AreaId ?? 0,
                       AreaName = area.CategoryName,
                       CategoryId = (int?)c.CategoryId,
                       CategoryName = cat.CategoryName,
                       StateId = (int?)ps.StateId ?? d.StateId,
                       StateName = ps.StateName,
                       OrderId = o.OrderId,
                       OrderCode = o.OrderCode,
                       OrderDt = o.OrderDt,
                       CustomerName = o.CustomerName,
                       CustomerUser = o.CustomerUser,
                       CustomerMobile = o.CustomerMobile,
                       CustomerId = o.CustomerId,
                       CustomerAddress = o.CustomerAddress,
                       CustomerWebType = o.CustomerWebType,
                       CustomerWebId = o.CustomerWebId,
                       WarehouseId = o.WarehouseId,
                       WarehouseName = o.WarehouseName,
                       ShopId = (int?)w.ShopId ?? 0,
                       ShopName = sh.ShopName,
                       OrderUser = o.OrderUser,
                       Remark = o.Remark,
                       TotalQuantity = o.TotalQuantity,
                       CreatedDt = o.CreatedDt,
                       UpdatedDt = o.UpdatedDt,
                       CreatedUser = o.CreatedUser,
                       UpdatedUser = o.UpdatedUser,
                       ModelName = p.ModelName,
                       DetailsId = d.DetailsId,
                       DetailsIndex = d.DetailsIndex,
                       ReceiveUser = d.ReceiveUser,
                       ReceiveDt = d.ReceiveDt,
                       WarrantyId = d.WarrantyId,
                       WarrantyName = wa.InfoName,
                       ServiceLevel = d.ServiceLevel,
                       ReceiveModeName = rm.InfoName,
                       ProductConfig = d.ProductConfig,
                       ProductAddend = d.ProductAddend,
                       ProductProblems = d.ProductProblems,
                       ReceiveModeId = d.ReceiveModeId,
                       CheckState = o.CheckState,
                       CheckDt = o.CheckDt,
                       CheckUser = o.CheckUser,
                       DeletedDt = o.DeletedDt,
                       DeletedUser = o.DeletedUser,
                       DetailsRemark = d.DetailsRemark,
                       PlanCompleteDt = ps.PlanCompleteDt,
                       IsRemind = (bool?)ps.IsRemind ?? false,
                       ProductGuid = s.ProductGuid,
                       SerialNumber = s.SerialNumber,
                       ProductId = s.ProductId,
                       ProductName = s.ProductName,
                       StockQuantity = s.StockQuantity,
                       Quantity = s.Quantity,
                       Price = (decimal?)s.Price,
                       BuyDt = s.BuyDt,
                       SaleDt = s.SaleDt,
                       ExpirationDate = s.ExpirationDate,
                       InvoiceNo = s.InvoiceNo,
                       BarCode = s.BarCode,
                       ShippingCompanyId = o.ShippingCompanyId,
                       ShippingCompanyName = sc.CompanyName,
                       ShippingOrderCode = o.ShippingOrderCode,
                       QCUserName = s.QCUserName,
                   };
        }

        /// <summary>
        /// 返修单列表
        /// </summary>
        public static IQueryable<VCustomerReturnOrderList> ToTable
        {
            get { return ListQuery(DbContextHelper.InsDbContext); }
        }

        /// <summary>
        /// 单头
        /// </summary>
        static IQueryable<VCustomerReturnOrderHeader> HeaderQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from o in db.TCustomerReturnOrder
                       join w0 in db.TWarehouse on o.WarehouseId equals w0.WarehouseId into wG
                       from w in wG.DefaultIfEmpty()
                       join sh0 in db.TShop on w.ShopId equals sh0.ShopId into shG
                       from sh in shG.DefaultIfEmpty()
                       join sc0 in db.TShippingCompany on o.ShippingCompanyId equals (int?)sc0.CompanyId into scG
                       from sc in scG.DefaultIfEmpty()
                       where !o.Deleted
                       select new VCustomerReturnOrderHeader
                       {
                           OrderId = o.OrderId,
                           OrderCode = o.OrderCode,
                           OrderDt = o.OrderDt,
                           CustomerName = o.CustomerName,
                           CustomerUser = o.CustomerUser,
                           CustomerMobile = o.CustomerMobile,
                           CustomerId = o.CustomerId,
                           CustomerAddress = o.CustomerAddress,
                           CustomerWebType = o.CustomerWebType,
                           CustomerWebId = o.CustomerWebId,
                           WarehouseId = o.WarehouseId,
                           WarehouseName = o.WarehouseName,
                           ShopId = (int?)w.ShopId ?? 0,
                           ShopName = sh.ShopName,
                           OrderUser = o.OrderUser,
                           Remark = o.Remark,
                           TotalQuantity = o.TotalQuantity,
                           CreatedDt = o.CreatedDt,
                           UpdatedDt = o.UpdatedDt,
                           CreatedUser = o.CreatedUser,
                           UpdatedUser = o.UpdatedUser,
                           CheckState = o.CheckState,
                           CheckDt = o.CheckDt,
                           CheckUser = o.CheckUser,
                           DeletedDt = o.DeletedDt,
                           DeletedUser = o.DeletedUser,
                           ShippingCompanyId = o.ShippingCompanyId,
                           ShippingCompanyName = sc.CompanyName,
                           ShippingOrderCode = o.ShippingOrderCode,
                       };
            }
        }

        /// <summary>
        /// 明细
        /// </summary>
        static IQueryable<VCustomerReturnOrderDetails> DetailsQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                int customerType = CommodityType.Customer.GetValue();
                return from d in db.TCustomerReturnOrderDetails
                       join o in db.TCustomerReturnOrder on d.OrderId equals o.OrderId
                       join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                       join ps0 in db.TProductState on d.SerialNumber equals ps0.SerialNumber into psG
                       from ps in psG.DefaultIfEmpty()
                       join w0 in db.TWarehouse on s.WarehouseId equals w0.WarehouseId into wG
                       from w in wG.DefaultIfEmpty()
                       join sh0 in db.TShop on s.ShopId equals sh0.ShopId into shG
                       from sh in shG.DefaultIfEmpty()
                       join wa0 in db.TBaseInfo on d.WarrantyId equals wa0.InfoId into waG
                       from wa in waG.DefaultIfEmpty()
                       join rm0 in db.TBaseInfo on d.ReceiveModeId equals rm0.InfoId into rmG
                       from rm in rmG.DefaultIfEmpty()
                       where !d.Deleted
                       select new VCustomerReturnOrderDetails
                       {
                           PlanCompleteDt = ps.PlanCompleteDt,
                           NextStateId = (int?)d.NextStateId,
                           ReturnTimes = s.ReturnTimes,
                           SendTimes = s.SendTimes,
                           CommodityType = s.CommodityType ?? customerType,
                           ServiceLevel = d.ServiceLevel,
                           GoodType = s.GoodType,
                           DetailsId = d.DetailsId,
                           OrderId = d.OrderId,
                           DetailsIndex = d.DetailsIndex,
                           ReceiveUser = d.ReceiveUser,
                           ReceiveDt = d.ReceiveDt,
                           WarrantyId = d.WarrantyId,
                           WarrantyName = wa.InfoName,
                           ReceiveModeName = rm.InfoName,
                           ProductConfig = d.ProductConfig,
                           ProductAddend = d.ProductAddend,
                           ProductProblems = d.ProductProblems,
                           ReceiveModeId = d.ReceiveModeId,
                           CheckState = d.CheckState,
                           CheckDt = o.CheckDt,
                           CheckUser = o.CheckUser,
                           DeletedDt = o.DeletedDt,
                           DeletedUser = o.DeletedUser,
                           DetailsRemark = d.DetailsRemark,
                           WarehouseName = w.WarehouseName,
                           ShopName = sh.ShopName,
                           IsRemind = (bool?)ps.IsRemind ?? false,
                           ProductGuid = s.ProductGuid,
                           SerialNumber = s.SerialNumber,
                           ProductId = s.ProductId,
                           ProductName = s.ProductName,
                           StockQuantity = s.StockQuantity,
                           Quantity = s.Quantity,
                           Price = (decimal?)s.Price,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           ExpirationDate = s.ExpirationDate,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           ShopId = s.ShopId,
                           WarehouseId = s.WarehouseId,
                           CreatedDt = s.CreatedDt,
                           CreatedUser = s.CreatedUser,
                           NextObjectType = ps.ObjectType ?? 0,
                           NextObjectId = ps.ObjectId ?? 0,
                           QCUserName = s.QCUserName,
                       };
            }
        }

        /// <summary>
        /// 获取订单（单头与明细）
        /// </summary>
        public static void GetOrder(int orderId, out VCustomerReturnOrderHeader order, out List<VCustomerReturnOrderDetails> details)
        {
            order = HeaderQuery.Where(e => e.OrderId == orderId).FirstOrDefault();
            details = DetailsQuery.Where(e => e.OrderId == orderId).OrderBy(e => e.DetailsIndex).ToList();
        }

        /// <summary>
        /// 按单号获取单头
        /// </summary>
        public static VCustomerReturnOrderHeader GetOrderHeader(string orderCode)
        {
            return HeaderQuery.Where(e => e.OrderCode == orderCode).FirstOrDefault();
        }

        /// <summary>
        /// 序列号最近一次返修的单头
        /// </summary>
        public static VCustomerReturnOrderHeader GetOrderHeaderBySerialNumber(string serialNumber)
        {
            var item = GetList(serialNumber);
            return item == null ? null : HeaderQuery.Where(e => e.OrderId == item.OrderId).FirstOrDefault();
        }

        /// <summary>
        /// 序列号最近一次返修的客户信息（单头）
        /// </summary>
        public static VCustomerReturnOrderHeader GetItem(string serialNumber)
        {
            return GetOrderHeaderBySerialNumber(serialNumber);
        }

        /// <summary>
        /// 序列号最近一次返修的记录
        /// </summary>
        public static VCustomerReturnOrderList GetList(string serialNumber)
        {
            return ToTable.Where(e => e.SerialNumber == serialNumber && !e.IsDeleted)
                .OrderByDescending(e => e.DetailsId)
                .FirstOrDefault();
        }

        /// <summary>
        /// 订单的全部记录（打印）
        /// </summary>
        public static List<VCustomerReturnOrderList> GetList(int orderId)
        {
            return ToTable.Where(e => e.OrderId == orderId).OrderBy(e => e.DetailsIndex).ToList();
        }

        /// <summary>
        /// 按条码（返修编码、商品条码或序列号）取最近一次返修的记录
        /// </summary>
        public static VCustomerReturnOrderList CustomerReturnOrderList_GetByPrimaryKey(string code)
        {
            return ToTable.Where(e => (e.SerialNumber == code || e.ProductGuid == code || e.BarCode == code) && !e.IsDeleted)
                .OrderByDescending(e => e.DetailsId)
                .FirstOrDefault();
        }

        /// <summary>
        /// 查询
        /// </summary>
        public static List<VCustomerReturnOrderList> GetQueryList(List<int> shopId, List<int> areaId, DateTime? startDt, DateTime? endDt, int? stateId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var result = ToTable.Where(u => !u.IsDeleted);
            if (!UserManager.IsAdmin)
            {
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                result = result.Where(u => shopItems.Contains(u.ShopId));
            }
            if (shopId != null && shopId.Count > 0 && !shopId.Contains(-1))
            {
                result = result.Where(u => shopId.Contains(u.ShopId));
            }
            if (areaId != null && areaId.Count > 0 && !areaId.Contains(-1))
            {
                result = result.Where(u => areaId.Contains(u.AreaId));
            }
            if (startDt.HasValue)
            {
                DateTime? sDt = startDt.Value.GetStartDateTime();
                result = result.Where(u => u.OrderDt >= sDt);
            }
            if (endDt.HasValue)
            {
                DateTime? eDt = endDt.Value.GetEndDateTime();
                result = result.Where(u => u.OrderDt <= eDt);
            }
            if (stateId.HasValue && stateId > 0)
            {
                result = result.Where(u => u.StateId == stateId.Value);
            }
            if (searchValue.HasValue())
            {
                result = result.Where(u =>
                    u.OrderCode.Contains(searchValue) ||
                    u.CustomerName.Contains(searchValue) ||
                    u.CustomerMobile.Contains(searchValue) ||
                    u.CustomerUser.Contains(searchValue) ||
                    u.CustomerAddress.Contains(searchValue) ||
                    u.OrderUser.Contains(searchValue) ||
                    u.ProductGuid.Contains(searchValue) ||
                    u.ProductName.Contains(searchValue) ||
                    u.BarCode.Contains(searchValue) ||
                    u.StateName.Contains(searchValue));
            }
            result = result.OrderByDescending(u => u.OrderId).ThenBy(u => u.DetailsIndex);
            PagedList<VCustomerReturnOrderList> pList = new PagedList<VCustomerReturnOrderList>(result, pageIndex - 1, pageSize);
            totalCount = pList.TotalCount;
            return pList;
        }

        /// <summary>
        /// 可发货（待客户取回）的返修产品
        /// </summary>
        public static List<VFullOrderList> GetCanShippingOrderList(string searchValue)
        {
            int count;
            return OrderHelperManager.GetCanSendCustomerList(OrderReturnType.No, -1, -1, searchValue, 1, -1, out count);
        }

        /// <summary>
        /// 客户返修产品的收付款（应收、已收、未收）
        /// </summary>
        /// <param name="customerId">客户</param>
        /// <param name="isAllowShowZero">是否显示未收为零的产品</param>
        /// <param name="searchValue">关键字</param>
        /// <param name="orderCode">返修单号，空为全部</param>
        public static List<VFullOrderList> GetCustomerReceiveAndPaymentList(int? customerId, bool isAllowShowZero, string searchValue, string orderCode)
        {
            var db = DbContextHelper.InsDbContext;
            int customerType = ObjectType.Customer.GetValue();
            var query = from e in OrderHelperManager.FullOrderQuery(db)
                        join f in db.TProductFee on e.SerialNumber equals f.SerialNumber
                        where f.ObjectType == customerType && e.OrderId.HasValue
                        select new { e, f };
            if (customerId.HasValue && customerId.Value > 0)
            {
                query = query.Where(x => x.e.CustomerId == customerId.Value);
            }
            if (!isAllowShowZero)
            {
                query = query.Where(x => x.f.TotalMoney != 0);
            }
            if (orderCode.HasValue())
            {
                query = query.Where(x => x.e.OrderCode == orderCode);
            }
            if (searchValue.HasValue())
            {
                query = query.Where(x =>
                    x.e.OrderCode.Contains(searchValue) ||
                    x.e.CustomerName.Contains(searchValue) ||
                    x.e.ProductGuid.Contains(searchValue) ||
                    x.e.ProductName.Contains(searchValue) ||
                    x.e.BarCode.Contains(searchValue));
            }
            var list = query.OrderByDescending(x => x.e.OrderId).ToList();
            foreach (var x in list)
            {
                x.e.ReceivablePayable = x.f.ReceivablePayable;
                x.e.ReceivedPaid = x.f.ReceivedPaid;
                x.e.NotTotalMoney = x.f.TotalMoney;
                x.e.ObjectName = x.e.CustomerName;
            }
            return list.Select(x => x.e).ToList();
        }

        #endregion

        #region 新增

        /// <summary>
        /// 新增订单
        /// </summary>
        public static ReturnInfo AddOrder(TCustomerReturnOrder order, List<VCustomerReturnOrderDetails> details)
        {
            string currentUserName = UserManager.CurrentUser.UserName;
            using (TransactionScope trans = new TransactionScope())
            {
                try
                {
                    DateTime now = GetServerDateTime();
                    ServiceDBEntities context = DbContextHelper.InsDbContext;
                    TCustomerReturnOrder tOrder = context.TCustomerReturnOrder.Create();
                    tOrder.OrderCode = order.OrderCode;
                    tOrder.OrderDt = order.OrderDt;
                    tOrder.CustomerId = order.CustomerId;
                    tOrder.CustomerName = order.CustomerName;
                    tOrder.CustomerUser = order.CustomerUser;
                    tOrder.CustomerMobile = order.CustomerMobile;
                    tOrder.CustomerAddress = order.CustomerAddress;
                    tOrder.CustomerWebType = order.CustomerWebType;
                    tOrder.CustomerWebId = order.CustomerWebId;
                    tOrder.WarehouseId = order.WarehouseId;
                    tOrder.WarehouseName = order.WarehouseName;
                    tOrder.OrderUser = order.OrderUser;
                    tOrder.Remark = order.Remark;
                    tOrder.TotalQuantity = details.Count;
                    tOrder.CreatedDt = now;
                    tOrder.UpdatedDt = now;
                    tOrder.CreatedUser = currentUserName;
                    tOrder.UpdatedUser = currentUserName;
                    tOrder.CheckState = null;
                    tOrder.Deleted = false;
                    tOrder.ShippingCompanyId = order.ShippingCompanyId;
                    tOrder.ShippingOrderCode = order.ShippingOrderCode;
                    context.TCustomerReturnOrder.Add(tOrder);
                    if (context.SaveChanges() != 1)
                        return new ReturnInfo(-1, "新增返修单单头失败！");

                    order.OrderId = tOrder.OrderId;

                    ReturnInfo result = AddOrderDetails(context, tOrder, details);
                    if (result.Code != 1) return result;

                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (DbEntityValidationException dbEx)
                {
                    return new ReturnInfo(-1, dbEx.GetError());
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 新增订单明细：产品入库（客户商品）、明细、产品状态、费用合计、维修日志
        /// </summary>
        static ReturnInfo AddOrderDetails(ServiceDBEntities context, TCustomerReturnOrder order, List<VCustomerReturnOrderDetails> details)
        {
            TRepairState tState = RepairStateManager.Get(context, CurrentState.GetValue());
            DateTime now = GetServerDateTime();
            VUser user = UserManager.CurrentUser;
            int index = 0;
            foreach (VCustomerReturnOrderDetails item in details)
            {
                index++;
                #region 库存产品
                TStockDetails stock = context.TStockDetails.Where(e => e.SerialNumber == item.SerialNumber).FirstOrDefault();
                if (stock == null)
                {
                    stock = context.TStockDetails.Create();
                    stock.SerialNumber = item.SerialNumber;
                    stock.ProductGuid = item.ProductGuid;
                    stock.ProductId = item.ProductId;
                    stock.ProductName = item.ProductName.ObjToString();
                    stock.Price = item.Price.ToDecimal();
                    stock.BuyDt = item.BuyDt;
                    stock.SaleDt = item.SaleDt;
                    stock.ExpirationDate = item.ExpirationDate;
                    stock.InvoiceNo = item.InvoiceNo.ObjToString();
                    stock.BarCode = item.BarCode.ObjToString();
                    stock.CreatedDt = now;
                    stock.CreatedUser = user.UserName;
                    stock.GoodType = item.GoodType;
                    stock.CommodityType = CommodityType.Customer.GetValue();
                    stock.SendTimes = 0;
                    stock.ReturnTimes = 0;
                    stock.IsStock = false;
                    stock.QCUserName = item.QCUserName;
                    context.TStockDetails.Add(stock);
                }
                stock.Quantity = 1;
                stock.StockQuantity = 1;
                stock.ShopId = user.ShopId;
                stock.WarehouseId = order.WarehouseId;
                stock.Deleted = false;
                stock.ReturnTimes = stock.ReturnTimes + 1;
                #endregion

                int nextStateId = item.NextStateId.HasValue && item.NextStateId.Value > 0
                    ? item.NextStateId.Value
                    : RepairStateManager.GetChildrenDefaultRepairStream(CurrentState).GetValue();

                TCustomerReturnOrderDetails tDetails = context.TCustomerReturnOrderDetails.Create();
                tDetails.OrderId = order.OrderId;
                tDetails.SerialNumber = item.SerialNumber;
                tDetails.DetailsIndex = index;
                tDetails.ReceiveUser = item.ReceiveUser.HasValue() ? item.ReceiveUser : user.UserName;
                tDetails.ReceiveDt = item.ReceiveDt > DateTime.MinValue ? item.ReceiveDt : now;
                tDetails.WarrantyId = item.WarrantyId;
                tDetails.ServiceLevel = item.ServiceLevel;
                tDetails.ProductConfig = item.ProductConfig.ObjToString();
                tDetails.ProductAddend = item.ProductAddend.ObjToString();
                tDetails.ProductProblems = item.ProductProblems.ObjToString();
                tDetails.ReceiveModeId = item.ReceiveModeId;
                tDetails.DetailsRemark = item.DetailsRemark.ObjToString();
                tDetails.CheckState = null;
                tDetails.Deleted = false;
                tDetails.StateId = CurrentState.GetValue();
                tDetails.NextStateId = nextStateId;
                context.TCustomerReturnOrderDetails.Add(tDetails);
                if (context.SaveChanges() <= 0) return new ReturnInfo(-1, "新增返修单明细失败！");

                #region 修改状态
                StateTag tag = new StateTag(order.OrderCode, item.ProductGuid);
                ProductStateManager.Update(context, item.SerialNumber, stock.CommodityType ?? CommodityType.Customer.GetValue(), tState, nextStateId,
                    item.PlanCompleteDt, order.OrderId, order.ShippingCompanyId, order.ShippingOrderCode.ObjToString(), tag, item.DetailsRemark.ObjToString());
                ProductFeeManager.AddFeeTotal(context, ObjectType.Customer, order.CustomerId, item.SerialNumber);
                RepairLogManager.AddSystemLog(context, item.SerialNumber, CurrentState, ActionType.New, "");
                #endregion
            }
            return new ReturnInfo(1, "");
        }

        #endregion

        #region 审核、删除

        /// <summary>
        /// 审核通过：产品进入下一流程
        /// </summary>
        public static ReturnInfo CheckYes(int orderId)
        {
            string currentUserName = UserManager.CurrentUser.UserName;
            using (TransactionScope trans = new TransactionScope())
            {
                try
                {
                    ServiceDBEntities context = DbContextHelper.InsDbContext;
                    TCustomerReturnOrder tOrder = context.TCustomerReturnOrder.Where(u => u.OrderId == orderId && !u.Deleted).FirstOrDefault();
                    if (tOrder == null) return new ReturnInfo(-1, "该返修单不存在！");
                    if (tOrder.CheckState == true) return new ReturnInfo(-1, "该返修单已审核！");
                    tOrder.CheckState = true;
                    tOrder.CheckDt = GetServerDateTime();
                    tOrder.CheckUser = currentUserName;
                    var details = context.TCustomerReturnOrderDetails.Where(u => u.OrderId == orderId && !u.Deleted).ToList();
                    foreach (var item in details)
                    {
                        item.CheckState = true;
                    }
                    if (context.SaveChanges() <= 0) return new ReturnInfo(-1, "修改返修单失败！");
                    foreach (var item in details)
                    {
                        if (ProductStateManager.CheckYes(context, item.SerialNumber, CurrentState.GetValue(), item.NextStateId).Code != 1)
                            return new ReturnInfo(-1, "修改产品状态失败！");
                        RepairLogManager.AddSystemLog(context, item.SerialNumber, CurrentState, ActionType.CheckYes, "");
                    }
                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 审核（单据窗口的审核）
        /// </summary>
        public static ReturnInfo OrderYes(int orderId)
        {
            return CheckYes(orderId);
        }

        /// <summary>
        /// 取消审核：产品仍在客户返修流程时才能取消
        /// </summary>
        public static ReturnInfo CheckNo(int orderId)
        {
            using (TransactionScope trans = new TransactionScope())
            {
                try
                {
                    ServiceDBEntities context = DbContextHelper.InsDbContext;
                    TCustomerReturnOrder tOrder = context.TCustomerReturnOrder.Where(u => u.OrderId == orderId && !u.Deleted).FirstOrDefault();
                    if (tOrder == null) return new ReturnInfo(-1, "该返修单不存在！");
                    if (tOrder.CheckState != true) return new ReturnInfo(-1, "该返修单还未审核，不能取消！");
                    var details = context.TCustomerReturnOrderDetails.Where(u => u.OrderId == orderId && !u.Deleted).ToList();
                    List<string> serialNumbers = details.Select(u => u.SerialNumber).ToList();
                    int currentStateId = CurrentState.GetValue();
                    var states = (from ps in context.TProductState
                                  join s in context.TStockDetails on ps.SerialNumber equals s.SerialNumber
                                  where serialNumbers.Contains(ps.SerialNumber) && ps.StateId != currentStateId
                                  select new { s.ProductGuid, ps.StateId }).ToList();
                    if (states.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (var item in states)
                        {
                            sb.AppendFormat("产品{0}当前状态为“{1}”，", item.ProductGuid, ((RepairState)item.StateId).GetStreamName());
                        }
                        sb.Append("不能取消！");
                        return new ReturnInfo(-1, sb.ToString());
                    }
                    tOrder.CheckState = false;
                    tOrder.CheckDt = GetServerDateTime();
                    tOrder.CheckUser = UserManager.CurrentUser.UserName;
                    foreach (var item in details)
                    {
                        item.CheckState = false;
                    }
                    if (context.SaveChanges() <= 0) return new ReturnInfo(-1, "修改返修单失败！");
                    foreach (var item in details)
                    {
                        if (ProductStateManager.CheckNo(context, item.SerialNumber, CurrentState.GetValue()).Code != 1)
                            return new ReturnInfo(-1, "修改产品状态失败！");
                        RepairLogManager.AddSystemLog(context, item.SerialNumber, CurrentState, ActionType.CheckNo, "");
                    }
                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 删除订单：已审核的不能删除；首次返修的产品连同状态记录一并删除，再次返修的产品退回上一次状态
        /// </summary>
        public static ReturnInfo DeleteOrder(int orderId)
        {
            using (TransactionScope trans = new TransactionScope())
            {
                try
                {
                    ServiceDBEntities context = DbContextHelper.InsDbContext;
                    TCustomerReturnOrder tOrder = context.TCustomerReturnOrder.Where(u => u.OrderId == orderId && !u.Deleted).FirstOrDefault();
                    if (tOrder == null) return new ReturnInfo(-1, "该返修单不存在！");
                    if (tOrder.CheckState == true) return new ReturnInfo(-1, "该返修单已审核，不能删除！");
                    DateTime now = GetServerDateTime();
                    string userName = UserManager.CurrentUser.UserName;
                    tOrder.Deleted = true;
                    tOrder.DeletedDt = now;
                    tOrder.DeletedUser = userName;
                    var details = context.TCustomerReturnOrderDetails.Where(u => u.OrderId == orderId && !u.Deleted).ToList();
                    foreach (var item in details)
                    {
                        item.Deleted = true;
                    }
                    if (context.SaveChanges() <= 0) return new ReturnInfo(-1, "删除返修单失败！");
                    foreach (var item in details)
                    {
                        TStockDetails stock = context.TStockDetails.Where(u => u.SerialNumber == item.SerialNumber).FirstOrDefault();
                        if (stock != null && stock.ReturnTimes > 1)
                        {
                            stock.ReturnTimes = stock.ReturnTimes - 1;
                            context.SaveChanges();
                            ProductStateManager.Delete(context, item.SerialNumber);
                        }
                        else
                        {
                            if (stock != null)
                            {
                                stock.Deleted = true;
                                stock.StockQuantity = 0;
                                context.SaveChanges();
                            }
                            ProductStateManager.DeleteAll(context, item.SerialNumber);
                        }
                        RepairLogManager.AddSystemLog(context, item.SerialNumber, CurrentState, ActionType.Delete, "");
                    }
                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        #endregion

        #region 单号

        /// <summary>
        /// 生成订单编号
        /// </summary>
        public static string GetNewOrderCode(int orderId = -1)
        {
            string orderCode = "";
            do
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, "", ModuleID.CustomerReturnOrder);
            }
            while (ExistsCode(orderId, orderCode));
            return orderCode;
        }

        /// <summary>
        /// 单号是否存在
        /// </summary>
        public static bool ExistsCode(int orderId, string orderCode)
        {
            return (from T in DbContextHelper.InsDbContext.TCustomerReturnOrder where T.OrderId != orderId && T.OrderCode == orderCode select T.OrderId).Count() > 0;
        }

        #endregion
    }
}
