using System;
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户维修报价单确认 查询
    /// </summary>
    public partial class CustomerQuoteConfirmManager
    {
        /// <summary>
        /// 报价确认单列表（确认单 + 该产品最近一次报价单 + 产品 + 仓库 + 当前状态 + 最近一次客户返修明细）
        /// </summary>
        static IQueryable<VRepairQuoteConfirmOrderList> ConfirmTable
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                var lastQuotes = from q in db.TRepairQuoteOrder
                                 where !q.Deleted
                                 group q by q.SerialNumber into g
                                 select g.Max(e => e.OrderId);
                var lastCustomerDetails = from d in db.TCustomerReturnOrderDetails
                                          where !d.Deleted
                                          group d by d.SerialNumber into g
                                          select g.Max(e => e.DetailsId);
                return from T in db.TRepairQuoteConfirmOrder
                       join q0 in db.TRepairQuoteOrder.Where(e => lastQuotes.Contains(e.OrderId)) on T.SerialNumber equals q0.SerialNumber into qG
                       from q in qG.DefaultIfEmpty()
                       join s0 in db.TStockDetails on T.SerialNumber equals s0.SerialNumber into sG
                       from s in sG.DefaultIfEmpty()
                       join w0 in db.TWarehouse on q.WarehouseId equals w0.WarehouseId into wG
                       from w in wG.DefaultIfEmpty()
                       join ps0 in db.TProductState on T.SerialNumber equals ps0.SerialNumber into psG
                       from ps in psG.DefaultIfEmpty()
                       join crd0 in db.TCustomerReturnOrderDetails.Where(e => lastCustomerDetails.Contains(e.DetailsId)) on T.SerialNumber equals crd0.SerialNumber into crdG
                       from crd in crdG.DefaultIfEmpty()
                       join cr0 in db.TCustomerReturnOrder on crd.OrderId equals cr0.OrderId into crG
                       from cr in crG.DefaultIfEmpty()
                       join wa0 in db.TBaseInfo on crd.WarrantyId equals wa0.InfoId into waG
                       from wa in waG.DefaultIfEmpty()
                       select new VRepairQuoteConfirmOrderList()
                       {
                           TestContent = q.TestContent,
                           TotalMoney = q.TotalMoney,
                           OrderId = T.OrderId,
                           OrderCode = T.OrderCode,
                           OrderDt = T.OrderDt,
                           OrderUser = T.OrderUser,
                           CreatedDt = T.CreatedDt,
                           UpdatedDt = T.UpdatedDt,
                           CreatedUser = T.CreatedUser,
                           UpdatedUser = T.UpdatedUser,
                           Remark = T.Remark,
                           SerialNumber = T.SerialNumber,
                           StateId = T.StateId,
                           NextStateId = T.NextStateId,
                           CustomerId = (int?)q.CustomerId ?? 0,
                           CustomerName = q.CustomerName,
                           CustomerUser = q.CustomerUser,
                           CustomerMobile = q.CustomerMobile,
                           CustomerAddress = q.CustomerAddress,
                           WarehouseId = (int?)q.WarehouseId ?? 0,
                           WarehouseName = q.WarehouseName,
                           ProductGuid = s.ProductGuid,
                           ProductId = (int?)s.ProductId ?? 0,
                           ProductName = s.ProductName,
                           StockQuantity = (int?)s.StockQuantity ?? 0,
                           Quantity = (int?)s.Quantity ?? 0,
                           Price = (decimal?)s.Price ?? 0,
                           ShopId = (int?)w.ShopId ?? 0,
                           GoodType = (int?)s.GoodType ?? 0,
                           SendTimes = (int?)s.SendTimes ?? 0,
                           ReturnTimes = (int?)s.ReturnTimes ?? 0,
                           IsStock = (bool?)s.IsStock ?? false,
                           BuyDt = s.BuyDt,
                           SaleDt = s.SaleDt,
                           InvoiceNo = s.InvoiceNo,
                           BarCode = s.BarCode,
                           ExpirationDate = s.ExpirationDate,
                           CommodityType = s.CommodityType,
                           WarehouseCode = w.WarehouseCode,
                           ContactUser = w.ContactUser,
                           Mobile = w.Mobile,
                           Tel = w.Tel,
                           Fax = w.Fax,
                           Email = w.Email,
                           Address = w.Address,
                           IsDefault = (bool?)w.IsDefault ?? false,
                           Enabled = (bool?)w.Enabled ?? false,
                           DisplayOrder = (int?)w.DisplayOrder ?? 0,
                           TotalQuantity = (int?)w.TotalQuantity ?? 0,
                           QQ = w.QQ,
                           LPAlarmMinQuantity = (int?)w.LPAlarmMinQuantity ?? 0,
                           HPAlarmMaxQuantity = (int?)w.HPAlarmMaxQuantity ?? 0,
                           WarehouseTypeId = (int?)w.WarehouseTypeId ?? 0,
                           AreaId = w.AreaId,
                           ProductStateId = (int?)ps.ProductStateId ?? 0,
                           StateName = ps.StateName,
                           IsRemind = (bool?)ps.IsRemind ?? false,
                           IsCancel = (bool?)ps.IsCancel ?? false,
                           LastStateDetailsId = (int?)ps.LastStateDetailsId ?? 0,
                           LastUpdatedDt = (DateTime?)ps.LastUpdatedDt ?? T.UpdatedDt,
                           NextStateName = ps.NextStateName,
                           ObjectType = ps.ObjectType,
                           ObjectId = ps.ObjectId,
                           PlanCompleteDt = ps.PlanCompleteDt,
                           CustomerWebType = cr.CustomerWebType,
                           CustomerWebId = cr.CustomerWebId,
                           ShippingCompanyId = cr.ShippingCompanyId,
                           ShippingOrderCode = cr.ShippingOrderCode,
                           DetailsIndex = (int?)crd.DetailsIndex ?? 0,
                           ReceiveUser = crd.ReceiveUser,
                           ReceiveDt = (DateTime?)crd.ReceiveDt ?? T.OrderDt,
                           WarrantyId = (int?)crd.WarrantyId ?? 0,
                           ServiceLevel = (int?)crd.ServiceLevel ?? 0,
                           ReceiveModeId = (int?)crd.ReceiveModeId ?? 0,
                           ProductConfig = crd.ProductConfig,
                           ProductAddend = crd.ProductAddend,
                           ProductProblems = crd.ProductProblems,
                           CustomerDetailsRemark = crd.DetailsRemark,
                           WarrantyName = wa.InfoName,
                       };
            }
        }
    }
}
