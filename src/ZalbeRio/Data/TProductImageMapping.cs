namespace ZalbeRio.Data
{
    /// <summary>
    /// 产品图片映射表
    /// </summary>
    public class TProductImageMapping
    {
        /// <summary>
        /// 映射ID
        /// </summary>
        public int MappingId { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// 图片ID
        /// </summary>
        public int ImageId { get; set; }

        /// <summary>
        /// 是否是主照
        /// </summary>
        public bool IsMain { get; set; }

        /// <summary>
        /// 图片表导航属性
        /// </summary>
        public virtual TImage TImage { get; set; }

        /// <summary>
        /// 产品表导航属性
        /// </summary>
        public virtual TProduct TProduct { get; set; }
    }
}
