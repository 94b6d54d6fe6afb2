/*
 * Reads, adds, edits and deletes customer records, and manages their passwords and sync flags,
 * through the static members of CustomerManager. Reads go through ToTable, a deferred query that
 * joins each customer to its category name and its area name. The single-record lookups, the list
 * for dropdowns and the paged, filtered search all build on that query. Writes load a TCustomer
 * from DbContextHelper.InsDbContext, change fields and call SaveChanges, turning errors into a
 * ReturnInfo with code -1. Every add or edit sets IsSyn to false, GetNotSynList returns those
 * records, and UpdateSyn sets the flag back to true. Stored passwords always pass through
 * BaseManager.GetPassword with the shared EncryptKey.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.Number;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Transactions;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;


namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户管理器业务类
    /// </summary>
    public partial class CustomerManager : BaseManager
    {
        /// <summary>
        /// Key passed to BaseManager.GetPassword and BaseManager.GetRealPassword by every password
        /// path in this class, so a change here changes how all three password methods produce and
        /// read values.
        /// </summary>
        private static readonly string EncryptKey = "*Customer";

        /// <summary>
        /// 客户视图（含类别、区域名称）
        /// </summary>
        public static IQueryable<VCustomer> ToTable
        {
            // Each read builds a new query from DbContextHelper.InsDbContext, and nothing runs
            // until a caller enumerates it or calls FirstOrDefault, Count or ToList.
            get
            {
                ServiceDBEntities dal = DbContextHelper.InsDbContext;

                // Both joins are left joins through DefaultIfEmpty, once on CategoryId and once on
                // AreaId, against the same TBaseCategoryInfo table. A customer whose category or
                // area has no row still comes back, with CategoryName or AreaName null, rather
                // than being dropped.
                return from e in dal.TCustomer
                       join c in dal.TBaseCategoryInfo on e.CategoryId equals c.CategoryId into cGroup
                       from c2 in cGroup.DefaultIfEmpty()
                       join a in dal.TBaseCategoryInfo on e.AreaId equals a.CategoryId into aGroup
                       from a2 in aGroup.DefaultIfEmpty()
                       select new VCustomer
                       {
                           // Every field is copied from TCustomer except CategoryName and
                           // AreaName, which come from the two joined category rows.
                           CustomerId = e.CustomerId,
                           CustomerCode = e.CustomerCode,
                           CustomerName = e.CustomerName,
                           CategoryId = e.CategoryId,
                           CategoryName = c2.CategoryName,
                           SourceId = e.SourceId,
                           SourceName = e.SourceName,
                           TypeId = e.TypeId,
                           TypeName = e.TypeName,
                           AreaId = e.AreaId,
                           AreaName = a2.CategoryName,
                           Address = e.Address,
                           PostNo = e.PostNo,
                           ContactUser = e.ContactUser,
                           Mobile = e.Mobile,
                           Tel = e.Tel,
                           Fax = e.Fax,
                           Weixin = e.Weixin,
                           QQ = e.QQ,
                           WebType = e.WebType,
                           WebId = e.WebId,
                           Email = e.Email,
                           WebSite = e.WebSite,
                           Password = e.Password,
                           CustomerGuid = e.CustomerGuid,
                           IsSyn = e.IsSyn,
                           IsWebBX = e.IsWebBX,
                           CreatedUser = e.CreatedUser,
                           CreatedDt = e.CreatedDt,
                           UpdatedDt = e.UpdatedDt,
                           UpdatedUser = e.UpdatedUser,
                           Remark = e.Remark,
                           Enabled = e.Enabled,
                           DisplayOrder = e.DisplayOrder,
                       };
            }
        }
        #region 获取列表

        /// <summary>
        /// 获取列表项
        /// </summary>
        /// <returns></returns>
        public static List<MyListItem> GetListItem()
        {
            //获取所有数据
            var entities = DbContextHelper.InsDbContext.TCustomer;
            // The projection runs in the database, so only the id and name columns are read. Every
            // customer is returned, enabled or not, in no set order.
            return entities.Select(item => new MyListItem
            {
                Value = item.CustomerId,
                Name = item.CustomerName
            })
            .ToList();
        }


        /// <summary>
        /// 获取分页的数据
        /// </summary>
        /// <param name="item">条件,分类、者点为非空</param>
        /// <param name="pageIndex">当前页码，从1 开始</param>
        /// <param name="pageSize">每页显示的记录数</param>
        /// <param name="totalCount">返回 满足要求的记录数</param>
        /// <returns></returns>
        public static List<VCustomer> GetList(WCustomer item, int pageIndex, int pageSize, out int totalCount)
        {
            // The query stays deferred while the filters below are added, and nothing is read
            // until PagedList uses it.
            var entities = ToTable;
            // A null condition object adds no filters, so every customer is paged.
            if (item != null)
            {
                //筛选一些条件
                if (StrExt.HasValue(item.Weixin))
                {
                    // Contains becomes a substring match, so "abc" finds both "abc" and "xabcx".
                    // Each filter that is set is ANDed with the others.
                    entities = entities.Where(t => t.Weixin.Contains(item.Weixin));
                }
                // Code, name, mobile, tel and website filters follow the same pattern: they apply
                // only when StrExt.HasValue accepts the text, and then match it as a substring.
                if (StrExt.HasValue(item.CustomerCode))
                {
                    entities = entities.Where(t => t.CustomerCode.Contains(item.CustomerCode));
                }
                if (StrExt.HasValue(item.CustomerName))
                {
                    entities = entities.Where(t => t.CustomerName.Contains(item.CustomerName));
                }
                if (StrExt.HasValue(item.Mobile))
                {
                    entities = entities.Where(t => t.Mobile.Contains(item.Mobile));
                }
                if (StrExt.HasValue(item.Tel))
                {
                    entities = entities.Where(t => t.Tel.Contains(item.Tel));
                }
                if (StrExt.HasValue(item.WebSite))
                {
                    entities = entities.Where(t => t.WebSite.Contains(item.WebSite));
                }
                // Enabled is tri-state here: null skips the filter, while true or false keeps only
                // the customers with that flag.
                if (item.Enabled.HasValue)
                {
                    entities = entities.Where(t => t.Enabled == item.Enabled.Value);
                }
                 //根据分类 分层次过滤
                if (item.CategoryId != null && item.CategoryId.Count > 0)
                {
                    // Matches any id in the list, so a caller can pass a category together with
                    // its child categories. A null or empty list skips the filter.
                    entities = entities.Where(t => item.CategoryId.Contains(t.CategoryId));
                }

                //根据地区 分层次过滤
                if (item.AreaId != null && item.AreaId.Count > 0)
                {
                    // Area ids work the same way as category ids: any listed area matches, and an
                    // empty list means no area filter.
                    entities = entities.Where(t => item.AreaId.Contains(t.AreaId));
                }

            }
            //默认按显示序号排序
            entities = entities.OrderByDescending(t => t.DisplayOrder);
            // Pages are numbered from 1 for callers but passed to PagedList from 0, so pageIndex 1
            // becomes 0 and pageIndex 3 with pageSize 20 asks for the third block of 20. Higher
            // DisplayOrder values come first.
            PagedList<VCustomer> result = new PagedList<VCustomer>(entities, pageIndex - 1, pageSize);
            // The total comes from PagedList, so it counts every row that passed the filters and
            // not just the page returned.
            totalCount = result.TotalCount;
            // PagedList is returned as the List of the current page.
            return result;
        }

        #endregion 获取列表

        #region 获取一个对象
        /// <summary>
        /// 通过ID获取项目
        /// </summary>
        /// <param name="customerId">客户Id</param>
        /// <returns>客户 实体</returns>
        public static VCustomer Get(int customerId)
        {

            // Returns null when no customer has this id, so callers have to check for null.
            return ToTable.FirstOrDefault(t => t.CustomerId == customerId);
        }
        /// <summary>
        /// 通过Guid获取项目
        /// </summary>
        /// <param name="customerGuid"></param>
        /// <returns></returns>
        public static VCustomer Get(Guid customerGuid)
        {

            // Same as the id lookup but keyed on CustomerGuid, the value the sync methods pass
            // around.
            return ToTable.FirstOrDefault(t => t.CustomerGuid == customerGuid);
        }

        /// <summary>
        /// 通过编号获项目
        /// </summary>
        /// <param name="customerCode"></param>
        /// <returns></returns>
        public static VCustomer Get(string customerCode)
        {

            // Exact code match, unlike the substring filter in GetList. If several customers
            // shared a code, the one returned is not defined.
            return ToTable.FirstOrDefault(t => t.CustomerCode == customerCode);
        }

        /// <summary>
        /// 通过名称获得客户（匹配度最高的项目）
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public static VCustomer GetByName(string customerName)
        {

            // Among names that contain the search text, the one with the least text left after
            // every occurrence is removed comes first. Searching "Acme" over "Acme" (0 left) and
            // "Acme Trading" (8 left) returns "Acme".
            var res = ToTable.Where(t => t.CustomerName.Contains(customerName)).OrderBy(t => t.CustomerName.Replace(customerName, string.Empty).Length);
            // Null when no name contains the text.
            return res.FirstOrDefault();
        }


        #endregion 获取一个对象

        #region 获取实体类-供同步使用
        /// <summary>
        /// 返回 要同步数据的客户信息
        /// </summary>
        /// <param name="timesCount">获取的记录数</param>
        /// <returns></returns>
        public static List<Guid> GetNotSynList(int timesCount = 10)         
        {
            //获取所有数据
            var entities = ToTable.Where(t => t.IsSyn == false);
            // Only unsynced customers, at most timesCount of them (10 by default). With no
            // ordering, which ones come back when more are pending is up to the database.
            return entities.Select(t => t.CustomerGuid).Take(timesCount).ToList();
        }

        #endregion 获取实体类-供同步

        #region 更新客户信息
        /// <summary>
        /// 更新客户信息
        /// </summary>
        /// <param name="customerId"> </param>
        /// <param name="customerCode"></param>
        /// <param name="customerName"></param>
        /// <param name="categoryId"></param>
        /// <param name="sourceId"></param>
        /// <param name="sourceName"></param>
        /// <param name="typeId"></param>
        /// <param name="typeName"></param>
        /// <param name="areaId"></param>
        /// <param name="address"></param>
        /// <param name="postNo"></param>
        /// <param name="contactUser"></param>
        /// <param name="mobile"></param>
        /// <param name="tel"></param>
        /// <param name="fax"></param>
        /// <param name="weixin"></param>
        /// <param name="qq"></param>
        /// <param name="webType"></param>
        /// <param name="webId"></param>
        /// <param name="email"></param>
        /// <param name="website"></param>
        /// <param name="remark"></param>
        /// <param name="enabled"></param>
        /// <param name="customerGuid">客户GUID</param>
        /// <param name="isWebBX"></param>
        /// <returns></returns>
        public static ReturnInfo Update(int customerId, string customerCode,
            string customerName, int categoryId,
            int sourceId, string sourceName,
            int typeId, string typeName,
            int areaId, string address,
              string postNo, string contactUser,
            string mobile, string tel, string fax,
            string weixin, string qq,
            string webType, string webId, string email, string website, string remark, bool enabled, bool isWebBX, out Guid customerGuid
            )
        {

            // A fresh Guid is assigned first so the out value is set on every path. It is only
            // replaced by the stored Guid once the customer is found.
            customerGuid = Guid.NewGuid();
            // CustomerGuid, Password, DisplayOrder and the created fields are left as they are;
            // only the fields below are overwritten.
            try
            {

                // The entity is loaded and saved through the same context so that SaveChanges sees
                // the field changes.
                var context = (ServiceDBEntities)DbContextHelper.InsDbContext;

                var item = context.TCustomer.FirstOrDefault(t => t.CustomerId == customerId);

                // An unknown id returns -1 without saving, and customerGuid keeps the random Guid,
                // which matches no stored customer.
                if (item == null)
                {
                    return new ReturnInfo(-1, "客户不存在!");
                }
                customerGuid = item.CustomerGuid;

                item.CustomerCode = customerCode;
                item.CustomerName = customerName;
                item.CategoryId = categoryId;
                item.SourceId = sourceId;
                item.SourceName = sourceName;
                item.TypeId = typeId;
                item.TypeName = typeName;
                item.AreaId = areaId;
                item.Address = address;
                item.PostNo = postNo;
                item.ContactUser = contactUser;
                item.Mobile = mobile;
                item.Tel = tel;
                item.Fax = fax;
                item.Weixin = weixin;
                item.QQ = qq;
                item.WebType = webType;
                item.WebId = webId;
                item.Email = email;
                item.WebSite = website;
                // UpdatedDt comes from BaseManager.GetServerDateTime and UpdatedUser from the
                // current user, so UserManager.CurrentUser has to be set before any edit.
                item.UpdatedDt = BaseManager.GetServerDateTime();
                item.UpdatedUser = UserManager.CurrentUser.UserName;
                item.Remark = remark;
                item.Enabled = enabled;
                item.IsWebBX = isWebBX;
                // Clearing the flag puts the edited customer back into GetNotSynList until
                // UpdateSyn marks it again.
                item.IsSyn = false;

                // The code returned is the number of entries SaveChanges wrote, normally 1 for
                // this single customer.
                return new ReturnInfo(context.SaveChanges(), "");
            }
            catch (DbEntityValidationException ex)
            {
                // The specific catches must come before the general one, because C# rejects a base
                // exception catch placed ahead of a derived one. Validation errors are turned into
                // text by Utils.GetError.
                return new ReturnInfo(-1, Utils.GetError(ex));
            }
            catch (DbUpdateException ex)
            {
                // For update failures the inner exception's message is reported, since that is
                // where the database error text sits.
                return new ReturnInfo(-1, ex.InnerException.Message);
            }
            catch (Exception ex)
            {
                // Any other failure becomes -1 with its message, so callers check the code instead
                // of catching.
                return new ReturnInfo(-1, ex.Message);
            }

        }

        /// <summary>
        /// Builds the starting password for a new customer from four cryptographically random
        /// bytes.
        /// </summary>
        private static string GetNewPassword(int length = 6)
        {
            byte[] bytes = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            // The unsigned value modulo 999998 plus 1 falls in 1..999998. For example 1000000 %
            // 999998 = 2, then +1 gives 3.
            int number = (int)(BitConverter.ToUInt32(bytes, 0) % 999998) + 1;
            // The number is padded on the left with zeros to length, so 3 becomes "000003".
            // PadLeft never shortens, so a longer number keeps all its digits. The padded text is
            // stored only after GetPassword has applied EncryptKey.
            return BaseManager.GetPassword((number.ObjToString("") + "").PadLeft(length, '0'), EncryptKey);
        }

        #endregion 更新客户信息

        #region 更改启用状态
        /// <summary>
        /// 更改启用状态
        /// </summary>
        ///  <param name="customerId">项目id</param>
        /// <returns></returns>
        public static int UpdateEnabled(int customerId)
        {
            // Flips the current flag rather than setting a value, so two calls restore the
            // original state.
            ServiceDBEntities context = (ServiceDBEntities)DbContextHelper.InsDbContext;
            var item = context.TCustomer.FirstOrDefault(t => t.CustomerId == customerId);
            int result = 0;

            // An unknown id changes nothing and returns 0. Otherwise the result is the count
            // SaveChanges reports.
            if (item != null)
            {
                item.Enabled = !item.Enabled;
                result = context.SaveChanges();
            }
            return result;
        }
        /// <summary>
        /// 批量允许用户禁止启用
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public static int UpdateEnabled(List<int> customerId, bool enabled)
        {
            // The bulk form passes the table name and key column to BaseManager.UpdateEnabled and
            // sets every listed id to the same value instead of flipping it.
            return BaseManager.UpdateEnabled("TCustomer", "CustomerId", customerId, enabled);
        }



        #endregion 更改启用状态

        #region 更改Synchronize
        /// <summary>
        /// 更改Synchronize
        /// </summary>
        ///  <param name="customerGuid">项目guid</param>
        /// <returns></returns>
        public static int UpdateSyn(Guid customerGuid) {
            // Uses a context from DbContextHelper. The other overload lets a caller use a context
            // it already holds.
            return UpdateSyn((ServiceDBEntities)DbContextHelper.InsDbContext, customerGuid);
        }
        /// <summary>
        /// 更改Synchronize
        /// </summary>
        ///  <param name="customerGuid">项目customer</param>
        ///  <param name="context">数据库上下文</param>
        /// <returns></returns>
        public static int UpdateSyn(ServiceDBEntities context, Guid customerGuid)
        {
            // The match is on CustomerGuid, the id GetNotSynList returns.
            var item = context.TCustomer.FirstOrDefault(t => t.CustomerGuid == customerGuid);

            if (item != null)
            {
                // Setting IsSyn to true takes the customer out of GetNotSynList until the next Add
                // or Update clears it again.
                item.IsSyn = true;
                return context.SaveChanges();
            }
            
            // Returns 0 when the Guid matches no customer, the same result as a save that wrote
            // nothing.
            return 0;
        }
        #endregion 更改Synchronize


        #region 设置 重置客户密码 相关

        /// <summary>
        /// 返回 客户真实密码
        /// </summary>
        /// <param name="password">客户收到的重置密码</param>
        /// <returns></returns>
        public static string GetCustomerRealPassword(string password)
        {
            // Passes the stored value and EncryptKey, the same key GetNewPassword and
            // UpdatePassword use, to BaseManager.GetRealPassword.
            return BaseManager.GetRealPassword(password, EncryptKey);
        }

        /// <summary>
        /// 重置客户密码，并返回 客户收到的密码
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="customerGuid"></param>
        /// <returns></returns>
        public static ReturnInfo UpdatePassword(int customerId, string password, out Guid customerGuid)
        {
            ServiceDBEntities context;
            TCustomer item;
            // There is no try/catch here, unlike Add and Update, so database exceptions reach the
            // caller.
            context = (ServiceDBEntities)DbContextHelper.InsDbContext;
            item = context.TCustomer.FirstOrDefault(t => t.CustomerId == customerId);
            if (item == null)
            {
                // An unknown id sets customerGuid to Guid.Empty, so callers can tell it apart from
                // a real customer.
                customerGuid = Guid.Empty;
                return new ReturnInfo(-1, "重置密码失败!");
            }
            customerGuid = item.CustomerGuid;
            // The given text is stored only after BaseManager.GetPassword has applied EncryptKey.
            item.Password = BaseManager.GetPassword(password, EncryptKey);
            // Success means exactly one entry was written. Any other count from SaveChanges is
            // reported as failure with code -1.
            if (context.SaveChanges() == 1)
            {
                return new ReturnInfo(1, "");
            }
            else
            {
                return new ReturnInfo(-1, "重置密码失败!");
            }
        }

        #endregion


        #region 添加客户
        /// <summary>
        /// 添加客户
        /// </summary>
        /// <param name="customerCode"></param>
        /// <param name="customerName"></param>
        /// <param name="categoryId"></param>
        /// <param name="sourceId"></param>
        /// <param name="sourceName"></param>
        /// <param name="typeId"></param>
        /// <param name="typeName"></param>
        /// <param name="areaId"></param>
        /// <param name="address"></param>
        /// <param name="postNo"></param>
        /// <param name="contactUser"></param>
        /// <param name="mobile"></param>
        /// <param name="tel"></param>
        /// <param name="fax"></param>
        /// <param name="weixin"></param>
        /// <param name="qq"></param>
        /// <param name="webType"></param>
        /// <param name="webId"></param>
        /// <param name="email"></param>
        /// <param name="website"></param>
        /// <param name="remark"></param>
        /// <param name="enabled"></param>
        /// <param name="isWebBX"></param>
        /// <param name="customerId"></param>
        /// <param name="customerGuid"></param>
        /// <returns></returns>
        public static ReturnInfo Add(string customerCode,
            string customerName, int categoryId,
            int sourceId, string sourceName,
            int typeId, string typeName,
            int areaId, string address,
              string postNo, string contactUser,
            string mobile, string tel, string fax,
            string weixin, string qq,
            string webType, string webId, string email, string website, string remark, bool enabled, bool isWebBX, out int customerId, out Guid customerGuid)
        {
            // The out values start as -1 and a random Guid, so a failed add leaves customerId at
            // -1.
            customerId = -1;
            customerGuid = Guid.NewGuid();
            try
            {
                ServiceDBEntities context = (ServiceDBEntities)DbContextHelper.InsDbContext;
                // Create builds the entity through the context's set, and Add below attaches it
                // for insertion.
                TCustomer item = context.TCustomer.Create();

                item.CustomerCode = customerCode;
                item.CustomerName = customerName;
                item.CategoryId = categoryId;
                item.SourceId = sourceId;
                item.SourceName = sourceName;
                item.TypeId = typeId;
                item.TypeName = typeName;
                item.AreaId = areaId;
                item.Address = address;
                item.PostNo = postNo;
                item.ContactUser = contactUser;
                item.Mobile = mobile;
                item.Tel = tel;
                item.Fax = fax;
                item.Weixin = weixin;
                item.QQ = qq;
                item.WebType = webType;
                item.WebId = webId;
                item.Email = email;
                item.WebSite = website;
                // The created and updated fields come from two separate calls to
                // GetServerDateTime. Both users come from UserManager.CurrentUser, which has to be
                // set.
                item.CreatedDt = BaseManager.GetServerDateTime();
                item.CreatedUser = UserManager.CurrentUser.UserName;
                item.UpdatedDt = BaseManager.GetServerDateTime();
                item.UpdatedUser = UserManager.CurrentUser.UserName;
                item.Remark = remark;
                item.Enabled = enabled;
                // New customers start with DisplayOrder 0. GetList sorts by this value descending,
                // so they come after any customer with a higher value.
                item.DisplayOrder = 0;
                // Every new customer gets a random, already-encoded password from GetNewPassword,
                // never the caller's input.
                item.Password = GetNewPassword();
                // This Guid, not the one assigned at the start of the method, is the one stored
                // and returned.
                item.CustomerGuid = Guid.NewGuid();
                // New customers start unsynced, so GetNotSynList picks them up.
                item.IsSyn = false;
                item.IsWebBX = isWebBX;
                context.TCustomer.Add(item);
                int ir = context.SaveChanges();

                // The id is read only after SaveChanges, when the key from the insert is on the
                // entity.
                customerId = item.CustomerId;
                customerGuid = item.CustomerGuid;

                // The code is the SaveChanges count. The catches below map errors to -1 the same
                // way Update does.
                return new ReturnInfo(ir, "");
            }
            catch (DbEntityValidationException ex)
            {
                return new ReturnInfo(-1, Utils.GetError(ex));
            }
            catch (DbUpdateException ex)
            {
                return new ReturnInfo(-1, ex.InnerException.Message);
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }
        /// <summary>
        /// 添加客户-试用
        /// </summary>
        /// <param name="customerName"></param>
        /// <param name="webType"></param>
        /// <param name="webId"></param>
        /// <param name="contactUser"></param>
        /// <param name="tel"></param>
        /// <param name="address"></param>
        /// <param name="customerId"></param>
        /// <param name="customerGuid"></param>
        /// <returns></returns>
        public static ReturnInfo Add(string customerName,
            string webType, string webId,
            string contactUser,
            string tel,
            string address,
            out int customerId, out Guid customerGuid)
        {
            // Out values start as -1 and a random Guid, and they keep those values when the name
            // already exists.
            customerId = -1;
            customerGuid = Guid.NewGuid();
            try
            {
                // Only the customer set is taken here, to check the name before anything is
                // created.
                var context = DbContextHelper.InsDbContext.TCustomer;
                // Exact name match. If a customer with this name already exists, nothing is added
                // and the else branch reports success.
                if (context.FirstOrDefault(t => t.CustomerName == customerName) == null)
                {
                    // Passing -1 as the id to exclude makes the uniqueness check cover every
                    // customer, since no customer should have that id.
                    var customerCode = GetNewCode(-1);
                    // Each default lookup may return null. Category, source, type and area then
                    // fall back to id -1, and source and type names to an empty string.
                    MyListItem category = BaseCategoryInfoManager.GetDefaultItem(ModuleID.CustomerCategory);
                    int categoryId = -1;
                    if (category != null)
                    {
                        categoryId = category.Value;
                    }
                    MyListItem source = BaseInfoManager.GetDefaultItem(ModuleID.CustomerSource);
                    int sourceId = -1;
                    string sourceName = "";
                    if (source != null)
                    {
                        sourceId = source.Value;
                        sourceName = source.Name;
                    }
                    MyListItem type = BaseInfoManager.GetDefaultItem(ModuleID.CustomerType);
                    int typeId = -1;
                    string typeName = "";
                    if (type != null)
                    {
                        typeId = type.Value;
                        typeName = type.Name;
                    }
                    MyListItem area = BaseCategoryInfoManager.GetDefaultItem(ModuleID.CustomerArea);
                    int areaId = -1;
                    if (area != null)
                    {
                        areaId = area.Value;
                    }
                    
                    // Hands off to the full Add with placeholder contact fields, enabled set, and
                    // no web flag. The full Add has its own try/catch and sets both out values.
                    return Add(
                        customerCode: customerCode,
                           customerName: customerName,
                           categoryId: categoryId,
                           sourceId: sourceId,
                           sourceName: sourceName,
                           typeId: typeId,
                           typeName: typeName,
                           areaId: areaId,
                           address: address,
                         postNo: "00000",
                           contactUser: contactUser,
                           mobile: "00000",
                           tel: tel,
                           fax: "00000",
                           qq: "QQ",
                           weixin: "WEIXIN",
                           webType: webType,
                           webId: webId,
                           email: "test@enabling.cn",
                           website: "http://enabling.cn",
                           remark: "前来试用网站!",
                           enabled: true,
                           isWebBX:false,
                           customerId: out customerId,
                           customerGuid: out customerGuid);
                }
                else
                {
                    // Reports success without adding. customerId stays -1 and customerGuid is a
                    // fresh Guid, not the existing customer's.
                    return new ReturnInfo(1, "");
                }
                
            }
            catch (DbEntityValidationException ex)
            {
                // These catches cover failures in the code generation and default lookups, since
                // the full Add already handles its own errors.
                return new ReturnInfo(-1, Utils.GetError(ex));
            }
            catch (DbUpdateException ex)
            {
                return new ReturnInfo(-1, ex.InnerException.Message);
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }

        #endregion 添加客户

        #region 删除客户
        /// <summary>
        /// 删除客户
        /// </summary>
        /// <param name="customerId">客户Id数组</param>
        /// <returns></returns>
        public static int Delete(List<int> customerId)
        {
            // Passes the table name and key column to BaseManager.Delete with all the ids in one
            // call.
            return BaseManager.Delete("TCustomer", "CustomerId", customerId);
        }

        #endregion 删除客户

        #region 是否存在


        /// <summary>
        /// 客户编号是否存在
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="customerCode"></param>
        /// <returns></returns>
        public static bool ExistsCode(int customerId, string customerCode)
        {
            // The customer with the given id is excluded, so saving an edit does not count its own
            // code as a clash. A new customer passes -1 to check against everyone.
            return ((ServiceDBEntities)DbContextHelper.InsDbContext).TCustomer
                   .Where(t => t.CustomerId != customerId && t.CustomerCode == customerCode).Count() > 0;
           
        }
        /// <summary>
        ///  客户名称是否存在
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public static bool ExistsName(int customerId, string customerName)
        {
            // Exact name match with the same rule that excludes the given id.
            return ((ServiceDBEntities)DbContextHelper.InsDbContext).TCustomer
                  .Where(t => t.CustomerId != customerId && t.CustomerName == customerName).Count() > 0;

        }

        /// <summary>
        ///  手机号码是否已经存在
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public static bool ExistsMobile(int customerId, string mobile)
        {
            // Exact mobile match with the same rule that excludes the given id. Trial customers
            // added through the short Add all store the same mobile placeholder, so they match
            // each other here.
            return ((ServiceDBEntities)DbContextHelper.InsDbContext).TCustomer
                  .Where(t => t.CustomerId != customerId && t.Mobile == mobile).Count() > 0;

        }



        #endregion 是否存在

        #region 获取一个新的编号
        /// <summary>
        /// 返回item 新的编号 以供 插入数据库
        /// </summary>
        /// <param name="primaryKeyValue"></param>
        /// <returns></returns>
        public static string GetNewCode(int primaryKeyValue)
        {
            // Gets the next number from NumberManager for the customer module, using the custom
            // format with an empty prefix.
            string customerCode = NumberManager.GetNewNumber(NumberFormat.Custom, string.Empty, ModuleID.Customer);

            // If another customer already holds the code, the method asks for a new one and checks
            // again.
            if (ExistsCode(primaryKeyValue, customerCode))
            {
                //要产生一个 有代表性 新的编号
                customerCode = GetNewCode(primaryKeyValue);
            }
            // The code returned was free when checked. Nothing reserves it, so a later insert can
            // still clash if someone else takes it first.
            return customerCode;
        }

        #endregion 获取一个新的编号
    }
}
