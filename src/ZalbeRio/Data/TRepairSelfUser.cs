using System;

namespace ZalbeRio.Data
{
    /// -----------------------------------------------------------------
    ///<summary>
    /// 自行维修
    ///</summary>
    /// -----------------------------------------------------------------		
    public class TRepairSelfUser
    {
        /// <summary>
        /// 工人Id 
        /// </summary>
        public int 工人Id
        { get; set; }

        /// <summary>
        /// 生产条码 
        /// </summary>
        public string SerialNumber
        { get; set; }

        /// <summary>
        /// 派单日期 
        /// </summary>
        public DateTime OrderDt
        { get; set; }

        /// <summary>
        /// 拨单工人编码 
        /// </summary>
        public int UserId
        { get; set; }

        /// <summary>
        /// 拨单工人姓名 
        /// </summary>
        public string UserName
        { get; set; }

        /// <summary>
        /// 数量 
        /// </summary>
        public decimal Quantity
        { get; set; }

        /// <summary>
        /// 单价 
        /// </summary>
        public decimal Price
        { get; set; }

        /// <summary>
        /// 金额 
        /// </summary>
        public decimal Amount
        { get; set; }

        /// <summary>
        /// 备注 
        /// </summary>
        public string Remark
        { get; set; }

        /// <summary>
        /// 创建时间 
        /// </summary>
        public DateTime CreatedDt
        { get; set; }

        /// <summary>
        /// 最近修改时间 
        /// </summary>
        public DateTime UpdatedDt
        { get; set; }

        /// <summary>
        /// 创建人 
        /// </summary>
        public string CreatedUser
        { get; set; }

        /// <summary>
        /// 最近修改人 
        /// </summary>
        public string UpdatedUser
        { get; set; }

        /// <summary>
        /// 标记删除 
        /// </summary>
        public bool Deleted
        { get; set; }

        /// <summary>
        /// 标记删除时间 
        /// </summary>
        public DateTime? DeletedDt
        { get; set; }

        /// <summary>
        /// 标记删除人 
        /// </summary>
        public string DeletedUser
        { get; set; }

        /// <summary>
        /// Leaves every property at its type default. Strings and DeletedDt are null, OrderDt,
        /// CreatedDt and UpdatedDt are DateTime.MinValue, and 工人Id, UserId and the decimals are 0.
        /// Amount is not tied to Quantity times Price, so Quantity 4 at Price 2.5 still leaves
        /// Amount 0 until it is assigned.
        /// </summary>
        public TRepairSelfUser()
        {
        }
    }
}
