using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Linq;

namespace ZalbeRio.BLL
{
    public class SynManager : BaseManager
    {
         
        public static void GetSynInfo(out int synCount, out int notSynCount)
        {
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
                var stateInfoWithStockResult = joinResult.Join(stockResult, c => c.srs.SerialNumber, d => d.SerialNumber,
                    (c, d) =>c.srs
                    );

                synCount = stateInfoWithStockResult.Where(c => c.IsUpload == true).Count();
                notSynCount = stateInfoWithStockResult.Where(c => c.IsUpload != true && c.StateId > 0).Count();
            }
            catch
            {
            }



        }



        public static ReturnInfo UpdateIsUpload(string stateGuid)
        {
             
           


            var dbContext = (ServiceDBEntities)DbContextHelper.InsDbContext;
            var data = dbContext.TProductRepairStateMapping.Where(c => c.StateGuid == stateGuid).FirstOrDefault();
            if (data != null)
            {
                data.IsUpload = true;
                data.UploadDt = GetServerDateTime();
                dbContext.SaveChanges();
            }
            else
            {
                return new ReturnInfo(-1, "数据状态映射表更新失败");

            }
            return new ReturnInfo(1, "");
        }
    }
}
