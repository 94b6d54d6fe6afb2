/*
 * Maintains stock rows and generates product numbers through an Entity Framework context, either
 * the shared one from DbContextHelper.InsDbContext or one passed in by the caller. Stock methods
 * set, delete or re-date TStock and TStockDetails rows and commit with SaveChanges. Product
 * numbers are built by CreateNewProductGuid, which takes an enabled row from the TProductGuid pool
 * through GetRandProductGuid and disables it. The number is then composed as customer id,
 * timestamp and padded pool number.
 */
using System;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Collections.Generic;
using System.Globalization;
using System.Transactions;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 返修品查询统计业务逻辑
    /// </summary>
    public partial class StockManager : BaseManager
    {
        /// <summary>
        /// 添加库存
        /// </summary>
        /// <param name="item"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static ReturnInfo SummaryStock(VStock item, string userName)
        {
            // Ends up holding the row count reported by SaveChanges or by AddStock, and is handed
            // back in the ReturnInfo.
            int result = 0;
            ServiceDBEntities context = DbContextHelper.InsDbContext;
            // A stock row is keyed by the warehouse and product pair, so at most one row is
            // updated here.
            TStock stockItem = context.TStock.FirstOrDefault(i => i.WarehouseId == item.WarehouseId && i.ProductId == item.ProductId);
            if (stockItem != null)
            {
                // Overwrites the stored quantity with the given total rather than adding to it.
                stockItem.Quantity = item.Quantity;
                stockItem.UpdatedDt = DateTime.Now;
                stockItem.UpdatedUser = userName;
                result = context.SaveChanges();
            }
            else
            {
                // No row exists yet for this pair, so AddStock creates one on the same context.
                result = AddStock(context, item.ProductId, item.WarehouseId, item.Quantity, userName);
            }

            return new ReturnInfo(result, "");
        }

        /// <summary>
        /// 编辑入库日期
        /// </summary>
        /// <param name="productGuid"></param>
        /// <param name="buyDt"></param>
        /// <returns></returns>
        public static int UpdateBuyDt(ServiceDBEntities context, string productGuid, DateTime buyDt)
        {
            // The guid must exist in TStockDetails, otherwise FirstOrDefault yields null and the
            // property assignment throws.
            context.TStockDetails.FirstOrDefault(i => i.ProductGuid == productGuid).BuyDt = buyDt;
            return context.SaveChanges();
        }

        /// <summary>
        /// 删除RO单相关的进出明细及库存
        /// </summary>
        /// <param name="productGuid"></param>
        /// <returns></returns>
        public static int DeleteDetails(ServiceDBEntities context, string productGuid)
        {
            // If no detail row matches, this yields 0, and the second delete statement then
            // targets ProductId 0.
            int productId = context.TStockDetails.Where(i => i.ProductGuid == productGuid).Select(i => i.ProductId).FirstOrDefault();
            // The TStock delete matches on ProductId only, so stock rows for that product in every
            // warehouse are removed.
            string sql = @"delete from TStockDetails where ProductGuid={0};delete from TStock where ProductId={1}";
            int result = context.Database.ExecuteSqlCommand(sql, productGuid, productId);// 出入库明细表
            if (result != 0)
            {
                // Also commits any other changes already tracked on the caller's context.
                context.SaveChanges();
            }
            return result;
        }

        /// <summary>
        /// 删除库存明细表中入库时没进入系统的产品
        /// </summary>
        /// <returns></returns>
        public static int DeleteStockProduct(List<string> oldProductGuid)
        {
            ServiceDBEntities context = DbContextHelper.InsDbContext;
            // Contains becomes an IN filter in SQL, so an empty list loads nothing and SaveChanges
            // then returns 0.
            var deleteProduct = context.TStockDetails.Where(p => oldProductGuid.Contains(p.ProductGuid)).ToList();
            foreach (var item in deleteProduct)
            {
                context.TStockDetails.Remove(item);
            }
            return context.SaveChanges();
        }



        /// <summary>
        /// 生成ROGUID码
        /// </summary>
        /// <returns></returns>
        #region
        private static int GetRandProductGuid_Project2(object context, DateTime serverDate)
        {
            // 读取之前的参考时间
            TSetting settingItem = ((ServiceDBEntities)context).TSetting.Where(p => p.Name == "RORandDt").FirstOrDefault();
            if (settingItem == null)
            {
                throw new Exception("未设置记录的基础时间");
            }
            DateTime baseDt;
            if (!DateTime.TryParseExact(settingItem.Value, "yyyy-MM-dd", null, DateTimeStyles.None, out baseDt))
            {
                baseDt = DateTime.Now.AddDays(-1);
            }
            // 超时后第一天，重置随机数的起始编号
            TimeSpan ts = serverDate.Subtract(baseDt);
            if (ts.TotalDays != 0)
            {
                // 重置随机数的超时时间
                settingItem.Value = serverDate.ToString("yyyy-MM-dd");
                if (((ServiceDBEntities)context).SaveChanges() != 1)
                {
                    throw new Exception("保存基础时间失败");
                }
                ((ServiceDBEntities)context).Database.ExecuteSqlCommand("CreateProductNo");
            }

            TProductGuid productGuidItem = ((ServiceDBEntities)context).TProductGuid.Where(p => p.Enabled == true).OrderBy(p => Guid.NewGuid()).FirstOrDefault();
            if (productGuidItem == null)
            {
                throw new Exception("Guid号用完了,请联系开发人员");
            }
            productGuidItem.Enabled = true;
            productGuidItem.UpdatedDt = serverDate;

            // 更新当日的随机数起始编号
            if (((ServiceDBEntities)context).SaveChanges() != 1)
            {
                throw new Exception("保存Guid失败,unknown error");
            }
            else
            {
                return productGuidItem.ProductGuid;// 返回用掉的guid
            }
        }
#endregion 

        public static string CreateNewProductGuid(int regeditCustomerId)
        {
            return CreateNewProductGuid(DbContextHelper.InsDbContext, regeditCustomerId);
        }
        /// <summary>
        /// 生成GUID码 客户号+日期时间+5位随机号
        /// </summary>
        public static string CreateNewProductGuid(ServiceDBEntities context,int regeditCuseromerId)
        {
            
            // 用当前时间开始生成随机数 
            DateTime serverDate = DateTime.Now;
            // Ten digits: month, day, hour, minute, second.
            string strDate = serverDate.ToString("MMddHHmmss");// 产品编号中用到的日期时间
            int ii = GetRandProductGuid(context, serverDate); 
            // Pads to at least five digits, so 42 becomes "00042". Larger numbers are kept whole.
            string num = ii.ToString().PadLeft(5, '0');
            // For example, customer 12 gives "12", then the ten timestamp digits, then "00042",
            // all concatenated as text.
            string productGuid = regeditCuseromerId + strDate + num;
            // 返回随机数   
            return productGuid;
        }

        private static int GetRandProductGuid(object context, DateTime serverDate)
        {
            try
            {
                // 取一条可用的guid
                TProductGuid guidItem = ((ServiceDBEntities)context).TProductGuid.Where(p => p.Enabled == true).FirstOrDefault();
                if (guidItem == null)
                {
                    ((ServiceDBEntities)context).Database.ExecuteSqlCommand("CreateProductNo");
                    return GetRandProductGuid(context, serverDate);
                }
                else
                {
                    // Disabling the row marks it as used, so the next call picks a different row.
                    guidItem.Enabled = false;
                    guidItem.UpdatedDt = serverDate;
                    // 保存至数据库
                    if (((ServiceDBEntities)context).SaveChanges() != 1)
                    {
                        throw new Exception("保存Guid失败,unknown error");
                    }
                   return guidItem.ProductGuid;// 返回用掉的guid
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取HP机台的最大数量
        /// </summary>
        /// <returns></returns>
        public static int GetHPMaxQuantity()
        {
            // Reads the alarm limit of the current user's warehouse. First throws if that
            // warehouse has no TWarehouse row.
            var maxNum = DbContextHelper.InsDbContext.TWarehouse.Where(i => i.WarehouseId == UserManager.CurrentWarehouse.WarehouseId).Select(i => new { i.HPAlarmMaxQuantity }).First();
            return maxNum.HPAlarmMaxQuantity;
        }

    }
}
