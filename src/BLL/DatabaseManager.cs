using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Entity;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq.Expressions;

using log4net;

using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class DatabaseManager : BaseManager
    {
        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static ReturnInfo AddTProduct(ServiceDBEntities context)
        {
            try
            {
                var item = context.TProduct.Create();
                item.Title = "";
                item.Code = string.Empty;
                item.Name = "";
                item.Abbreviation = string.Empty;
                item.Spec = "";
                item.Price = decimal.Zero;
                item.Cost = decimal.Zero;
                item.Retail = decimal.Zero;
                item.IsFirstStockInThisYear = true;
                item.WarehouseTypeId = 0;
                item.Enabled = true;
                item.Packing = string.Empty;
                item.CategoryId = ProductCategory;
                item.Hot = 0;
                item.CreateDt = DateTime.Now;
                item.UpdateDt = DateTime.Now;
                item.CreateUser = CurrentUserName;
                item.UpdateUser = CurrentUserName;
                item.MinNum = 10;
                item.SupplierId = SupplierId;
                item.Unit = "";
                item.ModelId = ProductModel;
                item.Barcode = "";
                item.ColorId = ProductColor;
                item.Place = "";
                item.BrandId = ProductBrand;
                item.Remarks = "";
                context.TProduct.Add(item);
                if (context.SaveChanges() > 0)
                {
                    ProductId = item.ProductId;
                }
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.LogString());
            }
        }

        /// <summary>
        /// 更新默认设置
        /// </summary>
        /// <param name="context"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static ReturnInfo UpdateSetting(ServiceDBEntities context, DBSoftwareCustomer item)
        {
            context.Database.ExecuteSqlCommand("", item.Name);
            context.Database.ExecuteSqlCommand("", item.Name);
            context.Database.ExecuteSqlCommand("", item.Abbreviation);
            context.Database.ExecuteSqlCommand("", item.Abbreviation);
            context.Database.ExecuteSqlCommand("", item.SupCustTypeId);
            context.Database.ExecuteSqlCommand("", item.Tel);
            context.Database.ExecuteSqlCommand("", item.Address);
            context.Database.ExecuteSqlCommand("", item.PostNo);
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 执行多个SQL语句
        /// </summary>
        /// <param name="sqls"></param>
        /// <returns></returns>
        public static string ExecSql(string sqls)
        {
            try
            {
                ServiceDBEntities context = DbContextHelper.InsDbContext;
                List<string> lstSqls = Utils.ConvertStringToList(sqls, ";");
                foreach (string sql in lstSqls)
                {
                    context.Database.ExecuteSqlCommand(sql);
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.LogString();
            }
        }
    }
}
