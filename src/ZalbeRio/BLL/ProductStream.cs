using System;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 订单流程类型
    /// </summary>
    [Obsolete("过时了,请使用RepairState",true)]
    public enum ProductStream
    {
        [ListItem(-1,"已作废")]
         Delete = -1,

        [ListItem(0, "未知")]
        Unknow = 0,

        
        [ListItem(10,"客户返修")]
        CustomerReturn =10,

        [ListItem(20,"送修厂商")]
        SendSupplier = 20,

        [ListItem(30,"厂商返回")]
        SupplierReturn = 30,

        [ListItem(40,"内部自修")]
        RepairSelf = 40,

        [ListItem(50,"内部验收")]
        CheckAndAccept = 50,

        [ListItem(90,"客户取回")]
        SendCustomer =90,

        [ListItem(201,"入库")]
        InStock =201,

        [ListItem(301,"出库")]
        OutStock =301

    }
}
