namespace ZalbeRio.Data
{
    using System;

    /// <summary>
    /// 产品问题处理时间线表
    /// </summary>
    public class TProductProblems
    {
        /// <summary>
        /// ID
        /// </summary>
        public int PId { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 问题Id
        /// </summary>
        public int? ProblemId { get; set; }

        /// <summary>
        /// 检查
        /// </summary>
        public string TestContent { get; set; }

        /// <summary>
        /// 原因
        /// </summary>
        public string ReasonContent { get; set; }

        /// <summary>
        /// 解决
        /// </summary>
        public string ResolventContent { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreatedDt { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 最后更新日期
        /// </summary>
        public DateTime UpdatedDt { get; set; }

        /// <summary>
        /// 最后更新者
        /// </summary>
        public string UpdatedUser { get; set; }

        /// <summary>
        /// 状态如处理中、待反馈、已完成等（0，待维修；1,维修中；2,已维修；3,正在返修；4,已返修）
        /// </summary>
        public int StateId { get; set; }

        /// <summary>
        /// 费用
        /// </summary>
        public decimal FeeMoney { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 单据的Guid
        /// </summary>
        public string OrderGuid { get; set; }
    }
}
