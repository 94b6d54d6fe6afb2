/*
 * Adds a shop name to TCRKOrder and stamps each new instance with the current local time and a new
 * GUID.
 */
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public class VCRKOrderHeader : TCRKOrder
    {
        private string _shopName;
        public string ShopName { get { return _shopName; } set { _shopName = value; } }


        public VCRKOrderHeader()
        {
            SetDefaultValues(this);
        }

        /// <summary>
        /// 新单据的默认值：单据日期、创建与更新时间为当前时间，生成单据GUID
        /// </summary>
        private static void SetDefaultValues(TCRKOrder order)
        {
            // Reading the clock once keeps OrderDt, CreatedDt and UpdatedDt identical; separate
            // DateTime.Now calls could differ by ticks.
            System.DateTime now = System.DateTime.Now;
            order.OrderDt = now;
            order.CreatedDt = now;
            order.UpdatedDt = now;
            order.OrderGuid = System.Guid.NewGuid().ToString();
        }
    }

}
