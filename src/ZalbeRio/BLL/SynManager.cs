/*
 * Tracks which product repair-state rows have been pushed to a remote service. GetSynInfo counts
 * uploaded and pending rows, and GetNotSynProductList turns the oldest pending rows into
 * DBSynProductState objects. SynDBProductState sends one item and, only when the remote call
 * returns code 1, calls UpdateIsUpload to mark the local row by its StateGuid. All methods share
 * the context from DbContextHelper.InsDbContext.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Api.Data;

namespace ZalbeRio.BLL
{
    public class SynManager : BaseManager
    {
         
        public static void GetSynInfo(out int synCount, out int notSynCount)
        {
            // These are set first so that if the swallowed exception below is thrown, both counts
            // come back as zero.
            synCount = 0;
            notSynCount = 0;
            try
            {
                var dbContext = (ServiceDBEntities)DbContextHelper.InsDbContext;
                var stateMapping = dbContext.TProductRepairStateMapping;
                var stateInfo = dbContext.TRepairState;

                var joinResult = stateMapping
                    .Join(stateInfo, srs => srs.StateId, rs => rs.StateId, (srs, rs) => new { srs, rs });
                var stockResult = dbContext.TStockDetails;
                // Only mapping rows that match a repair state by StateId and a stock detail by
                // SerialNumber are counted, so a serial with two stock rows is counted twice.
                var stateInfoWithStockResult = joinResult.Join(stockResult, c => c.srs.SerialNumber, d => d.SerialNumber,
                    (c, d) =>c.srs
                    );

                synCount = stateInfoWithStockResult.Where(c => c.IsUpload == true).Count();
                // Pending means IsUpload is false or null and StateId is positive, which is the
                // same filter GetNotSynProductList uses.
                notSynCount = stateInfoWithStockResult.Where(c => c.IsUpload != true && c.StateId > 0).Count();
            }
            catch
            {
            }



        }



        /// <summary>
        /// 取得还没有上传的商品维修状态（最早的 topCount 条）
        /// </summary>
        public static List<DBSynProductState> GetNotSynProductList(int topCount)
        {
            var dbContext = (ServiceDBEntities)DbContextHelper.InsDbContext;
            // The first ToList runs the query, so Guid.Parse runs in memory and throws on a
            // StateGuid that is not a valid GUID. CreatedDt and UpdatedDt both take StartWorkDt.
            return dbContext.TProductRepairStateMapping
                .Where(c => c.IsUpload != true && c.StateId > 0)
                .OrderBy(c => c.StartWorkDt)
                .Take(topCount)
                .ToList()
                .Select(c => new DBSynProductState
                {
                    PStateId = Guid.Parse(c.StateGuid),
                    ProductGuid = c.SerialNumber,
                    StateId = c.StateId,
                    StateName = c.StateName,
                    Remark = c.Remark,
                    CreatedDt = c.StartWorkDt,
                    UpdatedDt = c.StartWorkDt,
                    UpdatedUser = c.CreatedUser,
                    UploadDt = c.UploadDt,
                    ShipCompanyCode = c.ShippingCompanyCode,
                    ShippingOrderCode = c.ShippingOrderCode,
                })
                .ToList();
        }

        /// <summary>
        /// 上传一条商品维修状态，成功后标记为已上传：成功返回 1，否则返回 0
        /// </summary>
        public static int SynDBProductState(DBSynProductState item)
        {
            var result = RaldeRel.DataServiceHelper.SynProductState(item);
            if (result == null || result.Code != 1)
            {
                return 0;
            }
            // Returns 1 only when both the remote call and the local mark succeed. If the local
            // update fails, the row stays pending.
            return UpdateIsUpload(item.PStateId.ToString()).Code == 1 ? 1 : 0;
        }

        public static ReturnInfo UpdateIsUpload(string stateGuid)
        {
             
           


            var dbContext = (ServiceDBEntities)DbContextHelper.InsDbContext;
            // Only the first row with this StateGuid is marked.
            var data = dbContext.TProductRepairStateMapping.Where(c => c.StateGuid == stateGuid).FirstOrDefault();
            if (data != null)
            {
                data.IsUpload = true;
                data.UploadDt = GetServerDateTime();
                dbContext.SaveChanges();
            }
            else
            {
                // Code -1 means no row has this StateGuid, and SynDBProductState turns it into 0.
                return new ReturnInfo(-1, "数据状态映射表更新失败");

            }
            return new ReturnInfo(1, "");
        }
    }
}
