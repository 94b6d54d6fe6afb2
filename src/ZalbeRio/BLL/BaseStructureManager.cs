namespace ZalbeRio.BLL
{
    /// <summary>
    /// 组织结构
    /// </summary>
    public class BaseStructureManager : BaseManager
    {
        /// <summary>
        /// 销售区域结构（用户上级的类型，UserManager.Save 保存的上级即此类型）
        /// </summary>
        public const int SaleAreaId = 14;
    }
}
