using System;
using System.Linq;
using System.Data.Entity;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 寄供应商单主表
    /// </summary>
    public class VSendSupplierOrderHeader : VBaseEntity
    {
        /// <summary>
        /// 寄供应商单ID
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 单据编码
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 下单日期
        /// </summary>
        public DateTime OrderDt{ get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SupplierId{ get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName{ get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string SupplierUser{ get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string SupplierMobile{ get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string SupplierAddress{ get; set; }
        /// <summary>
        /// 发货总件数
        /// </summary>
        public int TotalQuantity{ get; set; }
        /// <summary>
        /// 制单人员
        /// </summary>
        public string OrderUser{ get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId{ get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName{ get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreatedDt{ get; set; }
        /// <summary>
        /// 最后更新
        /// </summary>
        public DateTime UpdatedDt{ get; set; }
        /// <summary>
        /// 制单人员
        /// </summary>
        public string CreatedUser { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        public string UpdatedUser{ get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 是否已审核
        /// </summary>
        public bool? CheckState { get; set; }
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime? CheckDt { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string CheckUser { get; set; }
        /// <summary>
        /// 删除日期
        /// </summary>
        public DateTime? DeletedDt { get; set; }
        /// <summary>
        /// 删除人
        /// </summary>
        public string DeletedUser { get; set; }
        /// <summary>
        /// 发货仓库id
        /// </summary>
        public int WarehouseId { get; set; }
        /// <summary>
        /// 发货仓库
        /// </summary>
        public string WarehouseName { get; set; }
        /// <summary>
        /// Nullable, unlike WarehouseId, so a header can exist with no shipping company set.
        /// </summary>
        public int? ShippingCompanyId { get; set; }
        public string ShippingCompanyName { get; set; }
        /// <summary>
        /// Plain string with no link to ShippingCompanyId in this class; it can be null or empty.
        /// </summary>
        public string ShippingOrderCode { get; set; }
        /// <summary>
        /// The Chinese-named properties below add no data of their own. The recipient ones
        /// re-expose the supplier fields, and 收件人地区 returns this value. The sender ones read
        /// MyCompany, so every order reports the same sender.
        /// </summary>
        public string SupplierAreaName { get; set; }
        /// <summary>
        /// 收件人单位名称
        /// </summary>
        public string 收件人单位名称 => SupplierName;
        /// <summary>
        /// 收件人
        /// </summary>
        public string 收件人 => SupplierUser;
        /// <summary>
        /// 收件人电话
        /// </summary>
        public string 收件人电话 => SupplierMobile;
        /// <summary>
        /// 收件人地址
        /// </summary>
        public string 收件人地址 => SupplierAddress;
        /// <summary>
        /// 发件人单位名称
        /// </summary>
        public string 寄件人单位名称 => MyCompany.MyCompanyName;
        /// <summary>
        /// 发件人
        /// </summary>
        public string 寄件人 => MyCompany.MyContactUser;
        /// <summary>
        /// 发件人电话
        /// </summary>
        public string 寄件人电话 => MyCompany.MyTel;
        /// <summary>
        /// 发件人地址
        /// </summary>
        public string 寄件人地址 => MyCompany.MyAddress;
        /// <summary>
        /// 明细行数
        /// </summary>
        public int 数量
        {
            get
            {
                // Each read of 数量 recounts the detail rows whose OrderId matches this header;
                // nothing is cached, so reading it once per row of a list repeats the count every
                // time.
                var ds = SendSuppOrderManager.OrderDetailsQuery.Where(p => p.OrderId == this.OrderId);
                // This is the number of detail lines, not the summed pieces held in TotalQuantity;
                // a header with no detail lines gives 0.
                return ds.Count();
            }
        }
        /// <summary>
        /// 收件人地区
        /// </summary>
        public string 收件人地区 => SupplierAreaName;
    }
}
