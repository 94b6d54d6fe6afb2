/*
 * Records product fee detail lines and keeps one summary row per serial number and object type in
 * step with them. The read queries join fee details to stock rows on serial number and project the
 * result into a view type. Add saves a detail row, then calls UpdateFeeTotal on the same context
 * to recompute summed receivable and received amounts on the summary row. That update fails unless
 * the summary row already exists, so AddFeeTotal, which creates it with zero amounts, must run
 * first for each serial number and object type.
 */
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZalbeRio.BLL
{
    public class ProductFeeManager : BaseManager
    {
        /// <summary>
        /// 表明查询
        /// </summary>
        public static IQueryable<VProductFeeDetails> OrderListQuery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var context = DbContextHelper.InsDbContext;
                var cmstM = context.TProductFeeDetails;
                var stockM = context.TStockDetails;

                // This is an inner join, so a detail with no stock row of the same serial number
                // is dropped, and a detail matched by n stock rows appears n times. No stock
                // column is used in the projection.
                return cmstM.Join(stockM, c => c.SerialNumber, s => s.SerialNumber
                , (c, s) => new VProductFeeDetails()
                {
                    FeeId = c.FeeId,
                    OrderDt = c.OrderDt,
                    FeeName = c.FeeName,
                    SubjectId = c.SubjectId,
                    ReceivablePayable = c.ReceivablePayable,
                    ReceivedPaid = c.ReceivedPaid,
                    SerialNumber = c.SerialNumber,
                    CreatedUser = c.CreatedUser,
                    ObjectType = c.ObjectType,
                    Remark = c.Remark,
                    AccountOrderCode = c.AccountOrderCode,
                    AccountOrderId = c.AccountOrderId
                });
            }
        }

        /// <summary>
        /// 获取费用列表
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VProductFeeDetails> GetList(string serialNumber)
        {
            // The filter is applied to the joined query and runs in the database when ToList
            // executes.
            var list = OrderListQuery.Where(i => i.SerialNumber == serialNumber);
            return list.ToList();
        }

        /// <summary>
        /// 获取费用列表
        /// </summary>
        /// <param name="objectType"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VProductFeeDetails> GetList(ObjectType objectType, string serialNumber)
        {
            // The enum is cast to int because ObjectType is stored as an int column.
            var list = OrderListQuery.Where(i => i.ObjectType == (int)objectType && i.SerialNumber == serialNumber);
            return list.ToList();
        }

        /// <summary>
        /// 获取总金额
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal GetTotalMoney(ObjectType objectType, string serialNumber)
        {
            var list = OrderListQuery.Where(i => i.ObjectType == (int)objectType && i.SerialNumber == serialNumber);
            // The result is the net outstanding amount summed over matching rows. For example,
            // rows (100, 30) and (50, 50) give 70 + 0 = 70. DefaultIfEmpty(0) makes an empty set
            // return 0 instead of failing on a null database sum. Because it sums the joined
            // query, duplicated join rows are counted more than once.
            return list.Select(i => i.ReceivablePayable - i.ReceivedPaid).DefaultIfEmpty(0).Sum();
        }

        /// <summary>
        /// 获取表头合计列表
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetTotalList(ObjectType objectType)
        {
            // This reads the summary table, not the details. It returns serial numbers whose
            // stored TotalMoney is nonzero, negative totals included.
            return DbContextHelper.InsDbContext.TProductFee.Where(i => i.ObjectType == (int)objectType && i.TotalMoney != 0).Select(i => i.SerialNumber).ToList();
        }
        

        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="remark"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo Add(DateTime orderDt, string feeName, int subjectId, string serialNumber, decimal receivablePayable, decimal receivedPaid, string remark, int objectType,int accountOrderId,string accountOrderCode)
        {
            // Every exception is turned into a ReturnInfo with code -1, so callers must check Code
            // rather than catch anything.
            try
            {
                string currentUser = UserManager.CurrentUser.UserName;
                var context = DbContextHelper.InsDbContext;
                TProductFeeDetails cmdM = context.TProductFeeDetails.Create();
                cmdM.OrderDt = orderDt;
                cmdM.FeeName = feeName;
                cmdM.SubjectId = subjectId;
                cmdM.SerialNumber = serialNumber;
                cmdM.ReceivablePayable = receivablePayable;
                cmdM.ReceivedPaid = receivedPaid;
                // Each detail stores its own net amount. For example, 200 receivable and 80
                // received store 120.
                cmdM.TotalMoney = receivablePayable - receivedPaid;
                cmdM.CreatedUser = currentUser;
                cmdM.Remark = remark;
                cmdM.ObjectType = objectType;
                cmdM.AccountOrderId = accountOrderId;
                cmdM.AccountOrderCode = accountOrderCode;

                context.TProductFeeDetails.Add(cmdM);
                // The summary update runs only if the save wrote at least one row. If the update
                // fails, for example because no summary row exists, the detail stays saved but the
                // method still returns -1.
                if (context.SaveChanges() > 0 && UpdateFeeTotal(context, objectType, serialNumber).Code != 1)
                {

                    return new ReturnInfo(-1, "产品费用合计更新失败!");
                }

                return new ReturnInfo(1);
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // For validation failures, the message comes from Utils.GetError rather than from
                // the exception's own message.
                return new ReturnInfo(-1, Utils.GetError(ex));
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException e)
            {
                return new ReturnInfo(-1, e.Message);
            }
            catch (Exception e)
            {
                return new ReturnInfo(-1, e.Message);
            }
        }

        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="objectType"></param>
        /// <param name="serialNumber"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo Add(ObjectType objectType, string serialNumber, VProductFeeDetails item)
        {
            // The serialNumber argument replaces item.SerialNumber, and objectType is converted
            // through EnumExtensions.GetValue. The item's own ObjectType is ignored.
            return Add(item.OrderDt, item.FeeName, item.SubjectId, serialNumber, item.ReceivablePayable, item.ReceivedPaid, item.Remark, EnumExtensions.GetValue(objectType), item.AccountOrderId, item.AccountOrderCode);
        }


        
       
        /// <summary>
        /// 更新产品总费用
        /// </summary>
        /// <param name="context"></param>
        /// <param name="objectType"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo UpdateFeeTotal(ServiceDBEntities context, int objectType, string serialNumber)
        {
            // The filter fixes both grouping keys, so the query yields at most one group, carrying
            // the summed receivable and received amounts.
            var feeDetailQuery = context.TProductFeeDetails.Where(i => i.ObjectType == objectType && i.SerialNumber == serialNumber)
                .GroupBy(i => new { i.SerialNumber, i.ObjectType })
                .Select(i => new
                {
                    i.Key.SerialNumber,
                    i.Key.ObjectType,
                    ReceivablePayable = i.Select(j => j.ReceivablePayable).DefaultIfEmpty(0).Sum(),
                    ReceivedPaid = i.Select(j => j.ReceivedPaid).DefaultIfEmpty(0).Sum()
                });

            // A null result means there are no detail rows, and the method reports success without
            // touching the summary row.
            var info = feeDetailQuery.FirstOrDefault();
            if (info == null)
            {
                return new ReturnInfo(1);
            }

            // This loads the summary row tracked by the same context, so the changes below are
            // saved through that context.
            var fee = context.TProductFee.Where(i => i.SerialNumber == serialNumber && i.ObjectType == objectType).FirstOrDefault();
            if (fee == null)
            {
                return new ReturnInfo(-1, "产品费用合计不存在!");
            }

            fee.ReceivablePayable = info.ReceivablePayable;
            fee.ReceivedPaid = info.ReceivedPaid;
            // For example, summed amounts of 300 receivable and 120 received set TotalMoney to
            // 180.
            fee.TotalMoney = info.ReceivablePayable - info.ReceivedPaid;
            fee.UpdatedDt = GetServerDateTime();
            context.SaveChanges();
            return new ReturnInfo(1);

        }

        /// <summary>
        /// Creates the summary row only if none exists for this serial number and object type. An
        /// existing row, including its ObjectId, is left unchanged, and the method returns 1 in
        /// both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo AddFeeTotal(ServiceDBEntities context, ObjectType objectType, int objectId, string serialNumber)
        {


            var fee = context.TProductFee.Where(i => i.SerialNumber == serialNumber && i.ObjectType == (int)objectType).FirstOrDefault();

            if (fee == null)
            {
                fee = context.TProductFee.Create();
                fee.ObjectType = EnumExtensions.GetValue(objectType);
                fee.SerialNumber = serialNumber;
                fee.ObjectId = objectId;
                fee.CreatedUser = UserManager.CurrentUser.UserName;
                fee.CreatedDt = GetServerDateTime();
                fee.TotalMoney = 0;
                fee.ReceivablePayable = 0;
                fee.ReceivedPaid = 0;
                fee.UpdatedDt = GetServerDateTime();
                context.TProductFee.Add(fee);
                // The new row is saved right away, so a later UpdateFeeTotal on this context can
                // find it.
                context.SaveChanges();
            }
            return new ReturnInfo(1);

        }

    }
}
