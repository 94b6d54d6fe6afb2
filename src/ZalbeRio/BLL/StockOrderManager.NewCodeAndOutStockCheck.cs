/*
 * Provides after-sales stock order helpers: it generates an order code not already in use, checks
 * whether serial numbers still have stock before they leave the warehouse, and reads the commodity
 * type of a serial. The stock check uses the shared DbContextHelper context, while the type lookup
 * uses the context the caller passes in.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Number;
using System.Transactions;
namespace ZalbeRio.BLL
{
    /// <summary>
    /// 售后出库入库单据公共业务类
    /// 修改这个类后，其他关于出入库时需要一起修改***
    /// </summary>
    public partial class StockOrderManager : BaseListManager
    {
        /// <summary>
        /// 产生一个新单据编号 
        /// </summary>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        public static string GetNewOrderCode(string moduleId, int orderId = -1)
        {
            string code = "";
            //直到新NO没有重复
            do
            {
                // Keeps drawing numbers until ExistsCode, given orderId, reports no clash.
                code = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, moduleId);
            } while (ExistsCode(orderId, code));
            return code;
        }
        /// <summary>
        /// 是否可以出库
        /// </summary>
        /// <param name="serialNumber">SN</param>
        /// <returns></returns>
        public static ReturnInfo IsCanOutStock(List<string> serialNumber)
        {
            var dbContext = DbContextHelper.InsDbContext;
            var crks = dbContext.TCRKOrderDetails;
            var stocks = dbContext.TStockDetails;

            // The inner join keeps only serials found in both order details and stock rows, so a
            // serial with no stock row is not reported here.
            var data = from d in crks
                       join p in stocks on d.SerialNumber equals p.SerialNumber
                       select new { d, p }
                     into s
                       where serialNumber.Contains(s.d.SerialNumber) && s.p.StockQuantity <= 0

                       select s.p.ProductGuid;

            var pros = data.ToList();

            // Any product with zero or negative stock fails the check with -1 and a message
            // listing those product GUIDs; otherwise it returns 1.
            if (pros != null && pros.Count() > 0)
            {
                string msg = Utils.GetMsg("根据此编码:{0}未能搜索到库存,无法出库", pros);
                return new ReturnInfo(-1, msg);
            }


            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 获取商品类型更具SN
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static CommodityType GetCommodityType(ServiceDBEntities context, string serialNumber)
        {
            // First throws if no stock row has this serial; the stored value is turned into a
            // string and then parsed as a CommodityType name or number.
            var type = context.TStockDetails.Where(x => x.SerialNumber == serialNumber).Select(x => x.CommodityType).First();
            return (CommodityType)Enum.Parse(typeof(CommodityType), type.ObjToString(""));


        }
    }
}
