/*
 * Reads stock alarm thresholds for the current user's warehouse and compares them with that
 * warehouse's stock totals. GetLPMaxQuantity returns one threshold on its own. GetAlarmInfo sums
 * nonzero stock by GoodType, checks each sum against its threshold, and returns a summary text
 * with an alarm flag.
 */
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using ZalbeRio.Data;
using log4net;
namespace ZalbeRio.BLL
{
    public partial class StockManager:BaseManager
    {
        /// <summary>
        /// 查询当前登录用户所在仓库的库存上限
        /// </summary>
        /// <returns></returns>
        public static int GetLPMaxQuantity()
        {
            // First throws when no TWarehouse row matches, and the value returned is the
            // LPAlarmMinQuantity column.
            var query = DbContextHelper.InsDbContext.TWarehouse.Where(p => p.WarehouseId == UserManager.CurrentWarehouse.WarehouseId);

            return query.Select(p => new
            {
                p.LPAlarmMinQuantity
            }).First().LPAlarmMinQuantity;
        }

        /// <summary>
        /// 查询当前登录用户所在仓库的库存预警
        /// </summary>
        /// <returns></returns>
        public static string GetAlarmInfo(out bool alarm)
        {
            // Set before the try so that a caught exception still leaves alarm false.
            alarm = false;
            int LowAlarm, HighAlam, SL, ZZ;
            try
            {
                var query = DbContextHelper.InsDbContext.TWarehouse.Where(p => p.WarehouseId == UserManager.CurrentWarehouse.WarehouseId)
                .Select(
                                p => new
                                {
                                    p.HPAlarmMaxQuantity,
                                    p.LPAlarmMinQuantity
                                }
                            );

                // DefaultIfEmpty(0) turns a missing warehouse row into a threshold of 0, which
                // disables that check below.
                HighAlam = query.Select(p => p.HPAlarmMaxQuantity).DefaultIfEmpty(0).First();
                LowAlarm = query.Select(p => p.LPAlarmMinQuantity).DefaultIfEmpty(0).First();


                // Rows with zero StockQuantity are excluded, and an empty sum becomes 0 through
                // DefaultIfEmpty.
                var query2 = DbContextHelper.InsDbContext.TStockDetails.Where(p => p.WarehouseId == UserManager.CurrentWarehouse.WarehouseId
                                                            && p.StockQuantity != 0)
                                       .Select(p => new
                                       {
                                           p.StockQuantity,
                                           p.GoodType
                                       });

                //查询质量合格品
                ZZ = query2.Where(p => p.GoodType == 1).Select(p => p.StockQuantity).DefaultIfEmpty(0).Sum();
                //查询非质量合格品
                SL = query2.Where(p => p.GoodType == 2).Select(p => p.StockQuantity).DefaultIfEmpty(0).Sum();

                string zz = string.Empty, sl = string.Empty;
                //如果最小预警为零则不提示最小预警
                if (ZZ > LowAlarm || LowAlarm == 0)
                {
                    // Example: LowAlarm 100 and ZZ 80 take the else branch, giving a difference of
                    // 20 and setting alarm to true.
                    zz = string.Format("质量合格品数量超过警戒线：{0}", LowAlarm);
                    alarm = false;
                }
                else
                {
                    zz = string.Format("质量合格品数量超过警戒线：{0},警戒值差{1}", LowAlarm, (LowAlarm - ZZ));
                    alarm = true;
                }

                //如果最高预警为零则不提示最高预警
                if (SL < HighAlam || HighAlam == 0)
                {
                    // Example: HighAlam 50 and SL 70 take the else branch, giving a difference of
                    // 20; alarm can only be raised here, not cleared.
                    sl = string.Format("非质量合格品数量超过警戒线：{0}", HighAlam);
                }
                else
                {
                    sl = string.Format("非质量合格品:数量超过警戒线：{0},警戒值差{1}", HighAlam, (SL - HighAlam));
                    alarm = true;
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(string.Empty);
                // Each message is prefixed by its raw count, with no separator.
                sb.AppendFormat("{0}{1}", ZZ, zz);
                sb.AppendFormat("{0}{1}", SL, sl);

                return sb.ToString();
            }
            catch
            {
                // Any failure, such as a database error, yields an empty string.
                return string.Empty;
            }
        }



    }
}
