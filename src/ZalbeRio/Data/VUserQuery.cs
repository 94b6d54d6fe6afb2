
namespace ZalbeRio.Data
{
    /// <summary>
    /// 用户查询
    /// </summary>
    public class VUserQuery
    {
        /// <summary>
        /// 映射Id
        /// </summary>
        public int MappingId { get; set; }

        /// <summary>
        /// 模块Id
        /// </summary>
        public string ModuleId { get; set; }

        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModuleTitle { get; set; }

        /// <summary>
        /// 查询名称
        /// </summary>
        public string QueryTitle { get; set; }

        /// <summary>
        /// 字段Id
        /// </summary>
        public  int FieldId { get; set; }

        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 字段编号
        /// </summary>
        public string FieldCode { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string FieldValue { get; set; }

        /// <summary>
        /// 匹配方式Id
        /// </summary>
        public int MatchType { get; set; }

        /// <summary>
        /// 匹配方式名称
        /// </summary>
        public string MatchTypeName { get; set; }
    }

}
