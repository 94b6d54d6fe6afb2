/*
 * Keeps the dealer (shop) records in the TShop table. ToTable joins each shop to its area category
 * name. GetList, Get and GetListItem build read queries on top of that join. Update,
 * UpdateEnabled, Add and Delete change rows and report how many were saved. ExistsCode, ExistsName
 * and GetNewCode check uniqueness before saving, and CanDelete checks stock documents before a
 * delete.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Data.Entity.Infrastructure;
using System.Transactions;
using System.Data.Entity;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 经销商
    /// </summary>
    public class ShopManager : BaseManager
    {
        /// <summary>
        /// Deferred query that projects every shop into VShop, so nothing runs until a caller
        /// enumerates it or adds filters. The left join keeps shops whose AreaId matches no
        /// category row, and AreaName is then null.
        /// </summary>
        public static IQueryable<VShop> ToTable
        {
            get
            {
                ServiceDBEntities dal = DbContextHelper.InsDbContext;

                return from e in dal.TShop
                       join ed in dal.TBaseCategoryInfo
                       on e.AreaId equals ed.CategoryId into edGroup
                       from ed2 in edGroup.DefaultIfEmpty()
                       select new VShop
                           {
                               Address = e.Address,
                               ContactUser = e.ContactUser,
                               CreatedDt = e.CreatedDt,
                               CreatedUser = e.CreatedUser,

                               AreaName = ed2.CategoryName,
                               AreaId = e.AreaId,
                               QQ = e.QQ,
                               Email = e.Email,

                               Enabled = e.Enabled,
                               Fax = e.Fax,
                               Mobile = e.Mobile,
                               PostNo = e.PostNo,
                               Remark = e.Remark,
                               ShopCode = e.ShopCode,
                               ShopId = e.ShopId,
                               ShopName = e.ShopName,
                               Tel = e.Tel,
                               UpdatedDt = e.UpdatedDt,
                               UpdatedUser = e.UpdatedUser,
                               WebSite = e.WebSite,
                               DisplayOrder = e.DisplayOrder,
                           };

            }
        }

        public static List<VShop> GetList(WShop item = null)
        {

            // Each filter below adds another Where to the same query, so all supplied criteria
            // must match together. For example, ShopName "A" with Enabled true gives only enabled
            // shops whose name contains "A".
            var lst = ShopManager.ToTable;
            if (item != null)
            {
                // Text criteria are substring matches, not equality, and a criterion is skipped
                // when HasValue reports it unset.
                if (item.ShopCode.HasValue())
                { lst = lst.Where(e => e.ShopCode.Contains(item.ShopCode)); }

                if (item.ShopName.HasValue())
                { lst = lst.Where(e => e.ShopName.Contains(item.ShopName)); }

                if (item.Mobile.HasValue())
                { lst = lst.Where(e => e.Mobile.Contains(item.Mobile)); }

                if (item.ContactUser.HasValue())
                { lst = lst.Where(e => e.ContactUser.Contains(item.ContactUser)); }

                if (item.Address.HasValue())
                { lst = lst.Where(e => e.Address.Contains(item.Address)); }

                if (item.Tel.HasValue())
                { lst = lst.Where(e => e.Tel.Contains(item.Tel)); }


                if (item.Enabled.HasValue)
                {
                    lst = lst.Where(e => e.Enabled == item.Enabled.Value);
                }

                // AreaId here is a list of area ids, and a shop matches when its own area is any
                // of them.
                if (item.AreaId.HasValue() && item.AreaId.Count > 0)
                    lst = lst.Where(e => item.AreaId.Contains(e.AreaId.Value));

            }

            // Shops are sorted by DisplayOrder, highest first. Add stores 0 for every new shop, so
            // new shops share the lowest tier, and their order within that tier is not set by this
            // query.
            return lst.OrderByDescending(e => e.DisplayOrder).ToList();
        }

        public static VShop Get(int shopId)
        {
            var lst = ShopManager.ToTable;
            // Returns null when no shop has this id.
            var entity = lst.Where(e => e.ShopId == shopId).FirstOrDefault();
            return entity;
        }

        /// <summary>
        /// Builds the value/code/name pairs for a selection list. The default argument returns only
        /// enabled shops.
        /// </summary>
        public static List<MyListItem> GetListItem(bool? enabled = true)
        {
            return DbContextHelper.InsDbContext.TShop.Where(e => e.Enabled == enabled).Select(e => new MyListItem()
            {
                Value = e.ShopId,
                Code = e.ShopCode,
                Name = e.ShopName,
            }).ToList();

        }

        [Obsolete("timeout", true)]
        public static List<TShop> GetByWarehouse(int warehouseId)
        {

            return null;
        }

        public static ReturnInfo Update(int shopId,
                string shopCode,
                string shopName,
                string qq, int areaId,
                string address, string postNo,
                string contactUser,
                string mobile,
                string tel,
                string fax,
                string email,
                string website,
                string remark,
                bool enabled
                )
        {

            var dal = DbContextHelper.InsDbContext;

            // The entity is loaded through the same context that is saved below. That lets the
            // context's change tracking turn the assignments into an UPDATE.
            TShop entity = dal.TShop.Where(e => e.ShopId == shopId).FirstOrDefault();


            // A missing row gives code -1 and no save is attempted.
            if (entity == null)
                return new ReturnInfo(-1, "该经销商已经被删除");

            // Every editable field is overwritten, including with null or empty arguments.
            // CreatedDt, CreatedUser and DisplayOrder are left unchanged.
            entity.ShopCode = shopCode;
            entity.ShopName = shopName;
            entity.QQ = qq;
            entity.AreaId = areaId;
            entity.Address = address;
            entity.PostNo = postNo;
            entity.ContactUser = contactUser;
            entity.Mobile = mobile;
            entity.Tel = tel;
            entity.Fax = fax;
            entity.Email = email;
            entity.WebSite = website;



            entity.UpdatedDt = GetServerDateTime();
            entity.UpdatedUser = UserManager.CurrentUser.UserName;
            entity.Remark = remark;
            entity.Enabled = enabled;

            // The code is the number of rows SaveChanges wrote, normally 1, or 0 if nothing
            // changed.
            return new ReturnInfo(dal.SaveChanges(), "");

        }

        /// <summary>
        /// Flips the current Enabled flag rather than setting a value. It returns 0 when the id is
        /// not found and otherwise the SaveChanges count.
        /// </summary>
        public static int UpdateEnabled(int shopId)
        {

            var dal = DbContextHelper.InsDbContext;
            int result = 0;

            var entity = dal.TShop.Where(e => e.ShopId == shopId).FirstOrDefault();

            if (entity != null)
            {
                entity.Enabled = !entity.Enabled;
                result = dal.SaveChanges();
            }

            return result;

        }

        /// <summary>
        /// Bulk version: sets one given flag on all listed ids through the base helper, by table
        /// and key column names.
        /// </summary>
        public static int UpdateEnabled(List<int> shopId, bool enabled)
        {
            return UpdateEnabled("TShop", "ShopId", shopId, enabled);
        }


        public static ReturnInfo Add(
                        string shopCode,
                        string shopName,
                        string qq, int areaId,
                        string address, string postNo,
                        string contactUser,
                        string mobile,
                        string tel,
                        string fax,
                        string email,
                        string website,
                        string remark,
                        bool enabled
                        )
        {

            var now = GetServerDateTime();
            var dal = DbContextHelper.InsDbContext;
            string user = UserManager.CurrentUser.UserName;

            // Create is used before Add, so the row is built by the context's own set.
            TShop entity = dal.TShop.Create();
            entity.ShopCode = shopCode;
            entity.ShopName = shopName;
            entity.QQ = qq;
            entity.AreaId = areaId;
            entity.Address = address;
            entity.PostNo = postNo;
            entity.ContactUser = contactUser;
            entity.Mobile = mobile;
            entity.Tel = tel;
            entity.Fax = fax;
            entity.Email = email;
            entity.WebSite = website;



            // Creation and update stamps share one server time and the current user's name, so a
            // new row starts with both pairs equal.
            entity.CreatedDt = now;
            entity.CreatedUser = user;
            entity.UpdatedDt = now;
            entity.UpdatedUser = user;
            entity.Remark = remark;
            entity.Enabled = enabled;
            entity.DisplayOrder = 0;

            dal.TShop.Add(entity);

            return new ReturnInfo(dal.SaveChanges(), "");


        }

        /// <summary>
        /// Deletes by table and key column through the base helper. Callers can call CanDelete
        /// first to block shops that have stock documents.
        /// </summary>
        public static int Delete(List<int> shopId)
        {
            return Delete("TShop", "ShopId", shopId);
        }

        public static bool ExistsCode(int shopId, string shopCode)
        {

            var dal = DbContextHelper.InsDbContext;

            // Rows with the given shopId are left out, so an edited shop keeping its own code is
            // not counted as a duplicate.
            var qry = dal.TShop.Where(e => e.ShopId != shopId && e.ShopCode == shopCode).Count();

            return qry > 0;

        }

        /// <summary>
        /// Same rule as ExistsCode, applied to the shop name.
        /// </summary>
        public static bool ExistsName(int shopId, string shopName)
        {

            var dal = DbContextHelper.InsDbContext;

            var qry = dal.TShop.Where(e => e.ShopId != shopId && e.ShopName == shopName).Count();

            return qry > 0;

        }


        /// <summary>
        /// Requests numbers from the Shop module's number generator until one is not used by any
        /// other shop. It can loop several times if earlier codes were entered by hand.
        /// </summary>
        public static string GetNewCode(int primaryKeyValue)
        {

            string result;
            do
            {
                result = ZalbeRio.Number.NumberManager.GetNewNumber(Number.NumberFormat.Custom, string.Empty, ModuleID.Shop);

            } while (ExistsCode(primaryKeyValue, result));
            return result;

        }


        /// <summary>
        /// Returns -1 with a message if any listed shop appears in TStockDetails. Otherwise it
        /// returns 1. The check covers the whole list, so one used shop blocks the entire batch.
        /// </summary>
        public static ReturnInfo CanDelete(List<int> shopId)
        {
            //检查有木有做业务

            var dal = DbContextHelper.InsDbContext;
            if (dal.TStockDetails.Where(e => shopId.Contains(e.ShopId)).Count() > 0)
                return new ReturnInfo(-1, "该经销商已经发生过业务单据，不能删除！");


            return new ReturnInfo(1, "");
        }
    }
}
