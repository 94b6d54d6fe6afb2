using ZalbeRio.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Data.Entity;

namespace ZalbeRio.BLL
{
    public partial class StockOrderManager:BaseListManager
    {
        private static IQueryable<VCRKOrderHeader> OrderHeaderQuery
        {
            get
            {
                return from p in DbContextHelper.InsDbContext.TCRKOrder

                       select (new VCRKOrderHeader()
                           {
                               DeletedUser = p.CheckUser,
                               Deleted = p.Deleted,
                               DeletedDt = p.CheckDt,
                               CheckUser = p.CheckUser,
                               CheckState = p.CheckState,
                               CheckDt = p.CheckDt,
                               OrderId = p.OrderId,
                               WarehouseId = p.WarehouseId,
                               WarehouseName = p.WarehouseName,
                               OrderCode = p.OrderCode,
                               OrderDt = p.OrderDt,
                               CreatedDt = p.CreatedDt,
                               UpdatedDt = p.UpdatedDt,
                               CreatedUser = p.CreatedUser,
                               UpdatedUser = p.UpdatedUser,
                               OrderGuid = p.OrderGuid,
                               Remark = p.Remark,
                               TotalQuantity = p.TotalQuantity,
                               TotalMoney = p.TotalMoney,
                               OrderUser = p.OrderUser,
                               ShopId = p.ShopId,
                               CRKType = p.CRKType,
                               SupplierId = p.SupplierId,
                               SupplierName = p.SupplierName,
                               CRK = p.CRK
                           });
            }
        }
        private static IQueryable<VCRKOrderDetails> OrderDetailsQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from od in db.TCRKOrderDetails
                       join ss in db.TStockDetails on od.SerialNumber equals ss.SerialNumber
                       select (new VCRKOrderDetails()
                       {
                           DetailsId = od.DetailsId,
                           DetailsIndex = od.DetailsIndex,
                           SerialNumber = od.SerialNumber,
                           OrderId = od.OrderId,
                           CheckState = od.CheckState,
                           DetailsRemark = od.DetailsRemark,
                           ProductGuid = ss.ProductGuid,
                           ProductId = ss.ProductId,
                           ProductName = ss.ProductName,
                           StockQuantity = ss.StockQuantity,
                           Quantity = ss.Quantity,
                           Price = ss.Price,
                           BuyDt = ss.BuyDt,
                           SaleDt = ss.SaleDt,
                           InvoiceNo = ss.InvoiceNo,
                           BarCode = ss.BarCode,
                           GoodType = ss.GoodType,
                           CommodityType = ss.CommodityType == 1 ? 1 : 2,
                       });
            }
        }

        public static List<VCRKOrderList> GetOrderList(int orderId)
        {
            return OrderListQuery.Where(p => p.OrderId == orderId).ToList();
        }

        /// <summary>
        /// 获取按订单信息
        /// </summary>
        public static void GetOrder(int orderId, out VCRKOrderHeader order, out List<VCRKOrderDetails> details)
        {
            order = OrderHeaderQuery.Where(p => p.OrderId == orderId).FirstOrDefault();

            details = OrderDetailsQuery.Where(p => p.OrderId == orderId).ToList();
        }

    }
}
