/*
 * Holds one row of the repair-log view as a mutable record deriving from VBaseEntity, with seven
 * get/set pass-through properties and one read-only computed name. LogTypeName is derived on every
 * read from the LogType number, so it always follows the latest value assigned to LogType.
 */
using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 返修日志 视图实体类 注：视图不用添加主键的特性标识
    /// 创建时间 2016-09-08
    /// </summary>

    public class VRepairLog : VBaseEntity
    {

        #region Model
        private int logId;
        private string serialNumber;
        private string content;
        private System.DateTime createdDt;
        private string createdUser;
        /// <summary>
        /// Only stored here; the class does no sorting itself, so ordering by it is up to the
        /// caller.
        /// </summary>
        private int displayOrder;
        /// <summary>
        /// Kept as a raw int; the enum view of it is produced only when LogTypeName is read.
        /// </summary>
        private int logType;

        /// <summary>
        ///  日志ID
        /// </summary>
        public int LogId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return logId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { logId = value; }
        }
        /// <summary>
        ///  产品序列号
        /// </summary>
        public string SerialNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return serialNumber; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { serialNumber = value; }
        }
        /// <summary>
        ///  记录内容
        /// </summary>
        public string Content
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return content; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { content = value; }
        }
        /// <summary>
        ///  创建时间
        /// </summary>
        public System.DateTime CreatedDt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return createdDt; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { createdDt = value; }
        }
        /// <summary>
        ///  创建人
        /// </summary>
        public string CreatedUser
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return createdUser; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { createdUser = value; }
        }
        /// <summary>
        ///  显示顺序
        /// </summary>
        public int DisplayOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return displayOrder; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { displayOrder = value; }
        }
        /// <summary>
        ///  记录类型
        /// </summary>
        public int LogType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return logType; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { logType = value; }
        }
        /// <summary>
        /// 日志类型名称
        /// </summary>
        public string LogTypeName {
            // Casts the stored int to the LogType enum type and passes it to
            // EnumExtensions.GetName on each read, with no caching. The cast never throws: an int
            // not declared in the enum still becomes an enum value, so for example LogType set to
            // 99 is passed on unchanged. The property has no setter, so the name can only change
            // by assigning LogType.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return EnumExtensions.GetName((LogType)this.LogType); }
        }
        #endregion
    }
}
