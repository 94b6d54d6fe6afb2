using System.Collections.Generic;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 客户返修单
    /// </summary>
    public class WCustomerReturnOrder : WBaseEntity
    {
       /// <summary>
        /// 可加急
        /// </summary>
        public bool? IsRemind { get; set; }

        /// <summary>
        /// 加急时间
        /// </summary>
        public int RemindHours { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string StateName { get; set; }

        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 店铺Id列表
        /// </summary>
        public List<int> ShopIds { get; set; }

        /// <summary>
        /// 店铺Id
        /// </summary>
        public int? ShopId { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户联系人
        /// </summary>
        public string CustomerUser { get; set; }

        /// <summary>
        /// 客户电话
        /// </summary>
        public string CustomerTel { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        public string CustomerQQ { get; set; }

        /// <summary>
        /// 客户网店号
        /// </summary>
        public string CustomerWebNo { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        public string WarehouseName { get; set; }

        /// <summary>
        /// 订单联系人
        /// </summary>
        public string OrderUser { get; set; }

        /// <summary>
        /// 产品Guid
        /// </summary>
        public string ProductGuid { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 商品条码
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 品牌Id
        /// </summary>
        public int BrandId { get; set; }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// 型号Id
        /// </summary>
        public int ModelId { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 供应商Id
        /// </summary>
        public int SupplierId { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplierName { get; set; }

        /// <summary>
        /// 流程方式
        /// </summary>
        public int? StreamType { get; set; }

        /// <summary>
        /// 出入库类型
        /// </summary>
        public int? CRKType { get; set; }
    }
}
