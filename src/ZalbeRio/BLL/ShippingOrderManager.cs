using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.KuaiDi;
using ZalbeRio.Number;

namespace ZalbeRio.BLL
{
    /// <summary>
    ///     发货单（快递单）与快递状态
    /// </summary>
    public class ShippingOrderManager : BaseManager
    {
        /// <summary>
        ///     已签收的快递状态
        /// </summary>
        private const int SignedState = 3;

        /// <summary>
        ///     单头
        /// </summary>
        private static IQueryable<VShippingOrderHeader> OrderHeaderQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from o in db.TShippingOrder
                       where !o.Deleted
                       select new VShippingOrderHeader
                       {
                           OrderId = o.OrderId,
                           CompanyId = o.CompanyId,
                           CompanyName = o.CompanyName,
                           OrderCode = o.OrderCode,
                           OrderDt = o.OrderDt,
                           ShipOrderCode = o.ShipOrderCode,
                           ObjectType = o.ObjectType,
                           ReceiveCompanyId = o.ReceiveCompanyId,
                           ReceiveCompany = o.ReceiveCompany,
                           ReceiveUser = o.ReceiveUser,
                           ReceiveAddress = o.ReceiveAddress,
                           ReceiveAreaCode = o.ReceiveAreaCode,
                           ReceiveTel = o.ReceiveTel,
                           SendCompanyId = o.SendCompanyId,
                           SendCompany = o.SendCompany,
                           SendUser = o.SendUser,
                           SendTel = o.SendTel,
                           SendAreaCode = o.SendAreaCode,
                           SendAddress = o.SendAddress,
                           TotalMoney = o.TotalMoney,
                           ShopId = o.ShopId,
                           CheckState = o.CheckState,
                           CheckUser = o.CheckUser,
                           CheckDt = o.CheckDt,
                           IsSend = o.IsSend,
                           CreatedDt = o.CreatedDt,
                           UpdatedDt = o.UpdatedDt,
                           CreatedUser = o.CreatedUser,
                           UpdatedUser = o.UpdatedUser,
                           Remark = o.Remark,
                           Deleted = o.Deleted,
                           DeletedDt = o.DeletedDt,
                           DeletedUser = o.DeletedUser
                       };
            }
        }

        /// <summary>
        ///     发货单列表（单头 + 明细）
        /// </summary>
        private static IQueryable<VShippingOrderList> OrderListQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from o in db.TShippingOrder
                       join d in db.TShippingOrderDetails on o.OrderId equals d.OrderId
                       where !o.Deleted && !d.Deleted
                       select new VShippingOrderList
                       {
                           OrderId = o.OrderId,
                           CompanyId = o.CompanyId,
                           CompanyName = o.CompanyName,
                           OrderCode = o.OrderCode,
                           OrderDt = o.OrderDt,
                           ShipOrderCode = o.ShipOrderCode,
                           ReceiveCompanyId = o.ReceiveCompanyId,
                           ReceiveCompany = o.ReceiveCompany,
                           ReceiveUser = o.ReceiveUser,
                           ReceiveAddress = o.ReceiveAddress,
                           ReceiveAreaCode = o.ReceiveAreaCode,
                           ReceiveTel = o.ReceiveTel,
                           SendCompanyId = o.SendCompanyId,
                           SendCompany = o.SendCompany,
                           SendUser = o.SendUser,
                           SendTel = o.SendTel,
                           SendAreaCode = o.SendAreaCode,
                           SendAddress = o.SendAddress,
                           TotalMoney = o.TotalMoney,
                           ShopId = o.ShopId,
                           CheckState = o.CheckState,
                           CheckUser = o.CheckUser,
                           CheckDt = o.CheckDt,
                           IsSend = o.IsSend,
                           CreatedDt = o.CreatedDt,
                           UpdatedDt = o.UpdatedDt,
                           CreatedUser = o.CreatedUser,
                           UpdatedUser = o.UpdatedUser,
                           Remark = o.Remark,
                           Deleted = o.Deleted,
                           DetailsId = d.DetailsId,
                           DetailsIndex = d.DetailsIndex,
                           SerialNumber = d.SerialNumber,
                           DetailsRemark = d.DetailsRemark
                       };
            }
        }

        /// <summary>
        ///     发货单明细（含产品）
        /// </summary>
        public static List<VShippingOrderDetails> Get_VShippingOrderDetails(int orderId)
        {
            var db = DbContextHelper.InsDbContext;
            var q = from d in db.TShippingOrderDetails
                    join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber into sGroup
                    from s2 in sGroup.DefaultIfEmpty()
                    where d.OrderId == orderId && !d.Deleted
                    orderby d.DetailsIndex
                    select new VShippingOrderDetails
                    {
                        DetailsId = d.DetailsId,
                        OrderId = d.OrderId,
                        DetailsIndex = d.DetailsIndex,
                        SerialNumber = d.SerialNumber,
                        CheckState = d.CheckState,
                        DetailsRemark = d.DetailsRemark,
                        ProductGuid = s2.ProductGuid,
                        ProductId = (int?)s2.ProductId ?? 0,
                        ProductName = s2.ProductName,
                        Quantity = (int?)s2.Quantity ?? 0,
                        BarCode = s2.BarCode
                    };
            return q.ToList();
        }

        /// <summary>
        ///     产品的发货记录
        /// </summary>
        public static List<VShippingOrderList> GetList(string serialNumber)
        {
            return OrderListQuery.Where(p => p.SerialNumber == serialNumber).OrderByDescending(p => p.OrderId).ToList();
        }

        /// <summary>
        ///     发货单查询
        /// </summary>
        public static List<VShippingOrderHeader> GetQueryHeaderList(List<int> shopId, int companyId, DateTime? startDt, DateTime? endDt, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var q = OrderHeaderQuery;
            if (!UserManager.IsAdmin)
            {
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                q = q.Where(p => shopItems.Contains(p.ShopId));
            }
            if (shopId != null && shopId.Count > 0)
            {
                q = q.Where(p => shopId.Contains(p.ShopId));
            }
            if (companyId > 0)
            {
                q = q.Where(p => p.CompanyId == companyId);
            }
            if (startDt.HasValue)
            {
                var sDt = startDt.Value.GetStartDateTime();
                q = q.Where(p => p.OrderDt >= sDt);
            }
            if (endDt.HasValue)
            {
                var eDt = endDt.Value.GetEndDateTime();
                q = q.Where(p => p.OrderDt <= eDt);
            }
            if (searchValue.HasValue())
            {
                q = q.Where(p => p.OrderCode.Contains(searchValue)
                    || p.ShipOrderCode.Contains(searchValue)
                    || p.CompanyName.Contains(searchValue)
                    || p.ReceiveCompany.Contains(searchValue)
                    || p.ReceiveUser.Contains(searchValue)
                    || p.ReceiveTel.Contains(searchValue)
                    || p.SendCompany.Contains(searchValue)
                    || p.SendUser.Contains(searchValue)
                    || p.SendTel.Contains(searchValue));
            }
            q = q.OrderByDescending(p => p.OrderId);
            var result = new PagedList<VShippingOrderHeader>(q, pageIndex - 1, pageSize);
            totalCount = result.TotalCount;
            return result;
        }

        /// <summary>
        ///     新增发货单
        /// </summary>
        public static ReturnInfo AddOrder(VShippingOrderHeader order, List<VShippingOrderDetails> details)
        {
            var db = DbContextHelper.InsDbContext;
            using (var ts = new TransactionScope())
            {
                try
                {
                    var item = NewOrder(db, order.CompanyId, order.ShipOrderCode, order.ObjectType, 0);
                    item.OrderDt = order.OrderDt;
                    if (order.OrderCode.HasValue())
                    {
                        item.OrderCode = order.OrderCode;
                    }
                    item.ReceiveCompanyId = order.ReceiveCompanyId;
                    item.ReceiveCompany = order.ReceiveCompany;
                    item.ReceiveUser = order.ReceiveUser;
                    item.ReceiveAddress = order.ReceiveAddress;
                    item.ReceiveAreaCode = order.ReceiveAreaCode;
                    item.ReceiveTel = order.ReceiveTel;
                    item.SendCompanyId = order.SendCompanyId;
                    item.SendCompany = order.SendCompany;
                    item.SendUser = order.SendUser;
                    item.SendTel = order.SendTel;
                    item.SendAreaCode = order.SendAreaCode;
                    item.SendAddress = order.SendAddress;
                    item.TotalMoney = order.TotalMoney;
                    if (order.ShopId > 0)
                    {
                        item.ShopId = order.ShopId;
                    }
                    item.Remark = order.Remark;
                    ReturnInfo ri = AddOrder(db, item, details.Select(d => d.SerialNumber).ToList());
                    if (ri.Code != 1)
                    {
                        return ri;
                    }
                    order.OrderId = item.OrderId;
                    order.OrderCode = item.OrderCode;
                    ts.Complete();
                    return ri;
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        ///     厂商返修单的快递：厂商寄回本店
        /// </summary>
        public static ReturnInfo AddSupplierReturnShippingOrder(ServiceDBEntities db, TSupplierReturnOrder order, List<VSupplierReturnOrderDetails> details)
        {
            //没有快递公司时不生成发货单
            if (!order.ShippingCompanyId.HasValue || order.ShippingCompanyId.Value <= 0)
            {
                return new ReturnInfo(1, "");
            }
            var item = NewOrder(db, order.ShippingCompanyId.Value, order.ShippingOrderCode, ObjectType.Supplier.GetValue(), RepairState.SupplierReturn.GetValue());
            item.OrderDt = order.OrderDt;
            var supplier = db.TSupplier.FirstOrDefault(p => p.SupplierId == order.SupplierId);
            item.SendCompanyId = order.SupplierId;
            item.SendCompany = order.SupplierName;
            item.SendUser = order.SupplierUser;
            item.SendTel = order.SupplierMobile;
            item.SendAddress = order.SupplierAddress;
            item.SendAreaCode = supplier != null ? supplier.PostNo : null;
            var shop = db.TShop.FirstOrDefault(p => p.ShopId == item.ShopId);
            if (shop != null)
            {
                item.ReceiveCompanyId = shop.ShopId;
                item.ReceiveCompany = shop.ShopName;
                item.ReceiveUser = shop.ContactUser;
                item.ReceiveTel = shop.Mobile.HasValue() ? shop.Mobile : shop.Tel;
                item.ReceiveAddress = shop.Address;
                item.ReceiveAreaCode = shop.PostNo;
            }
            item.Remark = order.OrderCode;
            return AddOrder(db, item, details.Select(d => d.SerialNumber).ToList());
        }

        /// <summary>
        ///     新的发货单单头
        /// </summary>
        private static TShippingOrder NewOrder(ServiceDBEntities db, int companyId, string shipOrderCode, int objectType, int productStream)
        {
            var user = UserManager.CurrentUser;
            var now = GetServerDateTime();
            var company = db.TShippingCompany.FirstOrDefault(p => p.CompanyId == companyId);
            var item = db.TShippingOrder.Create();
            item.CompanyId = companyId;
            item.CompanyName = company != null ? company.CompanyName : null;
            item.OrderCode = GetNewOrderCode();
            item.OrderDt = now;
            item.ShipOrderCode = shipOrderCode;
            item.ObjectType = objectType;
            item.ProductStream = productStream;
            item.ShopId = user.ShopId;
            item.TotalMoney = 0;
            item.CheckState = null;
            item.IsSend = false;
            item.CreatedDt = now;
            item.UpdatedDt = now;
            item.CreatedUser = user.UserName;
            item.UpdatedUser = user.UserName;
            item.Deleted = false;
            item.State = 0;
            item.ShippingUpdateDt = now;
            return item;
        }

        /// <summary>
        ///     保存单头与明细
        /// </summary>
        private static ReturnInfo AddOrder(ServiceDBEntities db, TShippingOrder item, List<string> serialNumbers)
        {
            db.TShippingOrder.Add(item);
            if (db.SaveChanges() != 1)
            {
                return new ReturnInfo(-1, "新增发货单失败。");
            }
            int index = 1;
            foreach (var sn in serialNumbers)
            {
                var d = db.TShippingOrderDetails.Create();
                d.OrderId = item.OrderId;
                d.DetailsIndex = index++;
                d.SerialNumber = sn;
                d.CheckState = null;
                d.Deleted = false;
                db.TShippingOrderDetails.Add(d);
            }
            db.SaveChanges();
            return new ReturnInfo(1, "");
        }

        /// <summary>
        ///     删除发货单
        /// </summary>
        public static ReturnInfo DeleteOrder(int orderId)
        {
            var db = DbContextHelper.InsDbContext;
            var order = db.TShippingOrder.FirstOrDefault(p => p.OrderId == orderId && !p.Deleted);
            if (order == null)
            {
                return new ReturnInfo(-1, "发货单不存在！");
            }
            if (order.CheckState == true)
            {
                return new ReturnInfo(-1, "发货单已审核不能删除！");
            }
            using (var ts = new TransactionScope())
            {
                foreach (var d in db.TShippingOrderDetails.Where(p => p.OrderId == orderId).ToList())
                {
                    d.Deleted = true;
                }
                order.Deleted = true;
                order.DeletedDt = GetServerDateTime();
                order.DeletedUser = UserManager.CurrentUser.UserName;
                if (db.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "删除发货单失败！");
                }
                ts.Complete();
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        ///     生成单据编号
        /// </summary>
        public static string GetNewOrderCode(int orderId = -1)
        {
            string orderCode;
            do
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.ShippingOrder);
            }
            while (DbContextHelper.InsDbContext.TShippingOrder.Any(p => p.OrderId != orderId && p.OrderCode == orderCode));
            return orderCode;
        }

        /// <summary>
        ///     是否需要（可以）查询快递状态：有快递单号且尚未签收
        /// </summary>
        public static bool IsCanGetShippingOrderState(int orderId)
        {
            var order = DbContextHelper.InsDbContext.TShippingOrder.FirstOrDefault(p => p.OrderId == orderId && !p.Deleted);
            return order != null && order.ShipOrderCode.HasValue() && order.State != SignedState;
        }

        /// <summary>
        ///     发货单的快递公司
        /// </summary>
        public static TShippingCompany GetShippingComapany(int orderId)
        {
            var db = DbContextHelper.InsDbContext;
            return (from o in db.TShippingOrder
                    join c in db.TShippingCompany on o.CompanyId equals c.CompanyId
                    where o.OrderId == orderId
                    select c).FirstOrDefault();
        }

        /// <summary>
        ///     保存查询到的快递状态（替换原有记录）
        /// </summary>
        public static ReturnInfo AddShippingOrderState(int orderId, ExpressStack<KuaiDi.Data> state)
        {
            var db = DbContextHelper.InsDbContext;
            var order = db.TShippingOrder.FirstOrDefault(p => p.OrderId == orderId);
            if (order == null)
            {
                return new ReturnInfo(-1, "发货单不存在！");
            }
            using (var ts = new TransactionScope())
            {
                foreach (var old in db.TShippingOrderStatus.Where(p => p.OrderId == orderId).ToList())
                {
                    db.TShippingOrderStatus.Remove(old);
                }
                var now = GetServerDateTime();
                if (state.data != null)
                {
                    foreach (var d in state.data)
                    {
                        var item = db.TShippingOrderStatus.Create();
                        item.OrderId = orderId;
                        item.time = d.time.ToDateTime(now);
                        item.ftime = d.ftime.ToDateTime(item.time);
                        item.context = d.context;
                        item.CreatedDt = now;
                        db.TShippingOrderStatus.Add(item);
                    }
                }
                order.State = state.state.ToInt(order.State);
                order.ShippingUpdateDt = now;
                db.SaveChanges();
                ts.Complete();
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        ///     发货单单头
        /// </summary>
        public static VShippingOrderHeader GetOrder(int orderId)
        {
            return OrderHeaderQuery.FirstOrDefault(p => p.OrderId == orderId);
        }

        /// <summary>
        ///     审核（ActionType.CheckYes）或弃审（ActionType.CheckNo）发货单
        /// </summary>
        public static ReturnInfo SetCheckNoOrYes(int orderId, ActionType actionType)
        {
            var db = DbContextHelper.InsDbContext;
            var order = db.TShippingOrder.FirstOrDefault(p => p.OrderId == orderId && !p.Deleted);
            if (order == null)
            {
                return new ReturnInfo(-1, "发货单不存在！");
            }
            bool check = actionType == ActionType.CheckYes;
            if ((order.CheckState == true) == check)
            {
                return new ReturnInfo(-1, check ? "发货单已审核！" : "发货单尚未审核！");
            }
            order.CheckState = check;
            order.CheckDt = GetServerDateTime();
            order.CheckUser = UserManager.CurrentUser.UserName;
            foreach (var d in db.TShippingOrderDetails.Where(p => p.OrderId == orderId && !p.Deleted).ToList())
            {
                d.CheckState = check;
            }
            db.SaveChanges();
            return new ReturnInfo(1, "");
        }

        /// <summary>
        ///     快递状态记录
        /// </summary>
        /// <param name="orderby">是否按编号排序，否则按时间倒序</param>
        public static List<TShippingOrderStatus> GetShippingOrderStateList(int orderId, bool orderby = true)
        {
            var q = DbContextHelper.InsDbContext.TShippingOrderStatus.Where(p => p.OrderId == orderId);
            q = orderby ? q.OrderBy(p => p.StateId) : q.OrderByDescending(p => p.time);
            return q.ToList();
        }
    }
}
