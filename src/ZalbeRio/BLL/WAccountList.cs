namespace ZalbeRio.BLL
{
    /// <summary>
    /// 应付账款（月度）
    /// </summary>
    public class WAccountList : ZalbeRio.Data.WBaseEntity
    {
        /// <summary>
        /// 对象名称
        /// </summary>
        public string ObjectName { get; set; }
    
        /// <summary>
        /// 对账单总金额(最小)
        /// </summary>
        public decimal? MinTotalMoney { get; set; }

        /// <summary>
        /// 对账单总金额(最大)
        /// </summary>
        public decimal? MaxTotalMoney { get; set; }

        /// <summary>
        /// Chains to the WBaseEntity parameterless constructor; ObjectName, MinTotalMoney and
        /// MaxTotalMoney all start out null.
        /// </summary>
        public WAccountList()
            : base()
        {
        
        }
    }
}
