using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Transactions;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.Number;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 销售单管理
    /// </summary>
    public class SaleOrderManager : BaseListManager
    {
        /// <summary>
        /// 销售单列表（单头 + 明细 + 产品）
        /// </summary>
        private static IQueryable<VSaleOrderList> OrderListQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from o in db.TSaleOrder
                       join d in db.TSaleOrderDetails on o.OrderId equals d.OrderId
                       join p in db.TProduct on d.ProductId equals p.ProductId into pGroup
                       from p2 in pGroup.DefaultIfEmpty()
                       join sh in db.TShop on o.ShopId equals sh.ShopId into shGroup
                       from sh2 in shGroup.DefaultIfEmpty()
                       where !o.Deleted
                       select new VSaleOrderList
                       {
                           OrderId = o.OrderId,
                           OrderCode = o.OrderCode,
                           OrderNO = o.OrderNO,
                           OrderDt = o.OrderDt,
                           ShippingOrderCode = o.ShippingOrderCode,
                           CustomerId = o.CustomerId,
                           CustomerName = o.CustomerName,
                           CustomerUser = o.CustomerUser,
                           CustomerMobile = o.CustomerMobile,
                           CustomerAddress = o.CustomerAddress,
                           CustomerWebType = o.CustomerWebType,
                           CustomerWebId = o.CustomerWebId,
                           WarehouseId = o.WarehouseId,
                           WarehouseName = o.WarehouseName,
                           TotalQuantity = o.TotalQuantity,
                           ShopId = o.ShopId,
                           ShopName = sh2.ShopName,
                           Remark = o.Remark,
                           CreatedDt = o.CreatedDt,
                           UpdatedDt = o.UpdatedDt,
                           CreatedUser = o.CreatedUser,
                           UpdatedUser = o.UpdatedUser,
                           OrderUser = o.OrderUser,
                           CheckState = o.CheckState,
                           CheckUser = o.CheckUser,
                           CheckDt = o.CheckDt,
                           DeletedDt = o.DeletedDt,
                           DeletedUser = o.DeletedUser,
                           DetailsId = d.DetailsId,
                           DetailsIndex = d.DetailsIndex,
                           ProductId = d.ProductId,
                           ProductCode = p2.ProductCode,
                           ProductName = p2.ProductName,
                           SerialNumber = d.SerialNumber,
                           BatchNo = d.BatchNo,
                           BarCode = d.BarCode,
                           ProduceDt = d.ProduceDt,
                           SaleDt = d.SaleDt,
                           ExpirationDate = d.ExpirationDate,
                           Quantity = d.Quantity,
                           Price = d.Price,
                           TotalMoney = d.TotalMoney,
                           DetailsRemark = d.DetailsRemark
                       };
            }
        }

        /// <summary>
        /// 按条码（或序列号）取最近的销售记录
        /// </summary>
        public static VSaleOrderList SaleOrderList_GetByPrimaryKey(string barCode)
        {
            return OrderListQuery.Where(p => p.BarCode == barCode || p.SerialNumber == barCode)
                .OrderByDescending(p => p.OrderId).FirstOrDefault();
        }

        /// <summary>
        /// 检查明细中的条码是否已销售过
        /// </summary>
        public static ReturnInfo GetExistsBarCode(List<VSaleOrderDetails> details)
        {
            List<string> barCodes = details.Where(d => d.BarCode.HasValue()).Select(d => d.BarCode).ToList();
            var exists = OrderListQuery
                .Where(d => barCodes.Contains(d.BarCode))
                .Select(d => d.BarCode).Distinct().ToList();
            if (exists.Count > 0)
            {
                return new ReturnInfo(-1, string.Join(",", exists));
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 新增销售单
        /// </summary>
        public static ReturnInfo AddOrder(TSaleOrder order, List<VSaleOrderDetails> details)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            VUser user = UserManager.CurrentUser;
            DateTime dtNow = GetServerDateTime();
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    TSaleOrder item = db.TSaleOrder.Create();
                    item.OrderCode = order.OrderCode.HasValue() ? order.OrderCode : GetNewOrderCode();
                    item.OrderDt = order.OrderDt;
                    item.OrderNO = order.OrderNO;
                    item.ShippingOrderCode = order.ShippingOrderCode;
                    item.TotalQuantity = details.Sum(d => d.Quantity);
                    item.TotalMoney = details.Sum(d => d.TotalMoney);
                    item.CustomerId = order.CustomerId;
                    item.CustomerName = order.CustomerName;
                    item.CustomerUser = order.CustomerUser;
                    item.CustomerMobile = order.CustomerMobile;
                    item.CustomerAddress = order.CustomerAddress;
                    item.CustomerWebType = order.CustomerWebType;
                    item.CustomerWebId = order.CustomerWebId;
                    item.WarehouseId = order.WarehouseId;
                    item.WarehouseName = order.WarehouseName;
                    item.ShopId = order.ShopId > 0 ? order.ShopId : user.ShopId;
                    item.OrderUser = order.OrderUser;
                    item.Remark = order.Remark;
                    item.CreatedDt = dtNow;
                    item.UpdatedDt = dtNow;
                    item.CreatedUser = user.UserName;
                    item.UpdatedUser = user.UserName;
                    item.CheckState = null;
                    item.Deleted = false;
                    db.TSaleOrder.Add(item);
                    if (db.SaveChanges() != 1)
                    {
                        return new ReturnInfo(-1, "新增销售单失败。");
                    }
                    order.OrderId = item.OrderId;
                    order.OrderCode = item.OrderCode;

                    int index = 1;
                    foreach (VSaleOrderDetails d in details)
                    {
                        TSaleOrderDetails info = db.TSaleOrderDetails.Create();
                        info.OrderId = item.OrderId;
                        info.DetailsIndex = index++;
                        info.ProductId = d.ProductId;
                        info.SerialNumber = d.SerialNumber;
                        info.BarCode = d.BarCode;
                        info.BatchNo = d.BatchNo;
                        info.ProduceDt = d.ProduceDt;
                        info.SaleDt = d.SaleDt;
                        info.ExpirationDate = d.ExpirationDate;
                        info.Quantity = d.Quantity;
                        info.Price = d.Price;
                        info.TotalMoney = d.TotalMoney;
                        info.DetailsRemark = d.DetailsRemark;
                        info.CheckState = null;
                        db.TSaleOrderDetails.Add(info);
                    }
                    db.SaveChanges();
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
        /// 销售单单头与明细
        /// </summary>
        public static void GetOrder(int orderId, out VSaleOrderHeader order, out List<VSaleOrderDetails> details)
        {
            var db = DbContextHelper.InsDbContext;
            order = (from o in db.TSaleOrder
                     where o.OrderId == orderId && !o.Deleted
                     select new VSaleOrderHeader
                     {
                         OrderId = o.OrderId,
                         OrderCode = o.OrderCode,
                         OrderNO = o.OrderNO,
                         ShippingOrderCode = o.ShippingOrderCode,
                         CustomerId = o.CustomerId,
                         CustomerName = o.CustomerName,
                         CustomerUser = o.CustomerUser,
                         CustomerMobile = o.CustomerMobile,
                         CustomerAddress = o.CustomerAddress,
                         CustomerWebType = o.CustomerWebType,
                         CustomerWebId = o.CustomerWebId,
                         WarehouseId = o.WarehouseId,
                         WarehouseName = o.WarehouseName,
                         OrderDt = o.OrderDt,
                         TotalQuantity = o.TotalQuantity,
                         TotalMoney = o.TotalMoney,
                         ShopId = o.ShopId,
                         Remark = o.Remark,
                         CreatedDt = o.CreatedDt,
                         UpdatedDt = o.UpdatedDt,
                         CreatedUser = o.CreatedUser,
                         UpdatedUser = o.UpdatedUser,
                         OrderUser = o.OrderUser,
                         CheckState = o.CheckState,
                         CheckUser = o.CheckUser,
                         CheckDt = o.CheckDt
                     }).FirstOrDefault();
            details = OrderListQuery.Where(p => p.OrderId == orderId).OrderBy(p => p.DetailsIndex)
                .Select(p => new VSaleOrderDetails
                {
                    DetailsId = p.DetailsId,
                    OrderId = p.OrderId,
                    DetailsIndex = p.DetailsIndex,
                    ProductId = p.ProductId,
                    ProductCode = p.ProductCode,
                    ProductName = p.ProductName,
                    SerialNumber = p.SerialNumber,
                    BarCode = p.BarCode,
                    BatchNo = p.BatchNo,
                    ProduceDt = p.ProduceDt,
                    SaleDt = p.SaleDt,
                    ExpirationDate = p.ExpirationDate,
                    Quantity = p.Quantity,
                    Price = p.Price,
                    TotalMoney = p.TotalMoney,
                    DetailsRemark = p.DetailsRemark
                }).ToList();
        }

        /// <summary>
        /// 审核销售单
        /// </summary>
        public static ReturnInfo CheckYes(int orderId)
        {
            return SetCheckState(orderId, true);
        }

        /// <summary>
        /// 弃审销售单
        /// </summary>
        public static ReturnInfo CheckNo(int orderId)
        {
            return SetCheckState(orderId, false);
        }

        /// <summary>
        /// 设置单头与明细的审核状态
        /// </summary>
        private static ReturnInfo SetCheckState(int orderId, bool check)
        {
            var db = DbContextHelper.InsDbContext;
            TSaleOrder order = db.TSaleOrder.FirstOrDefault(p => p.OrderId == orderId && !p.Deleted);
            if (order == null)
            {
                return new ReturnInfo(-1, "销售单不存在！");
            }
            if ((order.CheckState == true) == check)
            {
                return new ReturnInfo(-1, check ? "销售单已审核！" : "销售单尚未审核！");
            }
            order.CheckState = check;
            order.CheckDt = GetServerDateTime();
            order.CheckUser = UserManager.CurrentUser.UserName;
            foreach (TSaleOrderDetails d in db.TSaleOrderDetails.Where(p => p.OrderId == orderId).ToList())
            {
                d.CheckState = check;
            }
            db.SaveChanges();
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 删除销售单（已审核的不能删除）
        /// </summary>
        public static ReturnInfo DeleteOrder(int orderId)
        {
            var db = DbContextHelper.InsDbContext;
            TSaleOrder order = db.TSaleOrder.FirstOrDefault(p => p.OrderId == orderId && !p.Deleted);
            if (order == null)
            {
                return new ReturnInfo(-1, "销售单不存在！");
            }
            if (order.CheckState == true)
            {
                return new ReturnInfo(-1, "销售单已审核，不能删除！");
            }
            order.Deleted = true;
            order.DeletedDt = GetServerDateTime();
            order.DeletedUser = UserManager.CurrentUser.UserName;
            return new ReturnInfo(db.SaveChanges(), "");
        }

        /// <summary>
        /// 生成单据编号
        /// </summary>
        public static string GetNewOrderCode(int orderId = -1)
        {
            string orderCode;
            do
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.SaleOrder);
            }
            while (DbContextHelper.InsDbContext.TSaleOrder.Any(p => p.OrderId != orderId && p.OrderCode == orderCode));
            return orderCode;
        }
    }
}
