/*
 * Builds chart markup that shows a repair's progress by highlighting its current RepairState step,
 * and replaces the barcode on a stock detail record found by serial number, logging the old and
 * new values. GetStreamChart calls GetColor once per step, and UpdateProductInfo saves through the
 * shared context from DbContextHelper before it writes the log.
 */
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public class BaseOrderManager : BaseManager
    {
        public static string GetStreamChart(bool isRepair, RepairState state)
        {
            
            string sendSupplierColor;
            string customerReturnColor;
            string supplierReturnColor;
            string sendCustomerColor;
           
            // Each of these variables holds a whole Item element, not just a color, and only the
            // step equal to state gets the highlight color.
            sendSupplierColor = string.Format("<Item Name=\"待维修\" Value=\"1\" Color=\"#{0}\"/>", GetColor(state, RepairState.SendSupplier));
            customerReturnColor = string.Format("<Item Name=\"客户返修\" Value=\"0\" Color=\"#{0}\"/>", GetColor(state, RepairState.CustomerReturn));
            sendCustomerColor = string.Format("<Item Name=\"返回客户\" Value=\"1\" Color=\"#{0}\"/>", GetColor(state, RepairState.SendCust));
            supplierReturnColor = string.Format("<Item Name=\"维修完成\" Value=\"1\" Color=\"#{0}\"/>", GetColor(state, RepairState.SupplierReturn));
            // Output order differs from build order: a repair gets a fixed blue first item
            // followed by four steps, while anything else gets only the customer-return and
            // send-customer items.
            if (isRepair)
                return string.Format("<Chart><Item Name=\"提交维修\" Value=\"1\" Color=\"#1C8FE0\"/>{0}{1}{2}{3}</Chart>", customerReturnColor, sendSupplierColor, supplierReturnColor, sendCustomerColor);
            else
                return string.Format("<Chart>{0}{1}</Chart>", customerReturnColor, sendCustomerColor);
        }
        private static string GetColor(RepairState state, RepairState curState)
        {
            string color;

            color = "d2d2d6";
            if (state == curState)
            {
                color = "D49761";
            }
            return color;
        }
        #region 修改物料信息
        public static ReturnInfo UpdateProductInfo(string serialNumber, string barcode)
        {
            string productGuid;
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            // If several rows share the serial number, only the first one returned is changed.
            TStockDetails newStockDetail = db.TStockDetails.FirstOrDefault(p => p.SerialNumber == serialNumber);
            if (newStockDetail == null)
                return new ReturnInfo(-1, "物料编码不存在或联系管理员");
            productGuid = newStockDetail.ProductGuid;
            string orgBarcode = string.Empty;
            if (newStockDetail != null)
                orgBarcode = newStockDetail.BarCode;
            newStockDetail.BarCode = barcode;
            // Saved before the log call, so the barcode change stays stored even if logging then
            // throws.
            db.SaveChanges();
            string logDetail = string.Format("修改条码信息,编码:{0},原条码:{1},现条码:{2}", productGuid, orgBarcode, barcode);
            RepairLogManager.AddSystemLog(db, serialNumber, logDetail);
            return new ReturnInfo(1, "");
        }
        #endregion
    }
}
