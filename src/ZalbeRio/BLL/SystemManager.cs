/*
 * Keeps one TDataUpdate row per shop and menu module code, holding a text value and the server
 * time it was last set. InitUpdateData creates any missing rows from the navigation menu with an
 * empty value. UpdateData overwrites a row's value and time, and GetUpdateData reads the value
 * back unless it is older than ConfigManager.TotalNotCountTime seconds. If the requested code has
 * no row, both methods run InitUpdateData instead of failing.
 */
using ZalbeRio.Common;
using ZalbeRio.Config;
using ZalbeRio.Data;
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace ZalbeRio.BLL
{
    public class SystemManager : BaseManager
    {
        /// <summary>
        /// 初始化更新数据
        /// </summary>
        public static void InitUpdateData()
        {
            // Uses the shared context and the current user's shop.
            InitUpdateData((ServiceDBEntities)DbContextHelper.InsDbContext, UserManager.CurrentShopId);
        }

        /// <summary>
        /// 初始化更新数据
        /// </summary>
        public static void InitUpdateData(ServiceDBEntities context, int shopId)
        {
            try
            {
                //获取所有菜单
                var list = NavigationMenuManager.GetList();
                foreach (var item in list)
                {
                    // Only menus whose ModuleId passes HasValue get a row.
                    if (item.ModuleId.HasValue())
                    {
                        // A row that already exists for this shop and code is left untouched, so
                        // repeated calls never duplicate rows.
                        var rowsCount = context.TDataUpdate.Where(t => t.ShopId == shopId && t.Code == item.ModuleId).FirstOrDefault();

                        if (rowsCount == null)
                        {
                            var insertItem = context.TDataUpdate.Create();

                            insertItem.UpdatedDt = GetServerDateTime();
                            insertItem.Code = item.ModuleId;
                            insertItem.Name = item.Name;
                            insertItem.Value = "";
                            insertItem.ShopId = shopId;
                            context.TDataUpdate.Add(insertItem);
                        }
                        // Saves once per module, even when nothing was added.
                        context.SaveChanges();
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 更新数据库表时间
        /// </summary>
        /// <returns></returns>
        public static ReturnInfo UpdateData(int shopId, string code, string value)
        {
            DateTime now = GetServerDateTime();
            ServiceDBEntities context = (ServiceDBEntities)DbContextHelper.InsDbContext;

            var item = context.TDataUpdate.Where(t => t.ShopId == shopId).Where(t => t.Code == code).FirstOrDefault();
            if (item != null)
            {
                // The value is stored trimmed, and the time comes from the server clock rather
                // than the local machine.
                item.Value = value.Trim();
                item.UpdatedDt = now;
                context.SaveChanges();
            }
            else
            {
                // Creating the missing rows writes empty values, so the given value is not stored
                // on this call.
                InitUpdateData(context, shopId);
            }
            // Returns code 1 with an empty message whether the row was updated or created.
            return new ReturnInfo(1, "");
        }
        /// <summary>
        /// 获取表更新数据
        /// </summary>
        /// <returns></returns>
        public static int GetUpdateData(string code)
        {
            int shopId = UserManager.CurrentShopId;
            int totalSeconds = ConfigManager.TotalNotCountTime;
            try
            {
                ServiceDBEntities context = (ServiceDBEntities)DbContextHelper.InsDbContext;
                var item = context.TDataUpdate.Where(t => t.ShopId == shopId).Where(t => t.Code == code).FirstOrDefault();
                // Stays 0 when the row had to be created.
                int rows = 0;
                if (item == null)
                {
                    InitUpdateData(context, shopId);
                }
                else
                {
                    DateTime now = GetServerDateTime();
                    var span = now.Subtract(item.UpdatedDt);
                    // For example, with TotalNotCountTime at 300 and a row last updated 400
                    // seconds ago, the result is -1. At 100 seconds ago, the stored value is
                    // returned.
                    if (span.TotalSeconds >= totalSeconds)
                    {
                        rows = -1;
                    }
                    else
                    {
                        rows = item.Value.ToInt(0);
                    }
                }
                return rows;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
