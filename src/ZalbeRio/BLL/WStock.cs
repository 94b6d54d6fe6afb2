using ZalbeRio.Data;
using ZalbeRio.Common;
namespace ZalbeRio.BLL
{
    /// <summary>
    /// Both reminder limits and the warehouse are nullable, so any of them may be unset.
    /// </summary>
    public class WStock : WBaseEntity
    {
        public WStock()
        {
        }
        /// <summary>
        /// 提醒数量下限
        /// </summary>
        public int? MinQuantity { get; set; }
        /// <summary>
        /// 提醒数量上限
        /// </summary>
        public int? MaxQuantity { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        public int? WarehouseId { get; set; }
    }
}
