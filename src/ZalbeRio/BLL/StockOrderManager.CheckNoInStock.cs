/*
 * Cancels the check of an inbound order in two phases. First it rejects a missing, explicitly
 * unchecked or deleted order, and then rejects the request if any stock detail sharing a serial
 * number with the order's lines has a quantity of zero or less. Otherwise, inside one transaction
 * scope, it marks the order and its lines unchecked and zeroes the matched stock quantities,
 * saving after each step. Code 1 means success.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Entity;
using System.Transactions;
using ZalbeRio.Data;
using ZalbeRio.Common;


namespace ZalbeRio.BLL
{
    public partial class StockOrderManager:BaseListManager
    {

        private static ReturnInfo CheckNoInStock(int orderId)
        {
            ServiceDBEntities db;
            TCRKOrder tCRKOrder;
            ///第一步：先审核入库单
            db = DbContextHelper.InsDbContext;
            tCRKOrder = db.TCRKOrder.FirstOrDefault(t => t.OrderId == orderId);
            if (tCRKOrder == null)
                return new ReturnInfo(-3, "入库单中无扫描信息!");
            // Only an explicit false is rejected here; a null CheckState passes on.
            if (tCRKOrder.CheckState.HasValue && !tCRKOrder.CheckState.Value)
                return new ReturnInfo(-1, "入库单已经审核，无法取消!");
            if (tCRKOrder.Deleted)
                return new ReturnInfo(-1, "入库单信息错误!");

            ///第二步：检查入库产品是否仍处于使用状态
            var productList = db.TCRKOrderDetails.Join(db.TStockDetails, d => d.SerialNumber, p => p.SerialNumber, (d, p) => new { d, p }).
                Where(x => x.d.OrderId == orderId && x.p.StockQuantity <= 0).
                Select(x=>new {x.p.ProductGuid}).
                ToList();
            if (productList != null && productList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                // One line per ProductGuid is appended to the returned message.
                foreach (var item in productList)
                {
                    sb.AppendLine(item.ProductGuid + "仍处于使用状态!");
                }
                return new ReturnInfo(-1, "以下产品仍处于使用状态无法取消出库单!"+sb.ToString());
            }
          
            ///开启事务
            using (TransactionScope ts = new TransactionScope())
            {
                // The order is loaded again inside the scope before it is changed.
                tCRKOrder = db.TCRKOrder.FirstOrDefault(t => t.OrderId == orderId);
                tCRKOrder.CheckState = false;
                tCRKOrder.CheckDt = DateTime.Now;
                tCRKOrder.CheckUser = UserManager.CurrentUser.UserName;
                // Returning here leaves the scope without Complete, so the ambient transaction is
                // not committed; the two later early returns behave the same way.
                if (db.SaveChanges() <= 0)
                    return new ReturnInfo(-1, "更新入库主单错误!");
                //更新入库明细状态为未审核
                foreach (var item in db.TCRKOrderDetails.Where(t => t.OrderId == orderId).ToList())
                {
                    item.CheckState = false;
                }
                if (db.SaveChanges() <= 0)
                    return new ReturnInfo(-1, "更新入库明细状态信息错误!");
                //回退库存明细数量
                var detailIdList = db.TStockDetails.Join(db.TCRKOrderDetails, p => p.SerialNumber, d => d.SerialNumber, (p, d) => new { p, d }).
                                                    Where(x => x.d.OrderId == orderId)
                                                    .Select(t => t.p).ToList();
                foreach (var item in detailIdList)
                {
                    item.StockQuantity = 0;
                }
                // The save must write exactly one entry per stock detail found, for example three
                // found and three written; any other count returns -1.
                if (db.SaveChanges() != detailIdList.Count())
                    return new ReturnInfo(-1, "回退库存流水错误!");

                // Complete is reached only when all three saves have passed.
                ts.Complete();
            }
            return new ReturnInfo(1, "");
        }
}
}
