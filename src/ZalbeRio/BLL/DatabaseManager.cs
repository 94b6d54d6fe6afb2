/*
 * Keeps the database backup log and copies lookup tables between two databases, all through static
 * methods that work on Entity Framework contexts. GetList reads the backup log from the shared
 * DbContextHelper context, while Add and Delete each open their own ServiceDBEntities, change one
 * TDatabaseBackUpFile row and return the SaveChanges count. The three AddT methods copy every row
 * of one table from srcContext into the target context. They then save once and report the outcome
 * as a Common.ReturnInfo: code 1 with an empty message on success, or -1 with a message on
 * failure.
 */
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalbeRio.BLL
{
    public partial class DatabaseManager : BaseManager
    {
        /// <summary>
        /// A static reference field, so it holds null until some code assigns a list to it.
        /// </summary>
        public static List<int> SimpleMenuIds;

        /// <summary>
        /// 操作员名称
        /// </summary>
        static private string CurrentUserName;

        /// <summary>
        /// 电话号码
        /// </summary>
        static private string Tel;

        /// <summary>
        /// 手机号码
        /// </summary>
        static private string Mobile;

        /// <summary>
        /// 电子信箱
        /// </summary>
        static private string Email;
        /// <summary>
        /// QQ号
        /// </summary>
        static private string QQ;
        /// <summary>
        /// 邮政编码
        /// </summary>
        static private string PostNo;

        /// <summary>
        /// 网站
        /// </summary>
        static private string WebSite;

        /// <summary>
        /// IP地址
        /// </summary>
        static private string IPAddress;

        /// <summary>
        /// Reads the clock on every access, so two reads within one method can return different
        /// times.
        /// </summary>
        static private DateTime NowDt { get { return DateTime.Now; } }

        #region 全局参数
        /// <summary>
        /// These static ints start at 0 until assigned.
        /// </summary>
        static private int ProductBrand ;
        static private int ProductModel ;
        static private int ProductColor;
        static private int CustomerSource ;
        static private int CustomerType ;
        static private int SupplierType ;
        static private int ProductCategory ;
        static private int CustomerCategory ;
        static private int CustomerArea ;
        static private int SupplierCategory ;
        static private int SupplierArea ;
        static private int Department ;
        static private int ShopArea ;
        static private int WarehouseArea ;
        static private int WarehouseType ;
        static private int WarehouseId ; //仓库
        static private int ShopId ; //分店
        static private int CustomerId ;//客户
        static private int UserId ;//用户
        static private int SupplierId ;
        static private int ProductId ;
        static private int RoleId;
        #endregion

        #region 数据库备份管理
        /// <summary>
        /// 获取数据库备份记录
        /// </summary>
        /// <returns></returns>
        static public List<TDatabaseBackUpFile> GetList()
        {
            // Orders by CreatedDt descending, so the newest backup comes first, and ToList runs
            // the query at once.
            return DbContextHelper.InsDbContext.TDatabaseBackUpFile.OrderByDescending(c => c.CreatedDt).ToList();
        }
        /// <summary>
        /// 删除数据库备份记录
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        static public int Delete(string fileName)
        {
            // A fresh context on each call, separate from the shared DbContextHelper.InsDbContext
            // that GetList reads.
            ServiceDBEntities db = new ServiceDBEntities();
            // FirstOrDefault takes only the first record with this file name, so if names repeat,
            // one call removes one of them.
            TDatabaseBackUpFile backupFile = db.TDatabaseBackUpFile.Where(c => c.FileName == fileName).FirstOrDefault();
            db.TDatabaseBackUpFile.Remove(backupFile);
            // Returns the number of rows written, for example 1 when a single record is deleted.
            return db.SaveChanges();
        }
        /// <summary>
        /// 保存数据库备份记录
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="workStation"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        static public int Add(string fileName, string workStation, string remark)
        {
            ServiceDBEntities db = new ServiceDBEntities();
            // Create only builds the instance, and the later Add call is what makes the context
            // insert it.
            TDatabaseBackUpFile backupFile = db.TDatabaseBackUpFile.Create();
            backupFile.FileName = fileName;
            // Dereferences UserManager.CurrentUser, so a current user must be set before this is
            // called.
            backupFile.UserName = UserManager.CurrentUser.UserName;
            backupFile.Remark = remark;
            backupFile.WorkStation = workStation;
            backupFile.CreatedDt = DateTime.Now;
            db.TDatabaseBackUpFile.Add(backupFile);
            // The result is the count of rows written, which is 1 for this single insert.
            return db.SaveChanges();
        }
        #endregion
        #region 数据库同步管理
        #region 模块
        /// <summary>
        /// Copies each source TModule into the target, keeping the source ModuleId, ParentId and
        /// MenuId values so the parent links still point to the same ids.
        /// </summary>
        static public Common.ReturnInfo AddTModule(ServiceDBEntities srcContext,ServiceDBEntities context)
        {
            // Select(c => c) returns each row unchanged, and the rows are processed from the
            // highest ModuleId down.
            List<TModule> LModule = srcContext.TModule.Select(c => c).OrderByDescending(c => c.ModuleId).ToList();
            foreach (var item in LModule)
            {
                #region 更新数据
                var obj = context.TModule.Create();
                obj.ModuleId = item.ModuleId;
                obj.Enabled = item.Enabled;
                obj.IsMenu = item.IsMenu;
                obj.Level = item.Level;
                obj.DisplayOrder = item.DisplayOrder;
                obj.ParentId = item.ParentId;
                obj.Ico = item.Ico;
                obj.DataSQL = item.DataSQL;
                obj.FormName = item.FormName;
                obj.Title = item.Title;
                obj.AuthorityTitle = item.AuthorityTitle;
                obj.MenuTitle = item.MenuTitle;
                obj.AliasTitle = item.AliasTitle;
                obj.IsAuthority = item.IsAuthority;
                obj.ModuleType = item.ModuleType;
                obj.ShowModel = item.ShowModel;
                obj.FormParameters = item.FormParameters;
                obj.HelpUrl = item.HelpUrl;
                obj.EditFlag = item.EditFlag;
                obj.IsCenter = item.IsCenter;
                obj.MenuId = item.MenuId;
                #endregion
                context.TModule.Add(obj);
            }

            try
            {
                // Success means exactly one write per copied row: 40 source modules give 40
                // inserts, SaveChanges returns 40, and the method returns 1. An empty source gives
                // 0 == 0 and also counts as success.
                if (context.SaveChanges() == LModule.Count)
                {
                    return new Common.ReturnInfo(1, "");
                }
                else
                {
                    // This message says the add failed because the target database did not change,
                    // although any count mismatch leads here.
                    return new Common.ReturnInfo(-1, "添加失败，目标数据库未发生变化。");
                }
            }
            catch (Exception ex)
            {
                // Only errors raised while saving are caught here, so an exception while reading
                // srcContext propagates to the caller.
                return new Common.ReturnInfo(-1, ex.Message);
            }
        }
        #endregion
        #region 报表
        /// <summary>
        /// Copies every TReport row from the source into the target and keeps the source CreatedDt
        /// and UpdatedDt unchanged.
        /// </summary>
        static public Common.ReturnInfo AddTReport(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            List<TReport> LReport = srcContext.TReport.Select(c => c).ToList();
            foreach (TReport item in LReport)
            {
                #region 更新数据
                var obj = context.TReport.Create();
                obj.Title = item.Title;
                obj.ModuleId = item.ModuleId;
                obj.Files = item.Files;
                obj.ReportName = item.ReportName;
                obj.DisplayOrder = item.DisplayOrder;
                obj.CreatedDt = item.CreatedDt;
                obj.UpdatedDt = item.UpdatedDt;
                obj.CreatedUser = item.CreatedUser;
                obj.UpdatedUser = item.UpdatedUser;
                obj.Default = item.Default;
                obj.Enabled = item.Enabled;
                obj.IsSystem = item.IsSystem;
                obj.IsDefaultPrinter = item.IsDefaultPrinter;
                obj.PrinterName = item.PrinterName;
                #endregion
                context.TReport.Add(obj);
            }

            try
            {
                // The same one-write-per-row check as AddTModule: for example, 12 reports read and
                // 12 rows saved gives code 1.
                if (context.SaveChanges() == LReport.Count)
                {
                    return new Common.ReturnInfo(1, "");
                }
                else
                {
                    return new Common.ReturnInfo(-1, "添加失败，目标数据库未发生变化。");
                }
            }
            catch (Exception ex)
            {
                return new Common.ReturnInfo(-1, ex.Message);
            }
        }
        #endregion
        #region 运输公司
        /// <summary>
        /// Copies every shipping company, including CompanyId, but gives each copy new timestamps
        /// and no remark.
        /// </summary>
        static public Common.ReturnInfo AddTShippingCompany(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            List<TShippingCompany> LShippingCompany = srcContext.TShippingCompany.Select(c => c).ToList();
            // This local variable hides the static NowDt property, so every copied row gets the
            // same timestamp instead of reading the clock once per row.
            DateTime NowDt = DateTime.Now;
            foreach (TShippingCompany item in LShippingCompany)
            {
                #region 更新数据
                var obj = context.TShippingCompany.Create();
                obj.CompanyId = item.CompanyId;
                obj.CompanyCode = item.CompanyCode;
                obj.CompanyName = item.CompanyName;
                obj.ContactUser = item.ContactUser;
                obj.Mobile = item.Mobile;
                obj.Tel = item.Tel;
                obj.QQ = item.QQ;
                obj.Address = item.Address;
                obj.WebSite = item.WebSite;
                obj.CreatedUser = item.CreatedUser;
                obj.UpdatedUser = item.UpdatedUser;
                obj.Enabled = item.Enabled;
                obj.DisplayOrder = item.DisplayOrder;
                // The remark is cleared instead of copied from the source row.
                obj.Remark = null;
                // CreatedDt and UpdatedDt both take the single timestamp captured before the loop.
                obj.CreatedDt = NowDt;
                obj.UpdatedDt = NowDt;
                #endregion
                context.TShippingCompany.Add(obj);
            }

            try
            {
                // Success again requires the saved count to equal the number of companies read,
                // for example 5 == 5.
                if (context.SaveChanges() == LShippingCompany.Count)
                {
                    return new Common.ReturnInfo(1, "");
                }
                else
                {
                    return new Common.ReturnInfo(-1, "添加失败，目标数据库未发生变化。");
                }
            }
            catch (Exception ex)
            {
                return new Common.ReturnInfo(-1, ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
