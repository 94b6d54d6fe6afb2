namespace ZalbeRio.BLL
{
	/// <summary>
	/// 供应商退换货数量统计
	/// </summary>
	public partial class VSupplierProductCount
	{
		/// <summary>
		/// 供应ID 
		/// </summary>
		public int SupplierId { get; set; }

		/// <summary>
		/// 供应商编号 
		/// </summary>
		public string SupplierCode { get; set; }

		/// <summary>
		/// 供应商名称 
		/// </summary>
		public string SupplierName { get; set; }

		/// <summary>
		/// 未推送供应商数量 
		/// </summary>
		public int NotSendSupplierCount { get; set; }

		/// <summary>
		/// 未推送供应商退回数量 
		/// </summary>
		public int NotSuppplierReturnCount { get; set; }

		/// <summary>
		/// 已推送供应商数量 
		/// </summary>
		public int SendSupplierCount { get; set; }

		/// <summary>
		/// 总数量 
		/// </summary>
		public int TotalCount
		{
			get
			{
			    return NotSendSupplierCount + NotSuppplierReturnCount + SendSupplierCount;
			}
		}

        public VSupplierProductCount(){
            //构建实体
        }

	}
}
