namespace ZalbeRio.Data
{
    /// <summary>
    /// 序列号产品状态映射，显示产品最新的状态
    /// </summary>
    public class TProductRepairStateMapping
    {
        /// <summary>
        /// The explicit parameterless constructor keeps the type creatable without arguments. Until
        /// assigned, strings are null, bools false, ints 0, nullable fields null, and StartWorkDt
        /// is DateTime.MinValue rather than null, so an unset start time is indistinguishable from
        /// a real value only by checking against MinValue.
        /// </summary>
        public TProductRepairStateMapping() { }

        /// <summary>
        /// 映射Id
        /// </summary>
        public int MappingId { get; set; }

        /// <summary>
        /// 产品序列号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 产品状态Id
        /// </summary>
        public int StateId { get; set; }

        /// <summary>
        /// 状态在应用程序的GUID
        /// </summary>
        public string StateGuid { get; set; }

        /// <summary>
        /// 产品状态名称
        /// </summary>
        public string StateName { get; set; }

        /// <summary>
        /// 是否需要上传
        /// </summary>
        public bool IsUpload { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public System.Nullable<System.DateTime> UploadDt { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 返厂地不需要填写，由客户直接提供
        /// </summary>
        public string ShippingCompanyCode { get; set; }

        /// <summary>
        /// Like ShippingCompanyCode, nothing in this class requires a value here, so it stays null
        /// unless assigned.
        /// </summary>
        public string ShippingOrderCode { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 客户单位
        /// </summary>
        public int CRK { get; set; }

        /// <summary>
        /// 计划开始时间
        /// </summary>
        public System.DateTime StartWorkDt { get; set; }

        /// <summary>
        /// 计划完成时间
        /// </summary>
        public System.Nullable<System.DateTime> PlanCompleteDt { get; set; }

        /// <summary>
        /// 实际完成时间
        /// </summary>
        public System.Nullable<System.DateTime> TrueCompleteDt { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public int CreatedUserId { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 0:APP 1：PC客户端
        /// </summary>
        public System.Nullable<int> ObjectType { get; set; }

        /// <summary>
        /// 1：对象为订单 2：对象为返修
        /// </summary>
        public int?ObjectId { get; set; }

        /// <summary>
        /// Nullable, so a row can hold no check result at all (null), which stays distinct from an
        /// explicit false; code reading it must handle all three values.
        /// </summary>
        public bool? CheckState { get; set; }

        /// <summary>
        /// 0：产品 1：POE模块
        /// </summary>
        public int CommodityType { get; set; }
    }
}

namespace ZalbeRio.Data
{
    /// <summary>
    /// 返修产品状态实体
    /// </summary>
    public class TProductState
    {
        /// <summary>
        /// Fields start at their defaults: IsRemind and IsCancel are false, LastStateDetailsId is
        /// 0, and LastUpdatedDt is DateTime.MinValue until set, since it is not nullable.
        /// </summary>
        public TProductState() { }

        /// <summary>
        /// 产品更新状态记录的Id
        /// </summary>
        public int ProductStateId { get; set; }

        /// <summary>
        /// 对象，可能是返修序列号，物流单号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 状态Id
        /// </summary>
        public int StateId { get; set; }

        /// <summary>
        /// 状态名
        /// </summary>
        public string StateName { get; set; }

        /// <summary>
        /// 下一个状态Id
        /// </summary>
        public System.Nullable<int> NextStateId { get; set; }

        /// <summary>
        /// 下一个状态名称
        /// </summary>
        public string NextStateName { get; set; }

        /// <summary>
        /// 0:APP 1：PC客户端
        /// </summary>
        public System.Nullable<int> ObjectType { get; set; }

        /// <summary>
        /// 1：对象为订单 2：对象为返修
        /// </summary>
        public System.Nullable<int> ObjectId { get; set; }

        /// <summary>
        /// 计划完成日期
        /// </summary>
        public System.Nullable<System.DateTime> PlanCompleteDt { get; set; }

        /// <summary>
        /// 是否提醒
        /// </summary>
        public bool IsRemind { get; set; }

        /// <summary>
        /// 检测状态
        /// </summary>
        public System.Nullable<bool> CheckState { get; set; }

        /// <summary>
        /// 取消状态，重新检测
        /// </summary>
        public bool IsCancel { get; set; }

        /// <summary>
        /// 后一次状态明细表编号
        /// </summary>
        public int LastStateDetailsId { get; set; }

        /// <summary>
        /// 最后一次跟新时间
        /// </summary>
        public System.DateTime LastUpdatedDt { get; set; }
    }
}


namespace ZalbeRio.Data
{
    /// <summary>
    /// 返修操作日志
    /// </summary>
    public class TRepairLog
    {
        /// <summary>
        /// CreatedDt is non-nullable and holds DateTime.MinValue until assigned; LogType and
        /// DisplayOrder start at 0, and only LogType 1 has a documented meaning.
        /// </summary>
        public TRepairLog() { }

        /// <summary>
        /// 日志序号
        /// </summary>
        public int LogId { get; set; }

        /// <summary>
        /// 产品序列号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 日志内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 录入时间
        /// </summary>
        public System.DateTime CreatedDt { get; set; }

        /// <summary>
        /// 录入人
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool Deleted { get; set; }

        /// <summary>
        /// 明细排序
        /// </summary>
        public int DisplayOrder { get; set; }

        /// <summary>
        /// 日志类别
        /// 1为故障描述
        /// </summary>
        public int LogType { get; set; }
    }
}
