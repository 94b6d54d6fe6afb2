using ZalbeRio.Common;
using System.Collections.Generic;
using System.Linq;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 送修厂商单明细
    /// </summary>
    public class SendSuppOrderDetailsManager : BaseListManager
    {
        /// <summary>
        /// 单据明细，可按序列号筛选
        /// </summary>
        public static List<VSendSupplierOrderDetails> LoadDetailsListByOrderId(int? orderId, string serialNumber)
        {
            var q = SendSuppOrderManager.OrderDetailsQuery.Where(p => p.OrderId == orderId);
            if (serialNumber.HasValue())
            {
                q = q.Where(p => p.SerialNumber == serialNumber);
            }
            return q.OrderBy(p => p.DetailsIndex).ToList();
        }

        /// <summary>
        /// 打印用的单据明细
        /// </summary>
        public static List<VSendSupplierOrderDetails> GetListByOrderTable(int orderId)
        {
            return LoadDetailsListByOrderId(orderId, null);
        }
    }
}
