using System;
using ZalbeRio.Common;
namespace ZalbeRio.BLL
{
    /// <summary>
    /// 库存相关的业务类
    /// </summary>
    public partial class StockManager : BaseManager
    {
    }


    /// <summary>
    /// vstock实体类新增一些属性
    /// </summary>
    public class VStockDetails
    {
        /// <summary>
        /// 商品类型
        /// </summary>
        public Nullable<int> CommodityType { get; set; }
        public string CommodityTypeName
        {
            get
            {
                if (this.CommodityType == null)
                    return ZalbeRio.BLL.CommodityType.Customer.GetName();
                ZalbeRio.BLL.CommodityType type = (ZalbeRio.BLL.CommodityType)Enum.Parse(typeof(ZalbeRio.BLL.CommodityType), ObjectExt.ObjToString(this.CommodityType, ""));
                if (type == ZalbeRio.BLL.CommodityType.Own)
                    return type.GetName();
                return ZalbeRio.BLL.CommodityType.Customer.GetName();
            }
        }
        /// <summary>
        /// 商品
        /// </summary>
        public int GoodType { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 提醒时间(对应产品寄存的提醒时间)
        /// </summary>
        public Nullable<System.DateTime> RemindDt { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string ColorName { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// 产品id
        /// </summary>
        public string ProductGuid { get; set; }
        /// <summary>
        /// 串号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 产品Id
        /// </summary>
        public int ProductId { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 库存数量
        /// </summary>
        public int StockQuantity { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public Nullable<decimal> Price { get; set; }
        /// <summary>
        /// 总金额(根据数量和进价得出)
        /// </summary>
        public Nullable<decimal> TotalMoney
        {
            get
            {
                decimal moneyInfo = Convert.ToDecimal(StockQuantity);
                return Price == null ? (Nullable<decimal>)null : moneyInfo * Convert.ToDecimal(Price);
            }
        }
        /// <summary>
        /// 进货日期
        /// </summary>
        public Nullable<DateTime> BuyDt { get; set; }
        /// <summary>
        /// 销售日期
        /// </summary>
        public Nullable<DateTime> SaleDt { get; set; }
        /// <summary>
        /// 有效日期
        /// </summary>
        public Nullable<DateTime> ExpirationDate { get; set; }
        /// <summary>
        /// 发票号
        /// </summary>
        public string InvoiceNo { get; set; }
        /// <summary>
        /// 条形码
        /// </summary>
        public string BarCode { get; set; }
        /// <summary>
        /// 门店Id
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 仓库Id
        /// </summary>
        public int WarehouseId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDt { get; set; }
        /// <summary>
        /// 创建者
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 商品状态
        /// </summary>
        public Nullable<int> StateId { get; set; }

        /// <summary>
        /// 检测人
        /// </summary>
        public string QCUserName { get; set; }
    }
}
