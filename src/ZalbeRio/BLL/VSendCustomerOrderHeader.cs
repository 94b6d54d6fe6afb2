using System;
using System.Linq;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// One outbound customer order header: the stored columns, then read-only fields named for
    /// import and export.
    /// </summary>
    public class VSendCustomerOrderHeader : VBaseEntity
    {
        #region Column

        /// <summary>
        ///进货地点ID
        /// </summary>
        public int InWarehouseId { get; set; }

        /// <summary>
        /// 进货地点名称
        /// </summary>
        public string InWarehouseName { get; set; }

        /// <summary>
        /// 发货地点ID
        /// </summary>
        public int OutWarehouseId { get; set; }

               /// <summary>
        /// 发货地点名称
        /// </summary>
        public string OutWarehouseName { get; set; }

       

               /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderId { get; set; }

               /// <summary>
        ///发货商店ID
        /// </summary>
        public int ShopId { get; set; }

             /// <summary>
        ///发货商店名称
        /// </summary>
        public string ShopName { get; set; }

               /// <summary>
        /// 订单编码
        /// </summary>
        public string OrderCode { get; set; }

               /// <summary>
        /// 承运方ID
        /// </summary>
        public Nullable<int> ShippingCompanyId { get; set; }

               /// <summary>
        /// 承运方名称
        /// </summary>
        public string ShippingCompanyName { get; set; }

               /// <summary>
        /// 物流订单号
        /// </summary>
        public string ShippingOrderCode { get; set; }

               /// <summary>
        /// 订单日期
        /// </summary>
        public DateTime OrderDt { get; set; }

               /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerId { get; set; }

             /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }


        /// <summary>
        /// 接单人
        /// </summary>
        public string CustomerUser { get; set; }

               /// <summary>
        /// 联系电话
        /// </summary>
        public string CustomerMobile { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        public string CustomerAddress { get; set; }


        /// <summary>
        /// 微商网站类型
        /// </summary>
        public string CustomerWebType { get; set; }

        /// <summary>
        /// 微商网站ID
        /// </summary>
        public string CustomerWebId { get; set; }

               /// <summary>
        /// 送单人
        /// </summary>
        public string OrderUser { get; set; }


        /// <summary>
        /// 订单总量
        /// </summary>
        public int TotalQuantity { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDt { get; set; }

               /// <summary>
               /// 最后更新时间
               /// </summary>
        public DateTime UpdatedDt { get; set; }

               /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedUser { get; set; }

               /// <summary>
        /// 最后更新人
        /// </summary>
        public string UpdatedUser { get; set; }

               /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

               /// <summary>
        /// 审核状态
        /// </summary>
        public Nullable<bool> CheckState { get; set; }


               /// <summary>
        /// 审核日期
        /// </summary>
        public Nullable<DateTime> CheckDt { get; set; }

               /// <summary>
        /// 审核人
        /// </summary>
        public string CheckUser { get; set; }

               /// <summary>
        /// 删除时间
        /// </summary>
        public Nullable<DateTime> DeletedDt { get; set; }

               /// <summary>
        /// 删除人
        /// </summary>
        public string DeletedUser { get; set; }

               /// <summary>
        /// 客户地区名称
        /// </summary>
        public string CustomerAreaName { get; set; }

        #endregion

        #region 导入导出字段
        /// <summary>
        /// These recipient fields are get-only aliases of the Column properties above. To change
        /// what they return, set the Column properties. Renaming one changes the header it exports
        /// under.
        /// </summary>
        public string 收件人地区 { get { return CustomerAreaName; } }
        public string 收件人单位名称 { get { return CustomerName; } }
        public string 收件人 { get { return CustomerUser; } }
        public string 收件人电话 { get { return CustomerMobile; } }
        public string 收件人地址 { get { return CustomerAddress; } }

        /// <summary>
        /// The sender fields are read from MyCompany on each access, not from this record. Every
        /// header therefore shows the same sender details, and a change to MyCompany also changes
        /// headers that were already loaded.
        /// </summary>
        public string 寄件人单位名称 { get { return MyCompany.MyCompanyName; } }
        public string 寄件人 { get { return MyCompany.MyContactUser; } }
        public string 寄件人电话 { get { return MyCompany.MyTel; } }
        public string 寄件人地址 { get { return MyCompany.MyAddress; } }
        /// <summary>
        /// This counts the detail rows whose OrderId matches this header; it does not add up their
        /// quantities. Two detail rows with quantities 3 and 5 give 2, not 8. TotalQuantity is a
        /// separate stored value. The query runs again on every read, and an order with no detail
        /// rows gives 0.
        /// </summary>
        public int 数量 { get { return (from d in SendCustOrderManager.OrderDetailsQuery
                                      where d.OrderId == this.OrderId
                                      select d).Count(); } }
        #endregion


    }
}
