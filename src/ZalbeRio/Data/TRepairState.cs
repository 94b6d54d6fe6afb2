using System;

namespace ZalbeRio.Data
{
    /// <summary>
    /// Each property is a plain get/set with no checks. The string fields can hold null, and
    /// nothing here keeps DisplayOrder, StreamId or ParentId unique or valid.
    /// </summary>
    public class TRepairState
    {
        /// <summary>
        /// 维修状态ID 
        /// </summary>
        public int StateId
        { get; set; }

        /// <summary>
        /// 维修状态编码 
        /// </summary>
        public string StateCode
        { get; set; }

        /// <summary>
        /// 维修状态名称 
        /// </summary>
        public string StateName
        { get; set; }

        /// <summary>
        /// 是否系统状态 
        /// </summary>
        public bool IsSystem
        { get; set; }

        /// <summary>
        /// 是否启用 
        /// </summary>
        public bool Enabled
        { get; set; }

        /// <summary>
        /// 最后修改时间 
        /// </summary>
        public DateTime UpdatedDt
        { get; set; }

        /// <summary>
        /// 最后修改者 
        /// </summary>
        public string UpdatedUser
        { get; set; }

        /// <summary>
        /// 显示顺序 
        /// </summary>
        public int DisplayOrder
        { get; set; }

        /// <summary>
        /// 类型 
        /// </summary>
        public int ParentId
        { get; set; }

        /// <summary>
        /// 流向 
        /// </summary>
        public string StreamName
        { get; set; }

        /// <summary>
        /// 流向ID 
        /// </summary>
        public int StreamId
        { get; set; }

        /// <summary>
        /// 自定义字段 
        /// </summary>
        public string CustomInfo
        { get; set; }

        /// <summary>
        /// 有效入库状态 
        /// </summary>
        public int CheckCRK
        { get; set; }

        /// <summary>
        /// 缩写 
        /// </summary>
        public string ShortStreamName
        { get; set; }

        /// <summary>
        /// 维修阶段 
        /// </summary>
        public int ObjectType
        { get; set; }

        /// <summary>
        /// Starts with IsSystem and Enabled false, every int 0, every string null and UpdatedDt at
        /// DateTime.MinValue.
        /// </summary>
        public TRepairState()
        {
        }
    }
}
