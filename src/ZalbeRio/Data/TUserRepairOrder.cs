using System;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 用户维修单
    /// </summary>
    public class TUserRepairOrder
    {
        /// <summary>
        /// 维修ID
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        /// 维修单编码
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 机器序列号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime CreatedDt { get; set; }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public int CreatedUserId { get; set; }

        /// <summary>
        /// 审查状态
        /// </summary>
        public Nullable<bool> CheckState { get; set; }

        /// <summary>
        /// 审查时间
        /// </summary>
        public Nullable<System.DateTime> CheckDt { get; set; }

        /// <summary>
        /// 审查人
        /// </summary>
        public string CheckUser { get; set; }

        /// <summary>
        /// 维修单当前状态
        /// </summary>
        public int StateId { get; set; }

        /// <summary>
        /// 维修单下一状态
        /// </summary>
        public int NextStateId { get; set; }

        /// <summary>
        /// 维修单自维次数
        /// </summary>
        public int RepairSelfTimes { get; set; }

        /// <summary>
        /// 维修单guid
        /// </summary>
        public string OrderGuid { get; set; }

        /// <summary>
        /// 服务回访中的测试结果信息
        /// </summary>
        public string TestContent { get; set; }

        /// <summary>
        /// 服务回访中的故障原因详细信息
        /// </summary>
        public string ReasonContent { get; set; }

        /// <summary>
        /// 服务回访中的解决方案详细信息 
        /// </summary>
        public string ResolventContent { get; set; }
    }
}
