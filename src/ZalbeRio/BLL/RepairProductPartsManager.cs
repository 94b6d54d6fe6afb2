/*
 * Stores and reads the spare parts recorded against a repair, keyed by serial number and repair
 * state. ToTable projects part rows into view objects, and GetList filters that projection. Add
 * and Delete change rows through the shared DbContextHelper.InsDbContext context. Each of them
 * commits at once with SaveChanges.
 */
namespace ZalbeRio.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;

    using ZalbeRio.Common;
    using ZalbeRio.Data;

    public class RepairProductPartsManager : BaseManager
    {
        public static IQueryable<VRepairProductPartsList> ToTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns a deferred query, so the filters and ordering that callers add run in
                // the database when the result is enumerated.
                return DbContextHelper.InsDbContext.TRepairProductParts.Select(a => new VRepairProductPartsList
                {
                    PartId = a.PartId,
                    SerialNumber = a.SerialNumber,
                    CreatedDt = a.CreatedDt,
                    CreatedUser = a.CreatedUser,
                    ProductId = a.ProductId,
                    ProductName = a.ProductName,
                    Quantity = a.Quantity,
                    Price = a.Price,
                    TotalMoney = a.TotalMoney,
                    ModelName = a.ModelName,
                    Spec = a.Spec,
                    Remark = a.Remark,
                    StateId = a.StateId,
                });
            }
        }


        /// <summary>
        /// 根据当前的返回记录的序列号获取该条记录对应的零配件信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VRepairProductPartsList> GetList(string serialNumber,RepairState state)
        {
            // The state enum is cast to int to match StateId, so only rows that match both the
            // serial number and that state are kept.
            var q = ToTable.Where(a => a.SerialNumber == serialNumber && a.StateId == (int)state);
            // Oldest first; ToList runs the query.
            return q.OrderBy(a => a.CreatedDt).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo Add(VRepairProductPartsList pItem)
        {
            // CreatedDt and CreatedUser are set here, so any values in pItem for them are ignored,
            // and PartId is not copied either.
            DateTime CurTime = GetServerDateTime();
            // The explicit cast throws if the current user is not a VUser.
            var user = (VUser)UserManager.CurrentUser;

            ServiceDBEntities u = DbContextHelper.InsDbContext;
            TRepairProductParts m = u.TRepairProductParts.Create();

            m.SerialNumber = pItem.SerialNumber;
            m.CreatedDt = CurTime;
            m.CreatedUser = user.UserName;
            m.ProductId = pItem.ProductId;
            m.ProductName = pItem.ProductName;
            m.Quantity = pItem.Quantity;
            m.Price = pItem.Price;
            m.TotalMoney = pItem.TotalMoney;
            m.ModelName = pItem.ModelName;
            m.Spec = pItem.Spec;
            m.Remark = pItem.Remark;
            m.StateId = pItem.StateId;

            u.TRepairProductParts.Add(m);

            u.SaveChanges();
            // Returns 1 whenever SaveChanges completes without throwing.
            return new ReturnInfo(1, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo Delete(int partsId)
        {
            ServiceDBEntities u = DbContextHelper.InsDbContext;

            // FirstOrDefault yields null when no row has this PartId.
            TRepairProductParts m = u.TRepairProductParts.Where(a => a.PartId == partsId).FirstOrDefault();

            u.TRepairProductParts.Remove(m);

            // The removal reaches the database only here.
            u.SaveChanges();
            return new ReturnInfo(1, "");
        }
    }
}
