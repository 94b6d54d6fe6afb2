/*
 * Approves a stock-out order. It first confirms the order exists and is neither approved nor
 * deleted. Then, inside one TransactionScope, it marks the order and its detail rows approved and
 * zeroes the stock quantity of every stock row sharing a serial number with those details.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;

namespace ZalbeRio.BLL
{
    public partial class StockOrderManager : BaseListManager
    {
        /// <summary>
        /// 审核出库
        /// </summary>
        /// <returns></returns>
        private static ReturnInfo CheckYesOutStock(Int32 orderId)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            #region 内容验证

            var m = db.TCRKOrder.FirstOrDefault(p => p.OrderId == orderId);

            if (m == null)
            {
                return new ReturnInfo(-3, "单据不存在");
            }

            //正常状态才能审核
            if (m.CheckState == true)
            {
                return new ReturnInfo(-1, "单据已审核");
            }
            if (m.Deleted)
            {
                return new ReturnInfo(-1, "单据状态不正常");
            }
            #endregion
            // Any return before ts.Complete() disposes the scope uncompleted, so saves already
            // made inside it roll back.
            using (TransactionScope ts = new TransactionScope())
            {
                //审核入库单
                var order = db.TCRKOrder.FirstOrDefault(p => p.OrderId == orderId);
                order.CheckState = true;
                order.CheckDt = DateTime.Now;
                order.CheckUser = UserManager.CurrentUser.UserName;

                // SaveChanges returns the number of rows written, so zero means the approval did
                // not persist.
                if (db.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "审核单据失败");
                }
                //锁定入库单明细
                var details = db.TCRKOrderDetails.Where(p => p.OrderId == orderId);
                foreach (var d in details.ToList())
                {
                    d.CheckState = true;
                }
                if (db.SaveChanges() <= 0)
                {
                    return new ReturnInfo(-1, "锁定单据明细失败");
                }

                // Stock rows are matched to this order's detail lines by SerialNumber.
                var charging = db.TStockDetails.Join(db.TCRKOrderDetails, s => s.SerialNumber, ys => ys.SerialNumber, (s, ys) => new { d = s, p = ys }).Where(j => j.p.OrderId == orderId);

                var sList = charging.Select(s => s.d).ToList();

                foreach (var s in sList)
                {
                    s.StockQuantity = 0;
                }
                // Expects one written row per matched stock row; any other count aborts the
                // transaction.
                if (db.SaveChanges() != sList.Count())
                {
                    return new ReturnInfo(-1, "更新库存失败");
                }
                ts.Complete();
            }
            // Success is code 1; failures return -3 for a missing order and -1 otherwise.
            return new ReturnInfo(1, "");
        }
    }
}
