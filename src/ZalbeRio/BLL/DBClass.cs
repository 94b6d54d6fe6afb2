/*
 * Seeds one default shop, user, supplier and customer record, plus the user-to-shop and
 * user-to-role links, through static methods that each take a ServiceDBEntities context. Field
 * values come from static members shared across the partial class, such as contact details,
 * CurrentUserName and the area and type ids. Each insert saves at once, then writes the generated
 * key back to a shared static such as ShopId or UserId. The mapping methods read those keys, so
 * AddTShop and AddTUser must run before AddTUserShopMapping, and AddTUser before
 * AddTUserRoleMapping; otherwise the links carry whatever ids the statics held before. Every
 * method returns ReturnInfo with code 1 on success, or -1 with the exception text.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// BLL层下面的数据库管理类，包含了对数据访问的操作
/// </summary>
namespace ZalbeRio.BLL
{
    /// <summary>
    /// 数据库管理类。处理复杂的存储业务逻辑，相关的事务一次提交
    /// </summary>
    public partial class DatabaseManager:BaseManager
    {
        #region 请继续向下编辑程序

        public static ReturnInfo AddTShop(ServiceDBEntities context)
        {
            try
            {
                // One timestamp is taken so that CreatedDt and UpdatedDt hold the same value on
                // the new row.
                DateTime currentTime = DateTime.Now;
                // Create() builds the entity from the context's set. Nothing is tracked or written
                // until the Add and SaveChanges calls below.
                TShop shop = context.TShop.Create();

                shop.ShopName = Constants.DefaultValue;
                shop.Tel = Tel;
                shop.Email = Email;
                shop.QQ = QQ;
                shop.Mobile = Mobile;
                shop.PostNo = PostNo;
                shop.WebSite = WebSite;
                shop.CreatedUser = CurrentUserName;
                shop.CreatedDt = currentTime;
                shop.UpdatedUser = CurrentUserName;
                shop.UpdatedDt = currentTime;
                shop.AreaId = ShopArea;

                shop.Enabled = true;
                shop.Remark = string.Empty;
                shop.Address = string.Empty;

                // ToList pulls every existing shop row into memory just to count them.
                if (context.TShop.ToList<TShop>().Count > 0)
                {
                    context.TShop.Add(shop);
                }
                else
                {
                    //如果这是商店的第一个记录那么作为商店的根节点，不允许删除
                    context.TShop.Add(shop);
                }
                // SaveChanges returns the number of rows written. The generated ShopId is copied
                // to the shared static only when that number is above zero, and code 1 is returned
                // either way.
                if (context.SaveChanges() > 0)
                {
                    ShopId = shop.ShopId;
                }

                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                // Any failure, including one from SaveChanges, is returned as code -1 with the
                // full exception text instead of being thrown to the caller.
                return new ReturnInfo(-1, ex.ToString());
            }
        }

        public static ReturnInfo AddTUser(ServiceDBEntities context)
        {
            try
            {
                DateTime currentTime = DateTime.Now;
                TUser user = context.TUser.Create();
                
                user.UserCode = Constants.LoginName;
                user.UserName = Constants.DefaultValue;
                user.CreatedUser = CurrentUserName;
                user.CreatedDt = currentTime;
                user.UpdatedUser = CurrentUserName;
                user.UpdatedDt = currentTime;
                user.IPAddress = IPAddress;
                user.Tel = Tel;
                user.Email = Email;
                user.QQ = QQ;
                user.Mobile = Mobile;
                user.PostNO = PostNo;
                // Convert.ToDateTime parses the constant using the current culture. A format error
                // lands in the catch and yields -1.
                user.Birthday = Convert.ToDateTime(Constants.DefaultTime);
                // Gender is stored as a byte, so the enum value is cast.
                user.Gender = (byte)Gender.Man;
                user.DepartmentId = Department;
                user.Password = Constants.MD5slat;

                user.DimissionDt = null; 
                user.Remark = string.Empty;
                user.Enabled = true;
                //用户类型为0，手动创建的用户可以编辑和删除,开发人员创建的账号不允许删除，比如初始化第一个用户
                user.IsSystem = false;
                // When the table is empty, this is the first user and is flagged IsSystem = true.
                // Every later user keeps the false set above.
                if (context.TUser.ToList<TUser>().Count > 0)
                {
                    context.TUser.Add(user);
                }
                else
                {
                    //如果这是第一个记录那么作为根节点，不允许删除
                    user.IsSystem = true;
                    context.TUser.Add(user);
                }
                // Both mapping methods read UserId, so this save must succeed before either of
                // them runs.
                if (context.SaveChanges() > 0)
                {
                    UserId = user.UserId;
                }

                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.ToString());
            }
        }

        public static ReturnInfo AddTUserShopMapping(ServiceDBEntities context)
        {
            try
            {
                TUserShopMapping userShopMapping = context.TUserShopMapping.Create();

                // UserId and ShopId are the statics set by AddTUser and AddTShop. If those saves
                // wrote nothing, this row links to earlier or default ids.
                userShopMapping.UserId = UserId;
                userShopMapping.ShopId = ShopId;
                
                context.TUserShopMapping.Add(userShopMapping);

                // The count from SaveChanges is ignored, so only an exception turns the result
                // into -1.
                context.SaveChanges();

                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.ToString());
            }
        }

        public static ReturnInfo AddTUserRoleMapping(ServiceDBEntities context)
        {
            try
            {
                TUserRoleMapping userRoleMapping = context.TUserRoleMapping.Create();
                
                userRoleMapping.UserId = UserId;
                // RoleId is read from the shared static, and no method here assigns it, so the
                // caller must set it before this call.
                userRoleMapping.RoleId = RoleId;
               
                context.TUserRoleMapping.Add(userRoleMapping);

                context.SaveChanges();

                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.ToString());
            }
        }

        public static ReturnInfo AddTSupplier(ServiceDBEntities context)
        {
            try
            {
                DateTime currentTime = DateTime.Now;
                TSupplier supplier = context.TSupplier.Create();

                supplier.SupplierName = Constants.DefaultValue;
                supplier.CreatedUser = CurrentUserName;
                supplier.CreatedDt = currentTime;
                supplier.UpdatedUser = CurrentUserName;
                supplier.UpdatedDt = currentTime;
                supplier.TypeId = SupplierType;
                supplier.CategoryId = SupplierCategory;
                supplier.Tel = Tel;
                supplier.Email = Email;
                supplier.WebSite = WebSite;
                supplier.Fax = "";
                supplier.Mobile = Mobile;
                supplier.PostNo = PostNo;
                supplier.QQ = QQ;
                supplier.Enabled = true;
                supplier.AreaId = SupplierArea;

                supplier.Remark = string.Empty;
                supplier.Address = string.Empty;
                
                // As with shops, counting loads every supplier row into memory.
                if (context.TSupplier.ToList<TSupplier>().Count > 0)
                {
                    context.TSupplier.Add(supplier);
                }
                else
                {
                    //如果这是供应商的第一个记录那么作为供应商的根节点，不允许删除
                    context.TSupplier.Add(supplier);
                }
                // On a successful write, the generated SupplierId is kept in the shared static for
                // later calls.
                if (context.SaveChanges() > 0)
                {
                    SupplierId = supplier.SupplierId;
                }

                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.ToString());
            }
        }

        public static ReturnInfo AddTCustomer(ServiceDBEntities context)
        {
            try
            {
                DateTime currentTime = DateTime.Now;
                TCustomer customer = context.TCustomer.Create();

                customer.CustomerName = Constants.DefaultValue;
                customer.CreatedUser = CurrentUserName;
                customer.CreatedDt = currentTime;
                customer.UpdatedUser = CurrentUserName;
                customer.UpdatedDt = currentTime;
                customer.TypeId = CustomerType;
                customer.SourceId = CustomerSource;
                customer.CategoryId = CustomerCategory;
                customer.Email = Email;
                customer.WebSite = WebSite;
                customer.Tel = Tel;
                customer.Mobile = Mobile;
                customer.Fax = string.Empty;
                customer.PostNo = PostNo;
                customer.QQ = QQ;

                customer.Enabled = true;
                customer.AreaId = CustomerArea;

                customer.Remark = "";

                // The customer is added without first counting existing rows.
                context.TCustomer.Add(customer);

                if (context.SaveChanges() > 0)
                {
                    // CustomerId is updated only when the save reports at least one row; otherwise
                    // it keeps its previous value.
                    CustomerId = customer.CustomerId;
                }

                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                // Failures from creating, adding or saving the customer all return -1 with the
                // exception text.
                return new ReturnInfo(-1, ex.ToString());
            }
        }
       
        #endregion
        
    }
}
