namespace ZalbeRio.Data
{
    /// <summary>
    /// 产品问题处理时间线与问题的映射关系表
    /// </summary>
    public class TProductProblemsMapping
    {
        /// <summary>
        /// ID
        /// </summary>
        public int MappingId { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// 问题清单ID
        /// </summary>
        public int PId { get; set; }

        /// <summary>
        /// 产品问题表对象
        /// </summary>
        public virtual TProblems TProblems { get; set; }

        /// <summary>
        /// 产品表对象
        /// </summary>
        public virtual TProduct TProduct { get; set; }
    }
}
