using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.Number;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Text;
using System.Transactions;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户取回（换货、退货）单管理
    /// </summary>
    public partial class SendCustOrderManager : BaseListManager
    {
        private static RepairState CurrentState = RepairState.SendCust;

        /// <summary>
        /// 单头（含客户地区、门店、快递公司）
        /// </summary>
        private static IQueryable<VSendCustomerOrderHeader> OrderHeaderQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from o in db.TSendCustomerOrder
                       join cu in db.TCustomer on o.CustomerId equals cu.CustomerId into cuGroup
                       from cu2 in cuGroup.DefaultIfEmpty()
                       join a in db.TBaseCategoryInfo on cu2.AreaId equals a.CategoryId into aGroup
                       from a2 in aGroup.DefaultIfEmpty()
                       join w in db.TWarehouse on o.OutWarehouseId equals w.WarehouseId into wGroup
                       from w2 in wGroup.DefaultIfEmpty()
                       join sh in db.TShop on w2.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       join c in db.TShippingCompany on o.ShippingCompanyId equals c.CompanyId into cGroup
                       from c2 in cGroup.DefaultIfEmpty()
                       where !o.Deleted
                       select new VSendCustomerOrderHeader()
                       {
                           OrderId = o.OrderId,
                           OrderCode = o.OrderCode,
                           OrderDt = o.OrderDt,
                           InWarehouseId = o.InWarehouseId,
                           InWarehouseName = o.InWarehouseName,
                           OutWarehouseId = o.OutWarehouseId,
                           OutWarehouseName = o.OutWarehouseName,
                           ShopId = (int?)w2.ShopId ?? 0,
                           ShopName = sh2.ShopName,
                           CustomerId = o.CustomerId,
                           CustomerName = o.CustomerName,
                           CustomerUser = o.CustomerUser,
                           CustomerMobile = o.CustomerMobile,
                           CustomerAddress = o.CustomerAddress,
                           CustomerWebType = o.CustomerWebType,
                           CustomerWebId = o.CustomerWebId,
                           CustomerAreaName = a2.CategoryName,
                           OrderUser = o.OrderUser,
                           TotalQuantity = o.TotalQuantity,
                           CreatedDt = o.CreatedDt,
                           UpdatedDt = o.UpdatedDt,
                           CreatedUser = o.CreatedUser,
                           UpdatedUser = o.UpdatedUser,
                           Remark = o.Remark,
                           CheckState = o.CheckState,
                           CheckDt = o.CheckDt,
                           CheckUser = o.CheckUser,
                           Deleted = o.Deleted,
                           DeletedDt = o.DeletedDt,
                           DeletedUser = o.DeletedUser,
                           ShippingCompanyId = o.ShippingCompanyId,
                           ShippingCompanyName = c2.CompanyName,
                           ShippingOrderCode = o.ShippingOrderCode
                       };
            }
        }

        /// <summary>
        /// 单据明细（明细 + 库存产品 + 产品状态）
        /// </summary>
        public static IQueryable<VSendCustomerOrderDetails> OrderDetailsQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from d in db.TSendCustomerOrderDetails
                       join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                       join ps in db.TProductState on d.SerialNumber equals ps.SerialNumber into psGroup
                       from ps2 in psGroup.DefaultIfEmpty()
                       join w in db.TWarehouse on s.WarehouseId equals w.WarehouseId into wGroup
                       from w2 in wGroup.DefaultIfEmpty()
                       join sh in db.TShop on s.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       where !d.Deleted
                       select new VSendCustomerOrderDetails()
                       {
                           DetailsId = d.DetailsId,
                           DetailsIndex = d.DetailsIndex,
                           OrderId = d.OrderId,
                           SerialNumber = d.SerialNumber,
                           DetailsRemark = d.DetailsRemark,
                           ReturnType = d.ReturnType,
                           FeedbackContent = d.FeedbackContent,
                           RetrievalMode = d.RetrievalMode,
                           RetrieveDt = d.RetrieveDt,
                           CheckState = d.CheckState,
                           CRK = d.CRK,
                           StateId = d.StateId,
                           NextStateId = d.NextStateId,
                           NextStateName = ps2.NextStateName,
                           IsRemind = (bool?)ps2.IsRemind ?? false,
                           PlanCompleteDt = ps2.PlanCompleteDt,
                           HasWarrantyCard = d.HasWarrantyCard,
                           RepairUserId = d.RepairUserId,
                           RepairUserName = d.RepairUserName,
                           WarehouseId = s.WarehouseId,
                           WarehouseName = w2.WarehouseName,
                           ShopId = s.ShopId,
                           ShopName = sh2.ShopName,
                           ProductGuid = s.ProductGuid,
                           ProductId = s.ProductId,
                           ProductName = s.ProductName,
                           StockQuantity = s.StockQuantity,
                           Quantity = s.Quantity,
                           Price = s.Price,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           ExpirationDate = s.ExpirationDate,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           GoodType = s.GoodType,
                           CommodityType = s.CommodityType ?? 1,
                           CreatedDt = s.CreatedDt,
                           CreatedUser = s.CreatedUser
                       };
            }
        }

        /// <summary>
        /// 客户取回单列表（单据 + 明细 + 库存产品 + 产品状态）
        /// </summary>
        private static IQueryable<VSendCustomerOrderList> OrderListQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from o in db.TSendCustomerOrder
                       join d in db.TSendCustomerOrderDetails on o.OrderId equals d.OrderId
                       join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                       join p in db.TProduct on s.ProductId equals p.ProductId into pGroup
                       from p2 in pGroup.DefaultIfEmpty()
                       join ps in db.TProductState on d.SerialNumber equals ps.SerialNumber into psGroup
                       from ps2 in psGroup.DefaultIfEmpty()
                       join cu in db.TCustomer on o.CustomerId equals cu.CustomerId into cuGroup
                       from cu2 in cuGroup.DefaultIfEmpty()
                       join a in db.TBaseCategoryInfo on cu2.AreaId equals a.CategoryId into aGroup
                       from a2 in aGroup.DefaultIfEmpty()
                       join c in db.TBaseCategoryInfo on cu2.CategoryId equals c.CategoryId into cGroup
                       from c2 in cGroup.DefaultIfEmpty()
                       join sh in db.TShop on s.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       join sc in db.TShippingCompany on o.ShippingCompanyId equals sc.CompanyId into scGroup
                       from sc2 in scGroup.DefaultIfEmpty()
                       join f in db.TProductFee on new { d.SerialNumber, ObjectType = (int)ObjectType.Customer } equals new { f.SerialNumber, f.ObjectType } into fGroup
                       from f2 in fGroup.DefaultIfEmpty()
                       where !o.Deleted && !d.Deleted
                       select new VSendCustomerOrderList()
                       {
                           OrderId = o.OrderId,
                           OrderCode = o.OrderCode,
                           OrderDt = o.OrderDt,
                           InWarehouseId = o.InWarehouseId,
                           InWarehouseName = o.InWarehouseName,
                           OutWarehouseId = o.OutWarehouseId,
                           OutWarehouseName = o.OutWarehouseName,
                           CustomerId = o.CustomerId,
                           CustomerName = o.CustomerName,
                           CustomerUser = o.CustomerUser,
                           CustomerMobile = o.CustomerMobile,
                           CustomerAddress = o.CustomerAddress,
                           CustomerWebType = o.CustomerWebType,
                           CustomerWebId = o.CustomerWebId,
                           AreaId = cu2.AreaId,
                           AreaName = a2.CategoryName,
                           CategoryId = cu2.CategoryId,
                           CategoryName = c2.CategoryName,
                           OrderUser = o.OrderUser,
                           TotalQuantity = o.TotalQuantity,
                           CreatedDt = o.CreatedDt,
                           UpdatedDt = o.UpdatedDt,
                           CreatedUser = o.CreatedUser,
                           UpdatedUser = o.UpdatedUser,
                           Remark = o.Remark,
                           CheckState = o.CheckState,
                           CheckDt = o.CheckDt,
                           CheckUser = o.CheckUser,
                           IsDeleted = o.Deleted,
                           Deleted = o.Deleted,
                           DeletedDt = o.DeletedDt,
                           DeletedUser = o.DeletedUser,
                           ShippingCompanyId = o.ShippingCompanyId,
                           ShippingCompanyName = sc2.CompanyName,
                           ShippingOrderCode = o.ShippingOrderCode,
                           DetailsId = d.DetailsId,
                           DetailsIndex = d.DetailsIndex,
                           DetailsRemark = d.DetailsRemark,
                           ReturnType = d.ReturnType,
                           FeedbackContent = d.FeedbackContent,
                           RetrievalMode = d.RetrievalMode,
                           RetrieveDt = d.RetrieveDt,
                           CRK = d.CRK,
                           HasWarrantyCard = d.HasWarrantyCard,
                           RepairUserId = d.RepairUserId,
                           RepairUserName = d.RepairUserName,
                           OrderStateId = d.StateId,
                           OrderNextStateId = d.NextStateId,
                           StateId = ps2.StateId,
                           NextStateId = ps2.NextStateId,
                           PlanCompleteDt = ps2.PlanCompleteDt,
                           ShopId = s.ShopId,
                           ShopName = sh2.ShopName,
                           SerialNumber = s.SerialNumber,
                           ProductGuid = s.ProductGuid,
                           ProductId = s.ProductId,
                           ProductName = s.ProductName,
                           ModelName = p2.ModelName,
                           BrandName = p2.BrandName,
                           StockQuantity = s.StockQuantity,
                           Quantity = s.Quantity,
                           Price = s.Price,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           ExpirationDate = s.ExpirationDate,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           GoodType = s.GoodType,
                           CommodityType = s.CommodityType,
                           ReceivablePayable = f2.ReceivablePayable,
                           ReceivedPaid = f2.ReceivedPaid,
                           NotTotalMoney = f2.TotalMoney
                       };
            }
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        public static void GetOrder(int orderId, out VSendCustomerOrderHeader order, out List<VSendCustomerOrderDetails> details)
        {
            order = OrderHeaderQuery.Where(p => p.OrderId == orderId).FirstOrDefault();
            details = OrderDetailsQuery.Where(p => p.OrderId == orderId).OrderBy(p => p.DetailsIndex).ToList();
        }

        /// <summary>
        /// 单头
        /// </summary>
        public static VSendCustomerOrderHeader GetOrderHeader(int orderId)
        {
            return OrderHeaderQuery.Where(p => p.OrderId == orderId).FirstOrDefault();
        }

        /// <summary>
        /// 单据对应的产品列表（打印用）
        /// </summary>
        public static List<VSendCustomerOrderList> GetOrderList(int orderId)
        {
            return OrderListQuery.Where(p => p.OrderId == orderId).OrderBy(p => p.DetailsIndex).ToList();
        }

        /// <summary>
        /// 产品最近一次的取回记录
        /// </summary>
        public static VSendCustomerOrderList GetList(string serialNumber)
        {
            return OrderListQuery.Where(p => p.SerialNumber == serialNumber).OrderByDescending(p => p.OrderId).FirstOrDefault();
        }

        /// <summary>
        /// 查询客户取回单列表
        /// </summary>
        public static List<VSendCustomerOrderList> GetQueryList(List<int> shopId, List<int> customerAreaId, DateTime? startDt, DateTime? endDt, int? stateId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var query = OrderListQuery;

            //授权店铺检查
            if (!UserManager.IsAdmin)
            {
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                query = query.Where(x => shopItems.Contains(x.ShopId));
            }
            if (shopId != null && shopId.Count > 0)
            {
                query = query.Where(x => shopId.Contains(x.ShopId));
            }
            //-1 为全部地区
            if (customerAreaId != null && customerAreaId.Count > 0 && !customerAreaId.Contains(-1))
            {
                query = query.Where(x => customerAreaId.Contains(x.AreaId.Value));
            }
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
            if (stateId.HasValue && stateId.Value > 0)
            {
                query = query.Where(x => x.StateId == stateId.Value);
            }
            if (searchValue.HasValue())
            {
                query = query.Where(x =>
                    x.OrderCode.Contains(searchValue)
                    || x.CustomerName.Contains(searchValue)
                    || x.CustomerMobile.Contains(searchValue)
                    || x.CustomerUser.Contains(searchValue)
                    || x.CustomerAddress.Contains(searchValue)
                    || x.CustomerWebId.Contains(searchValue)
                    || x.InvoiceNo.Contains(searchValue)
                    || x.OrderUser.Contains(searchValue)
                    || x.ProductGuid.Contains(searchValue)
                    || x.ProductName.Contains(searchValue)
                    || x.BarCode.Contains(searchValue));
            }

            query = query.OrderByDescending(x => x.OrderId).ThenBy(x => x.DetailsIndex);
            var results = new PagedList<VSendCustomerOrderList>(query, pageIndex - 1, pageSize);
            totalCount = results.TotalCount;
            return results;
        }

        /// <summary>
        /// 返回类型对应的取回状态
        /// </summary>
        private static int GetStateId(int returnType)
        {
            switch ((OrderReturnType)returnType)
            {
                case OrderReturnType.Exchanged:
                    return RepairState.SendCust_ExChanged.GetValue();
                case OrderReturnType.Return:
                    return RepairState.SendCust_Return.GetValue();
                default:
                    return CurrentState.GetValue();
            }
        }

        /// <summary>
        /// 新增客户取回单
        /// </summary>
        public static ReturnInfo AddOrder(TSendCustomerOrder order, List<VSendCustomerOrderDetails> details)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            List<string> serialNumbers = details.Select(d => d.SerialNumber).ToList();
            var products = (from s in db.TStockDetails
                            where serialNumbers.Contains(s.SerialNumber)
                            select new { s.SerialNumber, s.ProductGuid, s.StockQuantity }).ToList();
            StringBuilder sb = new StringBuilder();
            foreach (var d in details)
            {
                var p = products.FirstOrDefault(x => x.SerialNumber == d.SerialNumber);
                if (p == null)
                {
                    sb.AppendFormat("商品{0}不存在。\r\n", d.ProductGuid);
                }
                else if (d.CRK != CRK.In.GetValue() && p.StockQuantity <= 0)
                {
                    sb.AppendFormat("商品{0}不在库，不允许取回。\r\n", p.ProductGuid);
                }
            }
            if (sb.Length > 0)
            {
                return new ReturnInfo(-1, sb.ToString());
            }

            VUser user = UserManager.CurrentUser;
            DateTime dtNow = GetServerDateTime();
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    TSendCustomerOrder item = db.TSendCustomerOrder.Create();
                    item.OrderCode = order.OrderCode.HasValue() ? order.OrderCode : GetNewOrderCode();
                    item.OrderDt = order.OrderDt;
                    item.OutWarehouseId = order.OutWarehouseId;
                    item.OutWarehouseName = order.OutWarehouseName;
                    item.InWarehouseId = order.InWarehouseId;
                    item.InWarehouseName = order.InWarehouseName;
                    item.CustomerId = order.CustomerId;
                    item.CustomerName = order.CustomerName;
                    item.CustomerUser = order.CustomerUser;
                    item.CustomerMobile = order.CustomerMobile;
                    item.CustomerAddress = order.CustomerAddress;
                    item.CustomerWebType = order.CustomerWebType;
                    item.CustomerWebId = order.CustomerWebId;
                    item.OrderUser = order.OrderUser;
                    item.TotalQuantity = details.Count;
                    item.Remark = order.Remark;
                    item.CreatedDt = dtNow;
                    item.UpdatedDt = dtNow;
                    item.CreatedUser = user.UserName;
                    item.UpdatedUser = user.UserName;
                    item.CheckState = null;
                    item.Deleted = false;
                    item.ShippingCompanyId = order.ShippingCompanyId;
                    item.ShippingOrderCode = order.ShippingOrderCode;
                    db.TSendCustomerOrder.Add(item);
                    if (db.SaveChanges() != 1)
                    {
                        return new ReturnInfo(-1, "新增取回单失败。");
                    }
                    order.OrderId = item.OrderId;
                    order.OrderCode = item.OrderCode;

                    int index = 1;
                    foreach (VSendCustomerOrderDetails detail in details)
                    {
                        int stateId = detail.StateId > 0 ? detail.StateId : GetStateId(detail.ReturnType);
                        int nextStateId = detail.NextStateId ?? RepairState.Completed.GetValue();
                        TSendCustomerOrderDetails info = db.TSendCustomerOrderDetails.Create();
                        info.DetailsIndex = index++;
                        info.OrderId = item.OrderId;
                        info.SerialNumber = detail.SerialNumber;
                        info.DetailsRemark = detail.DetailsRemark;
                        info.ReturnType = detail.ReturnType;
                        info.FeedbackContent = detail.FeedbackContent;
                        info.RetrievalMode = detail.RetrievalMode;
                        info.RetrieveDt = detail.RetrieveDt == DateTime.MinValue ? order.OrderDt : detail.RetrieveDt;
                        info.CheckState = null;
                        info.Deleted = false;
                        info.CRK = detail.CRK ?? CRK.Out.GetValue();
                        info.StateId = stateId;
                        info.NextStateId = nextStateId;
                        info.HasWarrantyCard = detail.HasWarrantyCard ?? false;
                        info.RepairUserId = detail.RepairUserId;
                        info.RepairUserName = detail.RepairUserName;
                        db.TSendCustomerOrderDetails.Add(info);
                        db.SaveChanges();

                        TStockDetails stock = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == detail.SerialNumber);
                        TRepairState state = RepairStateManager.Get(db, stateId);
                        StateTag tag = new StateTag(item.OrderCode, stock.ProductGuid);
                        ProductStateManager.Update(db, detail.SerialNumber, stock.CommodityType ?? detail.CommodityType, state, nextStateId, detail.PlanCompleteDt, item.CustomerId, item.ShippingCompanyId, item.ShippingOrderCode, tag, detail.DetailsRemark);
                        RepairLogManager.AddSystemLog(db, detail.SerialNumber, (RepairState)stateId, ActionType.New, "");
                    }
                    ts.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (DbEntityValidationException ex)
                {
                    return new ReturnInfo(-1, Utils.GetError(ex));
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 审核：产品交还客户（出库），换回的产品入库
        /// </summary>
        public static ReturnInfo CheckYes(int orderId)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TSendCustomerOrder order = db.TSendCustomerOrder.FirstOrDefault(p => p.OrderId == orderId);
            if (order == null)
            {
                return new ReturnInfo(-3, "单据不存在");
            }
            if (order.CheckState == true)
            {
                return new ReturnInfo(-1, "单据已审核");
            }
            if (order.Deleted)
            {
                return new ReturnInfo(-1, "单据已删除");
            }
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    order.CheckState = true;
                    order.CheckDt = GetServerDateTime();
                    order.CheckUser = UserManager.CurrentUser.UserName;
                    if (db.SaveChanges() <= 0)
                    {
                        return new ReturnInfo(-1, "审核单据失败");
                    }
                    foreach (var d in db.TSendCustomerOrderDetails.Where(p => p.OrderId == orderId && !p.Deleted).ToList())
                    {
                        d.CheckState = true;
                        TStockDetails stock = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == d.SerialNumber);
                        stock.StockQuantity = d.CRK == CRK.In.GetValue() ? stock.Quantity : 0;
                        db.SaveChanges();
                        if (ProductStateManager.CheckYes(db, d.SerialNumber, d.StateId, d.NextStateId).Code != 1)
                        {
                            return new ReturnInfo(-1, "修改产品" + stock.ProductGuid + "状态失败");
                        }
                        RepairLogManager.AddSystemLog(db, d.SerialNumber, (RepairState)d.StateId, ActionType.CheckYes, "");
                    }
                    ts.Complete();
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 审核
        /// </summary>
        public static ReturnInfo Check(int orderId)
        {
            return CheckYes(orderId);
        }

        /// <summary>
        /// 取消审核：产品回到库中
        /// </summary>
        public static ReturnInfo CheckNo(int orderId)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TSendCustomerOrder order = db.TSendCustomerOrder.FirstOrDefault(p => p.OrderId == orderId);
            if (order == null)
            {
                return new ReturnInfo(-3, "单据不存在");
            }
            if (order.CheckState != true)
            {
                return new ReturnInfo(-1, "单据未审核，不能取消");
            }
            var details = db.TSendCustomerOrderDetails.Where(p => p.OrderId == orderId && !p.Deleted).ToList();
            StringBuilder sb = new StringBuilder();
            foreach (var d in details)
            {
                var ps = db.TProductState.FirstOrDefault(p => p.SerialNumber == d.SerialNumber);
                if (ps != null && ps.StateId != d.StateId)
                {
                    sb.AppendFormat("商品{0}已进入“{1}”，不能取消审核。\r\n", d.SerialNumber, ((RepairState)ps.StateId).GetStreamName());
                }
            }
            if (sb.Length > 0)
            {
                return new ReturnInfo(-1, sb.ToString());
            }
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    order.CheckState = false;
                    order.CheckDt = GetServerDateTime();
                    order.CheckUser = UserManager.CurrentUser.UserName;
                    if (db.SaveChanges() <= 0)
                    {
                        return new ReturnInfo(-1, "取消审核失败");
                    }
                    foreach (var d in details)
                    {
                        d.CheckState = false;
                        TStockDetails stock = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == d.SerialNumber);
                        stock.StockQuantity = d.CRK == CRK.In.GetValue() ? 0 : stock.Quantity;
                        db.SaveChanges();
                        if (ProductStateManager.CheckNo(db, d.SerialNumber, d.StateId).Code != 1)
                        {
                            return new ReturnInfo(-1, "修改产品" + stock.ProductGuid + "状态失败");
                        }
                        RepairLogManager.AddSystemLog(db, d.SerialNumber, (RepairState)d.StateId, ActionType.CheckNo, "");
                    }
                    ts.Complete();
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 反审
        /// </summary>
        public static ReturnInfo NoCheck(int orderId)
        {
            return CheckNo(orderId);
        }

        /// <summary>
        /// 删除未审核的单据，产品回到上一状态
        /// </summary>
        public static ReturnInfo DeleteOrder(int orderId)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TSendCustomerOrder order = db.TSendCustomerOrder.FirstOrDefault(p => p.OrderId == orderId);
            if (order == null || order.Deleted)
            {
                return new ReturnInfo(-1, "查询单据" + orderId + "不存在！");
            }
            if (order.CheckState == true)
            {
                return new ReturnInfo(-1, "单据已审核不能删除！");
            }
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    foreach (var d in db.TSendCustomerOrderDetails.Where(p => p.OrderId == orderId && !p.Deleted).ToList())
                    {
                        d.Deleted = true;
                        db.SaveChanges();
                        ProductStateManager.Delete(db, d.SerialNumber);
                        RepairLogManager.AddSystemLog(db, d.SerialNumber, (RepairState)d.StateId, ActionType.Delete, "");
                    }
                    order.Deleted = true;
                    order.DeletedDt = GetServerDateTime();
                    order.DeletedUser = UserManager.CurrentUser.UserName;
                    if (db.SaveChanges() <= 0)
                    {
                        return new ReturnInfo(-1, "删除单据失败！");
                    }
                    ts.Complete();
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 生成单据编号
        /// </summary>
        public static string GetNewOrderCode(int orderId = -1)
        {
            string orderCode;
            do
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.SendCustomerOrder);
            }
            while (ExistsCode(orderId, orderCode));
            return orderCode;
        }

        /// <summary>
        /// 单号是否存在
        /// </summary>
        public static bool ExistsCode(int orderId, string orderCode)
        {
            return DbContextHelper.InsDbContext.TSendCustomerOrder.Any(p => p.OrderId != orderId && p.OrderCode == orderCode);
        }
    }
}
