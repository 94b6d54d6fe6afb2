/*
 * Creates placeholder products, copies customer details into settings rows and runs batches of raw
 * SQL through Entity Framework contexts. AddTProduct fills a new TProduct with empty text, zero
 * prices and ids held by the class, saves it, and records the generated id in ProductId for later
 * calls. UpdateSetting rewrites named TSetting rows from a customer record, and ExecSql splits a
 * semicolon-separated string and runs each part in turn.
 */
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
                // The entity is created from the set but is not tracked until Add is called below.
                var item = context.TProduct.Create();
                item.ProductCode = string.Empty;
                item.ProductName = "";
                item.Spec = "";
                item.TradePrice = decimal.Zero;
                item.BuyPrice = decimal.Zero;
                item.RetailPrice = decimal.Zero;
                item.Enabled = true;
                // Category, supplier, model, color and brand ids are read from class members, so
                // those must hold valid values before this call.
                item.CategoryId = ProductCategory;
                item.CreatedDt = DateTime.Now;
                item.UpdatedDt = DateTime.Now;
                item.CreatedUser = CurrentUserName;
                item.UpdatedUser = CurrentUserName;
                item.AlarmQuantity = 10;
                item.SupplierId = SupplierId;
                item.ProductUnitName = "";
                item.ModelId = ProductModel;
                item.BarCode = "";
                item.ColorId = ProductColor;
                item.Place = "";
                item.BrandId = ProductBrand;
                item.Remark = "";
                context.TProduct.Add(item);
                // On success the database-generated key is copied into the shared ProductId; if
                // nothing is saved, ProductId keeps its earlier value while the method still
                // returns 1.
                if (context.SaveChanges() > 0)
                {
                    ProductId = item.ProductId;
                }
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                // Any failure becomes code -1 with the error text instead of an exception.
                return new ReturnInfo(-1, ex.GetError());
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
            // Parameters are positional: the first argument fills @p0 (value), the second @p1
            // (setting name).
            const string sql = "UPDATE [TSetting] SET [Value] = @p0 WHERE [Name] = @p1";
            // A Name with no matching row updates zero rows and raises nothing.
            context.Database.ExecuteSqlCommand(sql, item.CustomerName, "CompanyName");
            context.Database.ExecuteSqlCommand(sql, item.CustomerName, "ReportCompanyName");
            context.Database.ExecuteSqlCommand(sql, item.CustomerName, "ReportHeader");
            context.Database.ExecuteSqlCommand(sql, item.CustomerContact, "CompanyContact");
            context.Database.ExecuteSqlCommand(sql, item.CustomerTel, "CompanyTel");
            context.Database.ExecuteSqlCommand(sql, item.CustomerAddress, "CompanyAddress");
            context.Database.ExecuteSqlCommand(sql, item.CustomerAddress, "ReportCompanyAddress");
            // Returns 1 whatever the row counts; exceptions are not caught here and reach the
            // caller.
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
                // For example "A;B" yields two statements, run in that order.
                List<string> lstSqls = Utils.ConvertStringToList(sqls, ";");
                foreach (string sql in lstSqls)
                {
                    // Each statement is a separate command, so if one fails the earlier ones stay
                    // applied and the rest are skipped.
                    context.Database.ExecuteSqlCommand(sql);
                }
                return "";
            }
            catch (Exception ex)
            {
                // An empty string means every statement ran; otherwise the error text is returned.
                return ex.GetError();
            }
        }
    }
}
