using System;

namespace ZalbeRio.Data
{
    /// <summary>
	/// 产品 表(WProduct)
	/// </summary>
	public class WProduct:WBaseEntity
    {
		///<summary>
		/// 产品编码
		///</summary>
		public string ProductCode { get; set; }
		///<summary>
		/// 产品名称
		///</summary>
		public string ProductName { get; set; }
		///<summary>
		/// 条码
		///</summary>
		public string BarCode { get; set; }
		///<summary>
		/// 启用
		///</summary>
		public Boolean? Enabled { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplierName { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// 产地
        /// </summary>
        public string Place { get; set; }
        /// <summary>
		/// 产品 表(WProduct)
		/// </summary>
		public WProduct()
		{}
	}
}
