using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public enum WCenterItem
    {
        /// <summary>
        /// 全部功能
        /// </summary>
        All =0,

        [ListItem(1,"ServiceProductList")]
        进度查询 = 1,


        [ListItem(10,"ServiceProductList")]
        当前任务 = 10,

        [ListItem(101, "ServiceProductList")]
        未送修 = 101,

        [ListItem(102,"ServiceProductList")]
        未返回 = 102,

        [ListItem(103, "ServiceProductList")]
        未取回 = 103,

        [ListItem(104,"ServiceProductList")]
        到时提醒 = 109,

        

        [ListItem(20,"CustomerReturnOrderList")]
        客户返修 = 20,


        [ListItem(200,"CustomerReturnOrderList")]
        全部返修单 =200,

        [ListItem(209,"CustomerReturnOrderList")]
        客户返修到时提醒 = 209,

        [ListItem(20999,"CustomerReturnOrderList")]
        返修废单 = 20999,

        [ListItem(30,"SendSupplierOrderList")]
        送修厂商 = 30,
        
        [ListItem(300,"SendSupplierOrderList")]
        全部送修单 =300,

        [ListItem(309,"SendSupplierOrderList")]
        送修厂商到时提醒 = 309,

        [ListItem(30999,"SendSupplierOrderList")]
        送修废单 = 30999,

        [ListItem(40, "SupplierReturnOrderList")]
        厂商返回 = 40,

        [ListItem(400,"SupplierReturnOrderList")]
        全部返回单 =400,


        [ListItem(1, "SupplierReturnOrderList")]
        常规返回 = 401,

        /// <summary>
        ///换货
        ///</summary>
        [ListItem(2, "SupplierReturnOrderList")]
        厂商换货 = 402,

        /// <summary>
        /// 弃货
        /// </summary>
        [ListItem(3,"SupplierReturnOrderList")]
        厂商弃货 = 403,

        /// <summary>
        /// 退货
        /// </summary>
        [ListItem(4,"SupplierReturnOrderList")]
        厂商退货 = 404,

        [ListItem(409,"SupplierReturnOrderList")]
        厂商返回到时提醒 = 409,

        [ListItem(40999,"SupplierReturnOrderList")]
        返回废单 = 40999,


        [ListItem(50, "SendCustomerOrderList")]
        客户取回 = 50,

        [ListItem(500,"SendCustomerOrderList")]
        全部取回单 =500,


        [ListItem(1, "SendCustomerOrderList")]
        常规取回 = 501,

        /// <summary>
        ///换货
        ///</summary>
        [ListItem(2, "SendCustomerOrderList")]
        客户换货 = 502,

        /// <summary>
        /// 弃货
        /// </summary>
        [ListItem(3,"SendCustomerOrderList")]
        客户弃货 = 503,

        /// <summary>
        /// 退货
        /// </summary>
        [ListItem(4,"SendCustomerOrderList")]
        客户退货 = 504,

        [ListItem(509,"SendCustomerOrderList")]
        客户取回到时提醒 = 509,

        [ListItem(50999,"SendCustomerOrderList")]
        取回废单 = 50999,

        [ListItem(60,"RKOrderList")]
        商品入库 = 60,

        [ListItem(600,"RKOrderList")]
        全部入库单 =600,

        [ListItem(110,"RKOrderList")]
        换货入库 = 60110,

        [ListItem(111,"RKOrderList")]
        退货入库 = 60111,

        [ListItem(112,"RKOrderList")]
        备品入库 = 60112,

        [ListItem(113,"RKOrderList")]
        期初入库 = 60113,

        [ListItem(114,"RKOrderList")]
        盘点入库 = 60114,

        [ListItem(115,"RKOrderList")]
        调拔入库 = 60115,

        [ListItem(199,"RKOrderList")]
        其他入库 = 60199,

        [ListItem(60999,"RKOrderList")]
        入库废单 = 60999,
        
        [ListItem(70, "CKOrderList")]
        商品出库 = 70,

        [ListItem(700,"CKOrderList")]
            全部出库单 = 700,

        [ListItem(210,"CKOrderList")]
        换货出库 = 70210,

        [ListItem(211,"CKOrderList")]
        盘点出库 = 70211,

        [ListItem(212,"CKOrderList")]
        调拔出库 = 70212,

        [ListItem(213,"CKOrderList")]
        销售出货 = 70213,

        [ListItem(214,"CKOrderList")]
        废品出库 = 70214,

        [ListItem(299,"CKOrderList")]
        其他出库 = 70299,

        [ListItem(70999,"CKOrderList")]
        出库废单 = 70999

    }
}
