/*
 * Builds balance lists for customers and suppliers from fee records. Each method groups fee rows
 * of one object type by object id and sums receivable/payable and received/paid per group. It
 * joins the groups to the customer or supplier table to get code and name, then applies optional
 * balance-range and name filters. It then computes grand totals over the filtered set and returns
 * every row sorted by outstanding balance, largest first.
 */
using System.Collections.Generic;
using ZalbeRio.Common;
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public class AccountManager : BaseManager
    {
        public static List<VProductFee> GetCustomerAccountList(WAccountList wItem, out int totalCount, out decimal receivablePayable, out decimal receivedPaid, out decimal totalMoney)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            // The query stays deferred here; grouping and summing run in the database only when a
            // later Sum, Count or ToList executes it.
            var query = from p in db.TProductFee where p.ObjectType == (int)ObjectType.Customer group p by new { p.ObjectId } into g select new { g.Key.ObjectId, ReceivablePayable = g.Select(m => m.ReceivablePayable).DefaultIfEmpty(0).Sum(), ReceivedPaid = g.Select(m => m.ReceivedPaid).DefaultIfEmpty(0).Sum() };
            // This is an inner join, so fee groups whose ObjectId has no matching customer row are
            // dropped from both the list and the totals.
            var query2 = from p in query join q in db.TCustomer on p.ObjectId equals q.CustomerId select new VProductFee { ObjectId = p.ObjectId, ObjectCode = q.CustomerCode, ObjectName = q.CustomerName, ReceivablePayable = p.ReceivablePayable, ReceivedPaid = p.ReceivedPaid };
            if (wItem != null)
            {
                if (wItem.MinTotalMoney != null)
                {
                    // A bound of zero counts as no bound. For example, MinTotalMoney 0 adds no
                    // filter, while 500 keeps a customer with 800 receivable and 200 received
                    // (balance 600).
                    if (wItem.MinTotalMoney.Value != 0)
                    {
                        query2 = query2.Where(m => (m.ReceivablePayable - m.ReceivedPaid) >= wItem.MinTotalMoney);
                    }
                }
                if (wItem.MaxTotalMoney != null)
                {
                    if (wItem.MaxTotalMoney.Value != 0)
                    {
                        query2 = query2.Where(m => (m.ReceivablePayable - m.ReceivedPaid) <= wItem.MaxTotalMoney);
                    }
                }
                if (StrExt.HasValue(wItem.ObjectName))
                {
                    query2 = query2.Where(m => m.ObjectName.Contains(wItem.ObjectName));
                }
            }
            // The totals cover the whole filtered set, and each Sum, Count and ToList call below
            // runs its own query.
            receivablePayable = query2.Select(m => m.ReceivablePayable).DefaultIfEmpty(0).Sum();
            receivedPaid = query2.Select(m => m.ReceivedPaid).DefaultIfEmpty(0).Sum();
            totalMoney = receivablePayable - receivedPaid;
            query2 = query2.OrderByDescending(m => m.ReceivablePayable - m.ReceivedPaid);
            // No paging is applied, so totalCount always equals the number of rows returned.
            totalCount = query2.Count();
            return query2.ToList();
        }

        public static List<VProductFee> GetSupplierAccountList(WAccountList wItem, out int totalCount, out decimal receivablePayable, out decimal receivedPaid, out decimal totalMoney)
        {
            // Mirrors the customer method, but for supplier fee rows joined to TSupplier on
            // SupplierId.
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            var query = from p in db.TProductFee
                        where p.ObjectType == (int)ObjectType.Supplier
                        group p by new { p.ObjectId } into g
                        select new
                        {
                            g.Key.ObjectId,
                            ReceivablePayable = g.Select(m => m.ReceivablePayable).DefaultIfEmpty(0).Sum(),
                            ReceivedPaid = g.Select(m => m.ReceivedPaid).DefaultIfEmpty(0).Sum()
                        };
            var query2 = from p in query join q in db.TSupplier on p.ObjectId equals q.SupplierId select new VProductFee { ObjectId = p.ObjectId, ObjectCode = q.SupplierCode, ObjectName = q.SupplierName, ReceivablePayable=p.ReceivablePayable, ReceivedPaid=p.ReceivedPaid };
            if (wItem != null)
            {
                if (wItem.MinTotalMoney != null)
                {
                    // As in the customer method, a zero bound is skipped, so a balance floor of
                    // exactly 0 cannot be requested.
                    if (wItem.MinTotalMoney.Value != 0)
                    {
                        query2 = query2.Where(m => m.ReceivablePayable - m.ReceivedPaid >= wItem.MinTotalMoney);
                    }
                }
                if (wItem.MaxTotalMoney != null)
                {
                    if (wItem.MaxTotalMoney.Value != 0)
                    {
                        query2 = query2.Where(m => m.ReceivablePayable - m.ReceivedPaid <= wItem.MaxTotalMoney);
                    }
                }
                if (wItem.ObjectName.HasValue())
                {
                    query2 = query2.Where(m => m.ObjectName.Contains(wItem.ObjectName));
                }
            }
            receivablePayable = query2.Select(m => m.ReceivablePayable).DefaultIfEmpty(0).Sum();
            receivedPaid = query2.Select(m => m.ReceivedPaid).DefaultIfEmpty(0).Sum();
            totalMoney = receivablePayable - receivedPaid;
            // The sort uses the same balance expression as the filters, so the largest outstanding
            // amounts come first.
            query2 = query2.OrderByDescending(m => m.ReceivablePayable - m.ReceivedPaid);
            totalCount = query2.Count();
            return query2.ToList();
        }
    }
}
