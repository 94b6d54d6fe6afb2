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
                DateTime currentTime = DateTime.Now;
                TShop shop = context.TShop.Create();

                shop.Name = Constants.DefaultValue;
                shop.Tel = Tel;
                shop.Email = Email;
                shop.QQ = QQ;
                shop.Mobile = Mobile;
                shop.PostNo = PostNo;
                shop.WebSite = WebSite;
                shop.EntryUserName = CurrentUserName;
                shop.EntryDt = currentTime;
                shop.LastEditUserName = CurrentUserName;
                shop.LastEditDt = currentTime;
                shop.IPAddress = IPAddress;
                shop.AreaId = ShopArea;

                shop.IsActivated = true;
                shop.Editable = true;
                shop.Remark = string.Empty;
                shop.Address = string.Empty;
                shop.FullName = string.Empty;

                if (context.TShop.ToList<TShop>().Count > 0)
                {
                    context.TShop.Add(shop);
                }
                else
                {
                    //如果这是商店的第一个记录那么作为商店的根节点，不允许删除
                    shop.Editable = false;
                    context.TShop.Add(shop);
                }
                if (context.SaveChanges() > 0)
                {
                    ShopId = shop.Id;
                }

                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.ToString());
            }
        }

        public static ReturnInfo AddTUser(ServiceDBEntities context)
        {
            try
            {
                DateTime currentTime = DateTime.Now;
                TUser user = context.TUser.Create();
                
                user.LoginName = Constants.LoginName;
                user.RealName = Constants.DefaultValue;
                user.EntryUserName = CurrentUserName;
                user.EntryDt = currentTime;
                user.LastEditUserName = CurrentUserName;
                user.LastEditDt = currentTime;
                user.IPAddress = IPAddress;
                user.Tel = Tel;
                user.Email = Email;
                user.QQ = QQ;
                user.Mobile = Mobile;
                user.PostNo = PostNo;
                user.Birthday = Convert.ToDateTime(Constants.DefaultTime);
                user.Sex = Convert.ToInt32(Gender.Man).ToString();
                user.DepartmentId = Department;
                user.Password = Constants.MD5slat;

                user.DimissionDt = null; 
                user.Remark = string.Empty;
                user.PaymentPassword = string.Empty;
                user.IsActivated = true;
                //只告诉已被激活的用户
                user.SendRpt = false;
                user.Editable = true;
                user.ShowInDepartment = false;
                user.Hobby = string.Empty;
                user.Education = string.Empty;
                //用户类型为0，手动创建的用户可以编辑和删除,开发人员创建的账号不允许删除，比如初始化第一个用户
                user.Type = 0;
                if (context.TUser.ToList<TUser>().Count > 0)
                {
                    context.TUser.Add(user);
                }
                else
                {
                    //如果这是第一个记录那么作为根节点，不允许删除
                    user.Editable = false;
                    context.TUser.Add(user);
                }
                if (context.SaveChanges() > 0)
                {
                    UserId = user.Id;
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

                userShopMapping.UserId = UserId;
                userShopMapping.ShopId = ShopId;
                
                context.TUserShopMapping.Add(userShopMapping);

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

                supplier.Name = Constants.DefaultValue;
                supplier.BriefName = string.Empty;
                supplier.EntryUserName = CurrentUserName;
                supplier.EntryDt = currentTime;
                supplier.LastEditUserName = CurrentUserName;
                supplier.LastEditDt = currentTime;
                supplier.IPAddress = IPAddress;
                supplier.TypeId = SupplierType;
                supplier.CategoryId = SupplierCategory;
                supplier.Tel = Tel;
                supplier.Email = Email;
                supplier.Website = WebSite;
                supplier.ManagerId = "";
                supplier.Fax = "";
                supplier.Mobile = Mobile;
                supplier.PostNo = PostNo;
                supplier.QQ = QQ;
                supplier.I1 = 0;
                supplier.IsActivated = true;
                supplier.AreaId = SupplierArea;

                supplier.Editable = true;
                supplier.Remark = string.Empty;
                supplier.Introduction = string.Empty;
                supplier.Address = string.Empty;
                
                if (context.TSupplier.ToList<TSupplier>().Count > 0)
                {
                    context.TSupplier.Add(supplier);
                }
                else
                {
                    //如果这是供应商的第一个记录那么作为供应商的根节点，不允许删除
                    supplier.Editable = false;
                    context.TSupplier.Add(supplier);
                }
                if (context.SaveChanges() > 0)
                {
                    SupplierId = supplier.Id;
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

                customer.Name = Constants.DefaultValue;
                customer.BriefName = string.Empty;
                customer.EntryUserName = CurrentUserName;
                customer.EntryDt = currentTime;
                customer.LastEditUserName = CurrentUserName;
                customer.LastEditDt = currentTime;
                customer.IPAddress = IPAddress;
                customer.TypeId = CustomerType;
                customer.SourceId = CustomerSource;
                customer.CategoryId = CustomerCategory;
                customer.RespectName = Constants.DefaultTime;
                customer.Email = Email;
                customer.Website = WebSite;
                customer.ManagerId = Constants.DefaultValue;
                customer.Tel = Tel;
                customer.Mobile = Mobile;
                customer.Fax = string.Empty;
                customer.PostNo = PostNo;
                customer.QQ = QQ;
                customer.Industry = string.Empty;

                customer.IsBlackList = false;
                customer.IsActivated = true;
                customer.Editable = true;
                customer.IsPotential = false;
                customer.AreaId = CustomerArea;

                customer.Remark = "";
                customer.CustomerLevel = 0;
                customer.Intervater1 = 0;
                customer.Intervater2 = "";
                customer.Intervater3 = true;

                context.TCustomer.Add(customer);

                if (context.SaveChanges() > 0)
                {
                    CustomerId = customer.Id;
                }

                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.ToString());
            }
        }
       
        #endregion
        
    }
}
