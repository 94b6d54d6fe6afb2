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
    /// 送修厂商单管理
    /// </summary>
    public partial class SendSuppOrderManager : BaseListManager
    {
        private static RepairState CurrentState = RepairState.SendSupplier;

        /// <summary>
        /// 打印数据表名
        /// </summary>
        public const string PRINTTABLENAME = "SendSupplierOrder";

        /// <summary>
        /// 单头（含厂商地区、门店、快递公司）
        /// </summary>
        private static IQueryable<VSendSupplierOrderHeader> OrderHeaderQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from o in db.TSendSupplierOrder
                       join sp in db.TSupplier on o.SupplierId equals sp.SupplierId into spGroup
                       from sp2 in spGroup.DefaultIfEmpty()
                       join a in db.TBaseCategoryInfo on sp2.AreaId equals a.CategoryId into aGroup
                       from a2 in aGroup.DefaultIfEmpty()
                       join w in db.TWarehouse on o.WarehouseId equals w.WarehouseId into wGroup
                       from w2 in wGroup.DefaultIfEmpty()
                       join sh in db.TShop on w2.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       join c in db.TShippingCompany on o.ShippingCompanyId equals c.CompanyId into cGroup
                       from c2 in cGroup.DefaultIfEmpty()
                       where !o.Deleted
                       select new VSendSupplierOrderHeader()
                       {
                           OrderId = o.OrderId,
                           OrderCode = o.OrderCode,
                           OrderDt = o.OrderDt,
                           SupplierId = o.SupplierId,
                           SupplierName = o.SupplierName,
                           SupplierUser = o.SupplierUser,
                           SupplierMobile = o.SupplierMobile,
                           SupplierAddress = o.SupplierAddress,
                           SupplierAreaName = a2.CategoryName,
                           TotalQuantity = o.TotalQuantity,
                           OrderUser = o.OrderUser,
                           ShopId = (int?)w2.ShopId ?? 0,
                           ShopName = sh2.ShopName,
                           WarehouseId = o.WarehouseId,
                           WarehouseName = o.WarehouseName,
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
        public static IQueryable<VSendSupplierOrderDetails> OrderDetailsQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from d in db.TSendSupplierOrderDetails
                       join o in db.TSendSupplierOrder on d.OrderId equals o.OrderId
                       join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                       join p in db.TProduct on s.ProductId equals p.ProductId into pGroup
                       from p2 in pGroup.DefaultIfEmpty()
                       join ps in db.TProductState on d.SerialNumber equals ps.SerialNumber into psGroup
                       from ps2 in psGroup.DefaultIfEmpty()
                       join sh in db.TShop on s.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       join wr in db.TBaseInfo on d.WarrantyId equals wr.InfoId into wrGroup
                       from wr2 in wrGroup.DefaultIfEmpty()
                       join rm in db.TBaseInfo on d.ReceiveModeId equals rm.InfoId into rmGroup
                       from rm2 in rmGroup.DefaultIfEmpty()
                       where !d.Deleted
                       select new VSendSupplierOrderDetails()
                       {
                           DetailsId = d.DetailsId,
                           DetailsIndex = d.DetailsIndex,
                           OrderId = d.OrderId,
                           SerialNumber = d.SerialNumber,
                           SendDt = d.SendDt,
                           WarrantyId = d.WarrantyId,
                           WarrantyName = wr2.InfoName,
                           ServiceLevel = d.ServiceLevel,
                           ProductConfig = d.ProductConfig,
                           ProductAddend = d.ProductAddend,
                           ProductProblems = d.ProductProblems,
                           ReceiveModeId = d.ReceiveModeId,
                           ReceiveModeName = rm2.InfoName,
                           DetailsRemark = d.DetailsRemark,
                           CheckState = d.CheckState,
                           SendTimes = d.SendTimes,
                           IsReturn = d.IsReturn,
                           NextStateId = d.NextStateId,
                           NextStateName = ps2.NextStateName,
                           IsRemind = (bool?)ps2.IsRemind ?? false,
                           PlanCompleteDt = ps2.PlanCompleteDt,
                           ShippingCompanyId = o.ShippingCompanyId,
                           ShippingOrderCode = o.ShippingOrderCode,
                           WarehouseId = o.WarehouseId,
                           WarehouseName = o.WarehouseName,
                           ShopId = s.ShopId,
                           ShopName = sh2.ShopName,
                           ProductGuid = s.ProductGuid,
                           ProductId = s.ProductId,
                           ProductName = s.ProductName,
                           ModelName = p2.ModelName,
                           StockQuantity = s.StockQuantity,
                           Quantity = s.Quantity,
                           Price = s.Price,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           ExpirationDate = s.ExpirationDate,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           CommodityType = s.CommodityType ?? 1,
                           CreatedDt = s.CreatedDt,
                           CreatedUser = s.CreatedUser
                       };
            }
        }

        /// <summary>
        /// 送修厂商单列表（单据 + 明细 + 库存产品 + 产品状态）
        /// </summary>
        private static IQueryable<VSendSupplierOrderList> OrderListQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from o in db.TSendSupplierOrder
                       join d in db.TSendSupplierOrderDetails on o.OrderId equals d.OrderId
                       join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                       join p in db.TProduct on s.ProductId equals p.ProductId into pGroup
                       from p2 in pGroup.DefaultIfEmpty()
                       join ps in db.TProductState on d.SerialNumber equals ps.SerialNumber into psGroup
                       from ps2 in psGroup.DefaultIfEmpty()
                       join sp in db.TSupplier on o.SupplierId equals sp.SupplierId into spGroup
                       from sp2 in spGroup.DefaultIfEmpty()
                       join a in db.TBaseCategoryInfo on sp2.AreaId equals a.CategoryId into aGroup
                       from a2 in aGroup.DefaultIfEmpty()
                       join c in db.TBaseCategoryInfo on sp2.CategoryId equals c.CategoryId into cGroup
                       from c2 in cGroup.DefaultIfEmpty()
                       join sh in db.TShop on s.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       join wr in db.TBaseInfo on d.WarrantyId equals wr.InfoId into wrGroup
                       from wr2 in wrGroup.DefaultIfEmpty()
                       join rm in db.TBaseInfo on d.ReceiveModeId equals rm.InfoId into rmGroup
                       from rm2 in rmGroup.DefaultIfEmpty()
                       join f in db.TProductFee on new { d.SerialNumber, ObjectType = (int)ObjectType.Supplier } equals new { f.SerialNumber, f.ObjectType } into fGroup
                       from f2 in fGroup.DefaultIfEmpty()
                       where !o.Deleted && !d.Deleted
                       select new VSendSupplierOrderList()
                       {
                           OrderId = o.OrderId,
                           OrderCode = o.OrderCode,
                           OrderDt = o.OrderDt,
                           SupplierId = o.SupplierId,
                           SupplierName = o.SupplierName,
                           SupplierUser = o.SupplierUser,
                           SupplierMobile = o.SupplierMobile,
                           SupplierAddress = o.SupplierAddress,
                           AreaId = (int?)sp2.AreaId ?? 0,
                           AreaName = a2.CategoryName,
                           CategoryId = (int?)sp2.CategoryId ?? 0,
                           CategoryName = c2.CategoryName,
                           TotalQuantity = o.TotalQuantity,
                           OrderUser = o.OrderUser,
                           WarehouseId = o.WarehouseId,
                           WarehouseName = o.WarehouseName,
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
                           DetailsId = d.DetailsId,
                           DetailsIndex = d.DetailsIndex,
                           DetailsRemark = d.DetailsRemark,
                           SerialNumber = d.SerialNumber,
                           SendDt = d.SendDt,
                           WarrantyId = d.WarrantyId,
                           WarrantyName = wr2.InfoName,
                           ServiceLevel = d.ServiceLevel,
                           ProductConfig = d.ProductConfig,
                           ProductAddend = d.ProductAddend,
                           ProductProblems = d.ProductProblems,
                           ReceiveModeId = d.ReceiveModeId,
                           ReceiveModeName = rm2.InfoName,
                           SendTimes = d.SendTimes,
                           IsReturn = d.IsReturn,
                           OrderStateId = d.StateId,
                           OrderNextStateId = d.NextStateId,
                           StateId = (int?)ps2.StateId ?? 0,
                           NextStateId = ps2.NextStateId ?? 0,
                           IsRemind = (bool?)ps2.IsRemind ?? false,
                           PlanCompleteDt = ps2.PlanCompleteDt,
                           RepairCheckState = ps2.CheckState,
                           ShopId = s.ShopId,
                           ShopName = sh2.ShopName,
                           ProductGuid = s.ProductGuid,
                           ProductId = s.ProductId,
                           ProductName = s.ProductName,
                           ModelName = p2.ModelName,
                           StockQuantity = s.StockQuantity,
                           Quantity = s.Quantity,
                           Price = s.Price,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           ExpirationDate = s.ExpirationDate,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           CommodityType = s.CommodityType ?? 1,
                           ReceivablePayable = (decimal?)f2.ReceivablePayable ?? 0,
                           ReceivedPaid = (decimal?)f2.ReceivedPaid ?? 0,
                           NotTotalMoney = (decimal?)f2.TotalMoney ?? 0
                       };
            }
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        public static void GetOrder(int orderId, out VSendSupplierOrderHeader order, out List<VSendSupplierOrderDetails> details)
        {
            order = OrderHeaderQuery.Where(p => p.OrderId == orderId).FirstOrDefault();
            details = OrderDetailsQuery.Where(p => p.OrderId == orderId).OrderBy(p => p.DetailsIndex).ToList();
        }

        /// <summary>
        /// 单头
        /// </summary>
        public static VSendSupplierOrderHeader GetOrderHeader(int orderId)
        {
            return OrderHeaderQuery.Where(p => p.OrderId == orderId).FirstOrDefault();
        }

        /// <summary>
        /// 按单号取单头
        /// </summary>
        public static VSendSupplierOrderHeader GetOrderHeader(string orderCode)
        {
            return OrderHeaderQuery.Where(p => p.OrderCode == orderCode).FirstOrDefault();
        }

        /// <summary>
        /// 单据对应的产品列表（打印用）
        /// </summary>
        public static List<VSendSupplierOrderList> GetOrderList(VSendSupplierOrderHeader order)
        {
            return OrderListQuery.Where(p => p.OrderId == order.OrderId).OrderBy(p => p.DetailsIndex).ToList();
        }

        /// <summary>
        /// 产品最近一次的送修记录
        /// </summary>
        public static VSendSupplierOrderList GetList(string serialNumber)
        {
            return OrderListQuery.Where(p => p.SerialNumber == serialNumber).OrderByDescending(p => p.OrderId).FirstOrDefault();
        }

        /// <summary>
        /// 查询送修厂商单列表
        /// </summary>
        public static List<VSendSupplierOrderList> GetQueryList(List<int> shopId, List<int> supplierAreaId, DateTime? startDt, DateTime? endDt, string searchValue, int pageIndex, int pageSize, out int totalCount)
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
            if (supplierAreaId != null && supplierAreaId.Count > 0 && !supplierAreaId.Contains(-1))
            {
                query = query.Where(x => supplierAreaId.Contains(x.AreaId));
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
            if (searchValue.HasValue())
            {
                query = query.Where(x =>
                    x.OrderCode.Contains(searchValue)
                    || x.SupplierName.Contains(searchValue)
                    || x.SupplierMobile.Contains(searchValue)
                    || x.SupplierUser.Contains(searchValue)
                    || x.SupplierAddress.Contains(searchValue)
                    || x.InvoiceNo.Contains(searchValue)
                    || x.OrderUser.Contains(searchValue)
                    || x.ProductGuid.Contains(searchValue)
                    || x.ProductName.Contains(searchValue)
                    || x.BarCode.Contains(searchValue));
            }

            query = query.OrderByDescending(x => x.OrderId).ThenBy(x => x.DetailsIndex);
            var results = new PagedList<VSendSupplierOrderList>(query, pageIndex - 1, pageSize);
            totalCount = results.TotalCount;
            return results;
        }

        /// <summary>
        /// 厂商应收应付的产品（收付款单选择用）
        /// </summary>
        public static List<VFullOrderList> GetSupplierReceiveAndPaymentList(int? supplierId, bool isAllowShowZero, string searchValue)
        {
            var db = DbContextHelper.InsDbContext;
            int objectType = ObjectType.Supplier.GetValue();
            var query = from f in db.TProductFee
                        join s in db.TStockDetails on f.SerialNumber equals s.SerialNumber
                        join sp in db.TSupplier on f.ObjectId equals sp.SupplierId into spGroup
                        from sp2 in spGroup.DefaultIfEmpty()
                        where f.ObjectType == objectType
                        select new VFullOrderList()
                        {
                            SerialNumber = s.SerialNumber,
                            ProductGuid = s.ProductGuid,
                            ProductId = s.ProductId,
                            ProductName = s.ProductName,
                            BarCode = s.BarCode,
                            InvoiceNo = s.InvoiceNo,
                            Quantity = s.Quantity,
                            StockQuantity = s.StockQuantity,
                            Price = s.Price,
                            BuyDt = s.BuyDt,
                            SaleDt = s.SaleDt,
                            SendTimes = s.SendTimes,
                            GoodType = s.GoodType,
                            CommodityType = s.CommodityType ?? 1,
                            ShopId = s.ShopId,
                            WarehouseId = s.WarehouseId,
                            SupplierId = f.ObjectId,
                            SupplierName = sp2.SupplierName,
                            SupplierUser = sp2.ContactUser,
                            SupplierMobile = sp2.Mobile,
                            SupplierAddress = sp2.Address,
                            ObjectName = sp2.SupplierName,
                            ReceivablePayable = f.ReceivablePayable,
                            ReceivedPaid = f.ReceivedPaid,
                            NotTotalMoney = f.TotalMoney
                        };

            if (supplierId.HasValue && supplierId.Value > 0)
            {
                query = query.Where(x => x.SupplierId == supplierId.Value);
            }
            if (!isAllowShowZero)
            {
                query = query.Where(x => x.NotTotalMoney != 0);
            }
            if (searchValue.HasValue())
            {
                query = query.Where(x => x.ProductGuid.Contains(searchValue)
                    || x.ProductName.Contains(searchValue)
                    || x.BarCode.Contains(searchValue)
                    || x.SupplierName.Contains(searchValue));
            }
            return query.OrderBy(x => x.SupplierId).ThenBy(x => x.ProductGuid).ToList();
        }

        /// <summary>
        /// 新增送修厂商单
        /// </summary>
        public static ReturnInfo AddOrder(TSendSupplierOrder order, List<VSendSupplierOrderDetails> details)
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
                else if (p.StockQuantity <= 0)
                {
                    sb.AppendFormat("商品{0}不在库，不允许送修。\r\n", p.ProductGuid);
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
                    TSendSupplierOrder item = db.TSendSupplierOrder.Create();
                    item.OrderCode = order.OrderCode.HasValue() ? order.OrderCode : GetNewOrderCode();
                    item.OrderDt = order.OrderDt;
                    item.WarehouseId = order.WarehouseId;
                    item.WarehouseName = order.WarehouseName;
                    item.SupplierId = order.SupplierId;
                    item.SupplierName = order.SupplierName;
                    item.SupplierUser = order.SupplierUser;
                    item.SupplierMobile = order.SupplierMobile;
                    item.SupplierAddress = order.SupplierAddress;
                    item.TotalQuantity = details.Count;
                    item.OrderUser = order.OrderUser;
                    item.Remark = order.Remark;
                    item.CreatedDt = dtNow;
                    item.UpdatedDt = dtNow;
                    item.CreatedUser = user.UserName;
                    item.UpdatedUser = user.UserName;
                    item.CheckState = null;
                    item.Deleted = false;
                    item.ShippingCompanyId = order.ShippingCompanyId;
                    item.ShippingOrderCode = order.ShippingOrderCode;
                    db.TSendSupplierOrder.Add(item);
                    if (db.SaveChanges() != 1)
                    {
                        return new ReturnInfo(-1, "新增送修单失败。");
                    }
                    order.OrderId = item.OrderId;
                    order.OrderCode = item.OrderCode;

                    ReturnInfo ri = AddOrderDetails(db, item, details);
                    if (ri.Code != 1)
                    {
                        return ri;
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
        /// 新增明细并把产品转入送修状态
        /// </summary>
        private static ReturnInfo AddOrderDetails(ServiceDBEntities db, TSendSupplierOrder order, List<VSendSupplierOrderDetails> details)
        {
            TRepairState state = RepairStateManager.Get(db, CurrentState.GetValue());
            int index = 1;
            foreach (VSendSupplierOrderDetails detail in details)
            {
                int sendTimes = db.TSendSupplierOrderDetails.Count(a => a.SerialNumber == detail.SerialNumber && a.Deleted == false) + 1;
                int nextStateId = detail.NextStateId ?? RepairState.SupplierReturn.GetValue();

                TSendSupplierOrderDetails info = db.TSendSupplierOrderDetails.Create();
                info.DetailsIndex = index++;
                info.OrderId = order.OrderId;
                info.SerialNumber = detail.SerialNumber;
                info.SendDt = detail.SendDt == DateTime.MinValue ? order.OrderDt : detail.SendDt;
                info.WarrantyId = detail.WarrantyId;
                info.ServiceLevel = detail.ServiceLevel ?? 0;
                info.ProductConfig = detail.ProductConfig;
                info.ProductAddend = detail.ProductAddend;
                info.ProductProblems = detail.ProductProblems;
                info.ReceiveModeId = detail.ReceiveModeId;
                info.DetailsRemark = detail.DetailsRemark;
                info.CheckState = null;
                info.Deleted = false;
                info.SendTimes = sendTimes;
                info.IsReturn = false;
                info.StateId = CurrentState.GetValue();
                info.NextStateId = nextStateId;
                db.TSendSupplierOrderDetails.Add(info);
                db.SaveChanges();

                TStockDetails stock = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == detail.SerialNumber);
                stock.SendTimes = sendTimes;
                db.SaveChanges();

                StateTag tag = new StateTag(order.OrderCode, detail.ProductGuid);
                ProductStateManager.Update(db, detail.SerialNumber, stock.CommodityType ?? detail.CommodityType, state, nextStateId, detail.PlanCompleteDt, order.SupplierId, order.ShippingCompanyId, order.ShippingOrderCode, tag, detail.DetailsRemark);
                ProductFeeManager.AddFeeTotal(db, ObjectType.Supplier, order.SupplierId, detail.SerialNumber);
                RepairLogManager.AddSystemLog(db, detail.SerialNumber, CurrentState, ActionType.New, "");
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 审核：产品出库送往厂商
        /// </summary>
        public static ReturnInfo CheckYes(int orderId)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TSendSupplierOrder order = db.TSendSupplierOrder.FirstOrDefault(p => p.OrderId == orderId);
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
                    foreach (var d in db.TSendSupplierOrderDetails.Where(p => p.OrderId == orderId && !p.Deleted).ToList())
                    {
                        d.CheckState = true;
                        TStockDetails stock = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == d.SerialNumber);
                        stock.StockQuantity = 0;
                        db.SaveChanges();
                        ReturnInfo ri = ProductStateManager.CheckYes(db, d.SerialNumber, CurrentState.GetValue(), d.NextStateId);
                        if (ri.Code != 1)
                        {
                            return new ReturnInfo(-1, "修改产品" + stock.ProductGuid + "状态失败");
                        }
                        RepairLogManager.AddSystemLog(db, d.SerialNumber, CurrentState, ActionType.CheckYes, "");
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
        /// 审核并返回结果
        /// </summary>
        public static ReturnInfo GetCheckYesResult(int orderId)
        {
            return CheckYes(orderId);
        }

        /// <summary>
        /// 取消审核：产品回到库中
        /// </summary>
        public static ReturnInfo CheckNo(int orderId)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TSendSupplierOrder order = db.TSendSupplierOrder.FirstOrDefault(p => p.OrderId == orderId);
            if (order == null)
            {
                return new ReturnInfo(-3, "单据不存在");
            }
            if (order.CheckState != true)
            {
                return new ReturnInfo(-1, "单据未审核，不能取消");
            }
            var details = db.TSendSupplierOrderDetails.Where(p => p.OrderId == orderId && !p.Deleted).ToList();
            List<string> serialNumbers = details.Select(d => d.SerialNumber).ToList();
            var moved = (from ps in db.TProductState
                         join s in db.TStockDetails on ps.SerialNumber equals s.SerialNumber
                         where serialNumbers.Contains(ps.SerialNumber) && ps.StateId != (int)RepairState.SendSupplier
                         select new { s.ProductGuid, ps.StateId }).ToList();
            if (moved.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var m in moved)
                {
                    sb.AppendFormat("商品{0}已进入“{1}”，不能取消审核。\r\n", m.ProductGuid, ((RepairState)m.StateId).GetStreamName());
                }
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
                        stock.StockQuantity = stock.Quantity;
                        db.SaveChanges();
                        if (ProductStateManager.CheckNo(db, d.SerialNumber, CurrentState.GetValue()).Code != 1)
                        {
                            return new ReturnInfo(-1, "修改产品" + stock.ProductGuid + "状态失败");
                        }
                        RepairLogManager.AddSystemLog(db, d.SerialNumber, CurrentState, ActionType.CheckNo, "");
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
        /// 删除未审核的单据，产品回到上一状态
        /// </summary>
        public static ReturnInfo DeleteOrder(int orderId)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TSendSupplierOrder order = db.TSendSupplierOrder.FirstOrDefault(p => p.OrderId == orderId);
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
                    foreach (var d in db.TSendSupplierOrderDetails.Where(p => p.OrderId == orderId && !p.Deleted).ToList())
                    {
                        d.Deleted = true;
                        db.SaveChanges();
                        ProductStateManager.Delete(db, d.SerialNumber);
                        RepairLogManager.AddSystemLog(db, d.SerialNumber, CurrentState, ActionType.Delete, "");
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
        /// 批量复制：把一台产品的送修明细另开一张单送往指定厂商，结果记入日志
        /// </summary>
        public static void BatchCopyForEachWriteSupplier(VSendSupplierOrderDetails item, int index, int total, StringBuilder log, int supplierId)
        {
            VSupplier supplier = SupplierManager.Get(supplierId);
            VSendSupplierOrderHeader source = GetOrderHeader(item.OrderId);
            if (supplier == null || source == null)
            {
                log.AppendFormat("[{0}/{1}] {2}：厂商或原单据不存在\r\n", index, total, item.ProductGuid);
                return;
            }
            TSendSupplierOrder order = new TSendSupplierOrder();
            order.OrderDt = GetServerDateTime();
            order.WarehouseId = source.WarehouseId;
            order.WarehouseName = source.WarehouseName;
            order.SupplierId = supplier.SupplierId;
            order.SupplierName = supplier.SupplierName;
            order.SupplierUser = supplier.ContactUser;
            order.SupplierMobile = supplier.Mobile;
            order.SupplierAddress = supplier.Address;
            order.OrderUser = UserManager.CurrentUser.UserName;
            order.Remark = "复制自" + source.OrderCode;
            ReturnInfo ri = AddOrder(order, new List<VSendSupplierOrderDetails> { item });
            log.AppendFormat("[{0}/{1}] {2}：{3}\r\n", index, total, item.ProductGuid, ri.Code == 1 ? "已复制到单据" + order.OrderCode : ri.Message);
        }

        /// <summary>
        /// 生成单据编号
        /// </summary>
        public static string GetNewOrderCode(int orderId = -1)
        {
            string orderCode;
            do
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.SendSupplierOrder);
            }
            while (ExistsCode(orderId, orderCode));
            return orderCode;
        }

        /// <summary>
        /// 单号是否存在
        /// </summary>
        public static bool ExistsCode(int orderId, string orderCode)
        {
            return DbContextHelper.InsDbContext.TSendSupplierOrder.Any(p => p.OrderId != orderId && p.OrderCode == orderCode);
        }
    }
}
