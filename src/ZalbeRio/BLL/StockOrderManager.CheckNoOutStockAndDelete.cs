/*
 * Audits a stock order and routes order deletion by direction. The audit loads the order, rejects
 * it if missing, already audited or deleted, then refuses while any detail's serial number still
 * has stock above zero. Otherwise, inside one transaction, it marks the order and its details
 * audited, stamps the time and current user, and resets the matching stock rows. Deletion picks
 * the in-stock or out-stock path from the CRK flag.
 */
using System;
using ZalbeRio.Common;
using System.Linq;
using ZalbeRio.Data;
using System.Text;
using System.Linq.Expressions;
using System.Transactions;

namespace ZalbeRio.BLL
{
    public partial class StockOrderManager : BaseListManager
    {
        /// <summary>
        /// 审核时验证单据是否可以审核
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <returns></returns>
        private static ReturnInfo CheckNoOutStock(int orderId)
        {
            // One context serves the whole audit, so entities loaded here are the ones saved later
            // inside the transaction scope.
            using (ServiceDBEntities db = new ServiceDBEntities())
            {
                TCRKOrder t = db.TCRKOrder.FirstOrDefault(u => u.OrderId == orderId);
                if (t == null)
                {
                    return new ReturnInfo((int)ReturnState.DBConnectionFail, Constants.MSG_DB_CONNECTION);
                }
                // CheckState false is treated as already audited here, and it is also the value
                // this method writes below.
                if (t.CheckState == false)
                {
                    return new ReturnInfo((int)ReturnState.HasException, "单据已经是审核状态，请刷新当前列表");
                }
                if (t.Deleted)
                {
                    return new ReturnInfo((int)ReturnState.HasException, "未找到相应单据");
                }

                // Details are matched to stock rows by serial number, and only rows with
                // StockQuantity above zero count as blocking.
                var list = (from a in db.TCRKOrderDetails
                            join b in db.TStockDetails
                            on a.SerialNumber equals b.SerialNumber
                            where a.OrderId == orderId && b.StockQuantity > 0
                            select new { b.ProductGuid })
                            .ToList();
                if (list != null && list.Count > 0)
                {
                    // Product GUIDs are joined with a trailing comma, so g1 and g2 give "g1,g2,".
                    var sb = new StringBuilder();
                    foreach (var item in list)
                    {
                        sb.Append(item.ProductGuid + ",");
                    }
                    return new ReturnInfo((int)ReturnState.HasException, "以下商品目前未出库不能审核，当前未出库商品为:" + sb.ToString());
                }
                // Any early return below disposes the scope without Complete, so the transaction
                // is not committed.
                using (TransactionScope ts = new TransactionScope())
                {
                    t.CheckState = false;
                    t.CheckDt = DateTime.Now;
                    // Needs a current user, since UserName is read from it.
                    t.CheckUser = UserManager.CurrentUser.UserName;
                    if (db.SaveChanges() <= 0)
                    {
                        return new ReturnInfo((int)ReturnState.HasException, "操作单据时出错");
                    }
                    var ds = db.TCRKOrderDetails.Where(u => u.OrderId == orderId).ToList();
                    foreach (var item in ds)
                    {
                        item.CheckState = false;
                    }
                    if (db.SaveChanges() <= 0)
                    {
                        return new ReturnInfo((int)ReturnState.HasException, "操作单据详情时出错");
                    }
                    // Stock rows are gathered by the serial numbers of all this order's details,
                    // with no quantity filter.
                    var dss = (from a in db.TStockDetails
                               join b in db.TCRKOrderDetails
                               on a.SerialNumber equals b.SerialNumber
                               where b.OrderId == orderId
                               select a).ToList();
                    foreach (var item in dss)
                    {
                        // Restores remaining stock to the full quantity, so a row with Quantity 5
                        // and StockQuantity 0 becomes 5.
                        item.StockQuantity = item.Quantity;
                    }
                    // The save must report exactly one change per collected stock row, or the
                    // audit fails.
                    if (db.SaveChanges() != dss.Count())
                    {
                        return new ReturnInfo((int)ReturnState.HasException, "操作库存记录发生错误");
                    }
                    ts.Complete();
                }
                return new ReturnInfo((int)ReturnState.Success, "");
            }
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="crk">出入库标致</param>
        /// <param name="orderId">单号</param>
        /// <returns></returns>
        public static ReturnInfo DeleteOrder(CRK crk, int orderId)
        {
            // Every value other than CRK.In takes the out-stock path.
            if (crk == CRK.In)
            {
                return DeleteInStockOrder(orderId);
            }
            else
            {
                return DeleteOutStockOrder(orderId);
            }
        }
    }
}
