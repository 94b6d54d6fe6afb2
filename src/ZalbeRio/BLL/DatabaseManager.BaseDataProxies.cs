/*
 * Static helpers that take entity instances typed as object, cast them to warehouse, shop, user,
 * user-shop mapping, user-role mapping, supplier or customer records, and write or read a single
 * property each, with a few string-to-value converters alongside. They hold no state and never
 * call one another, so they can be called in any order; the only link between them is that their
 * types line up, for example ParseByte's byte fits SetUserGender and ParseDateTime's DateTime fits
 * the CreatedDt and UpdatedDt setters. Every method is marked NoInlining, so the JIT keeps each as
 * its own call instead of copying its body into the caller. A null entity throws
 * NullReferenceException at the property access, and an entity of another type throws
 * InvalidCastException, so a wrong argument fails loudly rather than being skipped.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets ;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Management;



namespace ZalbeRio.BLL
{
    /// <summary>
    /// 数据库表管理类，实现对现有表的基本操作
    /// </summary>
    public partial class DatabaseManager : BaseManager
    {

        #region 仓库表

        /// <summary>
        /// The object argument must be a TWarehouse. The timestamp is stored exactly as given, so
        /// the caller decides whether it is local or UTC time and whether it should match the
        /// database clock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseCreatedDt(object warehouse, DateTime value)
        {
            ((TWarehouse)warehouse).CreatedDt = value;
        }

        /// <summary>
        /// Only UpdatedDt is written here and CreatedDt is left untouched, so an update path can
        /// call this alone without disturbing the creation stamp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseUpdatedDt(object warehouse, DateTime value)
        {
            ((TWarehouse)warehouse).UpdatedDt = value;
        }

        /// <summary>
        /// The value arrives as object and goes through a (string) cast, not a conversion: a null
        /// value passes through and stores null, while any non-string, such as a boxed int user id,
        /// throws InvalidCastException instead of being turned into text. All the object-typed
        /// string setters below keep this rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseCreatedUser(object warehouse, object value)
        {
            ((TWarehouse)warehouse).CreatedUser = (string)value;
        }

        /// <summary>
        /// This and SetWarehouseUpdatedDt are separate calls; setting only one of them leaves the
        /// other at its earlier value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseUpdatedUser(object warehouse, object value)
        {
            ((TWarehouse)warehouse).UpdatedUser = (string)value;
        }

        /// <summary>
        /// DisplayOrder is stored with no range check, so zero, negative and duplicate values
        /// across warehouses are all kept as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseDisplayOrder(object warehouse, int value)
        {
            ((TWarehouse)warehouse).DisplayOrder = value;
        }

        /// <summary>
        /// The total is assigned as passed, not added to the existing value; any recount of stock
        /// has to happen in the caller before this is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseTotalQuantity(object warehouse, int value)
        {
            ((TWarehouse)warehouse).TotalQuantity = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseQQ(object warehouse, object value)
        {
            ((TWarehouse)warehouse).QQ = (string)value;
        }

        /// <summary>
        /// The low alarm threshold is set on its own. Nothing here compares it with
        /// HPAlarmMaxQuantity, so a minimum of 50 and a maximum of 10 would both be stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseLPAlarmMinQuantity(object warehouse, int value)
        {
            ((TWarehouse)warehouse).LPAlarmMinQuantity = value;
        }

        /// <summary>
        /// Like the minimum, the maximum is stored with no check against the other threshold or
        /// against TotalQuantity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseHPAlarmMaxQuantity(object warehouse, int value)
        {
            ((TWarehouse)warehouse).HPAlarmMaxQuantity = value;
        }

        /// <summary>
        /// WarehouseTypeId is a plain int, and no lookup confirms that it refers to an existing
        /// warehouse type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseTypeId(object warehouse, int value)
        {
            ((TWarehouse)warehouse).WarehouseTypeId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWarehouseId(object warehouse)
        {
            // A plain read of the current property value. Called before the key is filled in, it
            // returns whatever WarehouseId held at that moment, not a newly generated id.
            return ((TWarehouse)warehouse).WarehouseId;
        }

        #endregion

        #region 店铺表

        /// <summary>
        /// Shop setters follow the warehouse pattern: the entity must be a TShop, and each string
        /// value is cast, not converted, so null stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopCode(object shop, object value)
        {
            ((TShop)shop).ShopCode = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopName(object shop, object value)
        {
            ((TShop)shop).ShopName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopAddress(object shop, object value)
        {
            ((TShop)shop).Address = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopPostNo(object shop, object value)
        {
            ((TShop)shop).PostNo = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopContactUser(object shop, object value)
        {
            ((TShop)shop).ContactUser = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopMobile(object shop, object value)
        {
            ((TShop)shop).Mobile = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopTel(object shop, object value)
        {
            ((TShop)shop).Tel = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopFax(object shop, object value)
        {
            ((TShop)shop).Fax = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopEmail(object shop, object value)
        {
            ((TShop)shop).Email = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopWebSite(object shop, object value)
        {
            ((TShop)shop).WebSite = (string)value;
        }

        /// <summary>
        /// Creation and update stamps for shops are separate setters taking DateTime, so a string
        /// date must first go through ParseDateTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopCreatedDt(object shop, DateTime value)
        {
            ((TShop)shop).CreatedDt = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopUpdatedDt(object shop, DateTime value)
        {
            ((TShop)shop).UpdatedDt = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopCreatedUser(object shop, object value)
        {
            ((TShop)shop).CreatedUser = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopUpdatedUser(object shop, object value)
        {
            ((TShop)shop).UpdatedUser = (string)value;
        }

        /// <summary>
        /// Enabled takes a bool directly, so no parsing or casting of the value happens here, only
        /// the cast of the entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopEnabled(object shop, bool value)
        {
            ((TShop)shop).Enabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopRemark(object shop, object value)
        {
            ((TShop)shop).Remark = (string)value;
        }

        /// <summary>
        /// Display order for shops, like warehouses, is not checked for range or uniqueness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopDisplayOrder(object shop, int value)
        {
            ((TShop)shop).DisplayOrder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShopQQ(object shop, object value)
        {
            ((TShop)shop).QQ = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetShopId(object shop)
        {
            // Returns the current ShopId. Its int result matches the parameter type of
            // SetUserShopId and SetUserShopMappingShopId, so it can be passed to them without
            // conversion.
            return ((TShop)shop).ShopId;
        }

        #endregion

        #region 操作用户表

        /// <summary>
        /// User setters need a TUser. The object value is cast to string, so passing anything other
        /// than a string or null throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserCode(object user, object value)
        {
            ((TUser)user).UserCode = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserName(object user, object value)
        {
            ((TUser)user).UserName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserQQ(object user, object value)
        {
            ((TUser)user).QQ = (string)value;
        }

        /// <summary>
        /// The string is assigned unchanged; any transformation of the stored form has to be done
        /// before this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserPassword(object user, object value)
        {
            ((TUser)user).Password = (string)value;
        }

        /// <summary>
        /// Forwards the Gender enum member to EnumExtensions.GetValue and returns that int; the
        /// mapping from member to number is decided by that helper, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGenderValue(Gender value)
        {
            return EnumExtensions.GetValue(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte ParseByte(object value)
        {
            // Casts to string and then parses with byte.Parse under the current culture. For
            // example "1" gives 1, "256" throws OverflowException, text like "abc" throws
            // FormatException, null throws ArgumentNullException, and a boxed number that is not a
            // string throws InvalidCastException before any parsing happens.
            return byte.Parse((string)value);
        }

        /// <summary>
        /// Gender is stored as a byte. An int from GetGenderValue needs an explicit cast in the
        /// caller, and any value above 255 would not fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserGender(object user, byte value)
        {
            ((TUser)user).Gender = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserMobile(object user, object value)
        {
            ((TUser)user).Mobile = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserTel(object user, object value)
        {
            ((TUser)user).Tel = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserEmail(object user, object value)
        {
            ((TUser)user).Email = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseDateTime(object value)
        {
            // DateTime.Parse reads the text under the current thread culture, so the same string
            // can parse to a different date, or fail with FormatException, on a machine with other
            // regional settings. Null throws ArgumentNullException.
            return DateTime.Parse((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserAddress(object user, object value)
        {
            ((TUser)user).Address = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserHometown(object user, object value)
        {
            ((TUser)user).Hometown = (string)value;
        }

        /// <summary>
        /// The ID card text is stored as a string with no length or format check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserIDCard(object user, object value)
        {
            ((TUser)user).IDCard = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserPostNo(object user, object value)
        {
            ((TUser)user).PostNO = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserContactUser(object user, object value)
        {
            ((TUser)user).ContactUser = (string)value;
        }

        /// <summary>
        /// IsDimission is a bool set directly; nothing here changes Enabled or State along with it,
        /// so the caller must keep those flags consistent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserIsDimission(object user, bool value)
        {
            ((TUser)user).IsDimission = value;
        }

        /// <summary>
        /// MachineName and IPAddress are stored as plain strings; no address parsing or validation
        /// is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserMachineName(object user, object value)
        {
            ((TUser)user).MachineName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserIPAddress(object user, object value)
        {
            ((TUser)user).IPAddress = (string)value;
        }

        /// <summary>
        /// Like the other update stamps, this writes only UpdatedDt; UpdatedUser has its own
        /// setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserUpdatedDt(object user, DateTime value)
        {
            ((TUser)user).UpdatedDt = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserUpdatedUser(object user, object value)
        {
            ((TUser)user).UpdatedUser = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserCreatedUser(object user, object value)
        {
            ((TUser)user).CreatedUser = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserCreatedDt(object user, DateTime value)
        {
            ((TUser)user).CreatedDt = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserRemark(object user, object value)
        {
            ((TUser)user).Remark = (string)value;
        }

        /// <summary>
        /// State takes a raw int, and no range of allowed states is enforced here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserState(object user, int value)
        {
            ((TUser)user).State = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserEnabled(object user, bool value)
        {
            ((TUser)user).Enabled = value;
        }

        /// <summary>
        /// IsSystem is set as given; these helpers apply no rule about which users may carry it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserIsSystem(object user, bool value)
        {
            ((TUser)user).IsSystem = value;
        }

        /// <summary>
        /// ShopName and ShopId are set by separate calls and are not tied together, so a caller
        /// that updates only one can leave them pointing at different shops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserShopName(object user, object value)
        {
            ((TUser)user).ShopName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserShopId(object user, int value)
        {
            ((TUser)user).ShopId = value;
        }

        /// <summary>
        /// IsRepairUser is a bool assigned directly, with no check against the user's other flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserIsRepairUser(object user, bool value)
        {
            ((TUser)user).IsRepairUser = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserId(object user)
        {
            // Returns the current UserId. Its int fits SetUserShopMappingUserId and
            // SetUserRoleMappingUserId without conversion.
            return ((TUser)user).UserId;
        }

        #endregion

        #region 用户店铺表 / 用户角色表

        /// <summary>
        /// The mapping object must be a TUserShopMapping. UserId and ShopId are set separately, and
        /// no check confirms that the user or shop exists or that the pair is new.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserShopMappingUserId(object mapping, int value)
        {
            ((TUserShopMapping)mapping).UserId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserShopMappingShopId(object mapping, int value)
        {
            ((TUserShopMapping)mapping).ShopId = value;
        }

        /// <summary>
        /// Same pattern for TUserRoleMapping. A TUserShopMapping passed here throws
        /// InvalidCastException, because the two mapping types are cast separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserRoleMappingUserId(object mapping, int value)
        {
            ((TUserRoleMapping)mapping).UserId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserRoleMappingRoleId(object mapping, int value)
        {
            ((TUserRoleMapping)mapping).RoleId = value;
        }

        #endregion

        #region 供应商管理

        /// <summary>
        /// Supplier setters require a TSupplier. String fields use the same cast rule as the other
        /// sections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierCode(object supplier, object value)
        {
            ((TSupplier)supplier).SupplierCode = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierName(object supplier, object value)
        {
            ((TSupplier)supplier).SupplierName = (string)value;
        }

        /// <summary>
        /// AreaId and CategoryId are raw ints, so no lookup validates them against area or category
        /// tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierAreaId(object supplier, int value)
        {
            ((TSupplier)supplier).AreaId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierCategoryId(object supplier, int value)
        {
            ((TSupplier)supplier).CategoryId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierAddress(object supplier, object value)
        {
            ((TSupplier)supplier).Address = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierPostNo(object supplier, object value)
        {
            ((TSupplier)supplier).PostNo = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierContactUser(object supplier, object value)
        {
            ((TSupplier)supplier).ContactUser = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierQQ(object supplier, object value)
        {
            ((TSupplier)supplier).QQ = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierMobile(object supplier, object value)
        {
            ((TSupplier)supplier).Mobile = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierTel(object supplier, object value)
        {
            ((TSupplier)supplier).Tel = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierFax(object supplier, object value)
        {
            ((TSupplier)supplier).Fax = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierEmail(object supplier, object value)
        {
            ((TSupplier)supplier).Email = (string)value;
        }

        /// <summary>
        /// TypeName is stored as free text, not as an id, so it is not linked to any lookup value
        /// by these helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierTypeName(object supplier, object value)
        {
            ((TSupplier)supplier).TypeName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierWebSite(object supplier, object value)
        {
            ((TSupplier)supplier).WebSite = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierCreatedUser(object supplier, object value)
        {
            ((TSupplier)supplier).CreatedUser = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierCreatedDt(object supplier, DateTime value)
        {
            ((TSupplier)supplier).CreatedDt = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierUpdatedDt(object supplier, DateTime value)
        {
            ((TSupplier)supplier).UpdatedDt = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierUpdatedUser(object supplier, object value)
        {
            ((TSupplier)supplier).UpdatedUser = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierRemark(object supplier, object value)
        {
            ((TSupplier)supplier).Remark = (string)value;
        }

        /// <summary>
        /// Enabled and DisplayOrder for suppliers take typed values directly, so only the entity
        /// cast can fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierEnabled(object supplier, bool value)
        {
            ((TSupplier)supplier).Enabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupplierDisplayOrder(object supplier, int value)
        {
            ((TSupplier)supplier).DisplayOrder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSupplierId(object supplier)
        {
            // Returns the current SupplierId value as a plain read.
            return ((TSupplier)supplier).SupplierId;
        }

        #endregion

        #region 客户管理

        /// <summary>
        /// Customer setters require a TCustomer. The string fields, including Weixin, WebType and
        /// WebId, are cast from object with no trimming or format check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerCode(object customer, object value)
        {
            ((TCustomer)customer).CustomerCode = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerName(object customer, object value)
        {
            ((TCustomer)customer).CustomerName = (string)value;
        }

        /// <summary>
        /// AreaId and CategoryId for customers, like suppliers, are stored as given with no
        /// existence check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerAreaId(object customer, int value)
        {
            ((TCustomer)customer).AreaId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerCategoryId(object customer, int value)
        {
            ((TCustomer)customer).CategoryId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerContactUser(object customer, object value)
        {
            ((TCustomer)customer).ContactUser = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerQQ(object customer, object value)
        {
            ((TCustomer)customer).QQ = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerWeixin(object customer, object value)
        {
            ((TCustomer)customer).Weixin = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerWebType(object customer, object value)
        {
            ((TCustomer)customer).WebType = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerWebId(object customer, object value)
        {
            ((TCustomer)customer).WebId = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerMobile(object customer, object value)
        {
            ((TCustomer)customer).Mobile = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerTel(object customer, object value)
        {
            ((TCustomer)customer).Tel = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerFax(object customer, object value)
        {
            ((TCustomer)customer).Fax = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerEmail(object customer, object value)
        {
            ((TCustomer)customer).Email = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerWebSite(object customer, object value)
        {
            ((TCustomer)customer).WebSite = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerAddress(object customer, object value)
        {
            ((TCustomer)customer).Address = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerSourceName(object customer, object value)
        {
            ((TCustomer)customer).SourceName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerTypeName(object customer, object value)
        {
            ((TCustomer)customer).TypeName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerPostNo(object customer, object value)
        {
            ((TCustomer)customer).PostNo = (string)value;
        }

        /// <summary>
        /// CreatedDt and UpdatedDt each take a DateTime; a date held as text must be converted
        /// first, for example with ParseDateTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerCreatedDt(object customer, DateTime value)
        {
            ((TCustomer)customer).CreatedDt = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerUpdatedDt(object customer, DateTime value)
        {
            ((TCustomer)customer).UpdatedDt = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerCreatedUser(object customer, object value)
        {
            ((TCustomer)customer).CreatedUser = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerUpdatedUser(object customer, object value)
        {
            ((TCustomer)customer).UpdatedUser = (string)value;
        }

        /// <summary>
        /// Remark accepts any string, including null, and replaces the previous value outright.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomerRemark(object customer, object value)
        {
            ((TCustomer)customer).Remark = (string)value;
        }

        #endregion
    }
}
