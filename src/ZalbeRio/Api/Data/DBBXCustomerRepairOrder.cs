using System;
using System.Collections.Generic;
using System.Transactions;

namespace ZalbeRio.Api.Data
{
    /// <summary>
    /// 用户报修单（维修点用）
    /// </summary>
    public class DBBXCustomerRepairOrder : BaseDBApi
    {
        /// <summary>
        /// 单据唯一编码
        /// </summary>
        public Guid OrderGuid { get; set; }

        /// <summary>
        /// 单据生成时间
        /// </summary>
        public DateTime OrderDt { get; set; }

        /// <summary>
        /// 顾客姓名
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 购机者
        /// </summary>
        public string CustomerUser { get; set; }

        /// <summary>
        /// 顾客电话
        /// </summary>
        public string CustomerMobile { get; set; }

        /// <summary>
        /// 顾客住址
        /// </summary>
        public string CustomerAddress { get; set; }

        /// <summary>
        /// 顾客电子邮箱
        /// </summary>
        public string CustomerWebId { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 产品品牌
        /// </summary>
        public string Brand { get; set; }

        /// <summary>
        /// 产品型号
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// 机身条码
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 产品故障
        /// </summary>
        public string ProductProblems { get; set; }

        /// <summary>
        /// 购机日期
        /// </summary>
        public string BuyDt { get; set; }

        /// <summary>
        /// 质量规则ID
        /// </summary>
        public int WarrantyId { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// 购机地点（从何处购得）
        /// </summary>
        public string BuyCompany { get; set; }

        /// <summary>
        /// 购机地址
        /// </summary>
        public string BuyAddress { get; set; }

        /// <summary>
        /// 其它备注(来源说明)
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDt { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdatedDt { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        public string UpdatedUser { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// 是否已上传到服务器
        /// </summary>
        public bool IsSyn { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime? SynDt { get; set; }

        /// <summary>
        /// 主机路径
        /// </summary>
        public string MachineID { get; set; }

        /// <summary>
        /// 服务方式（0远程服务、1预约、7电话预约)
        /// </summary>
        public int ServiceType { get; set; }

        /// <summary>
        /// 上门时间
        /// </summary>
        public string ServiceTime { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public int CustomerType { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public decimal? LocationX { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public decimal? LocationY { get; set; }

        /// <summary>
        /// 精度
        /// </summary>
        public decimal? Accuracy { get; set; }

        /// <summary>
        /// 对象类型
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// 街道
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// 门牌
        /// </summary>
        public string StreetNumber { get; set; }

        /// <summary>
        /// 客户机型号
        /// </summary>
        public string UserAgent { get; set; }

        /// <summary>
        /// 附件数量
        /// </summary>
        public int AttachCount { get; set; }

        /// <summary>
        /// 售后网点上传的照片表
        /// </summary>
        public IEnumerable<BXImage> Images { get; set; }
    }
}
