/*
 * Holds one row of the module code table as plain properties over private fields; it stores the
 * values but never computes, increments or formats them.
 */
using System;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 表单编码表
    /// </summary>
    public class TModuleItemCode
    {
        string _ModuleId;
        /// <summary>
        /// 模块ID
        /// </summary>
        public string ModuleId
        {
            get { return _ModuleId; }
            set { _ModuleId = value; }
        }
        string _Title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        string __FixNo;
        /// <summary>
        /// 固定前缀
        /// </summary>
        public string FixNo
        {
            get { return __FixNo; }
            set { __FixNo = value; }
        }
        /// <summary>
        /// Starts at 6, but the setter accepts any int, zero or negative included, and nothing here
        /// ties it to the digit count of NewNo.
        /// </summary>
        int _Length = 6;
        /// <summary>
        /// 最后序列长度
        /// </summary>
        public int Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        /// <summary>
        /// Starts at 0; nothing in this class increments it.
        /// </summary>
        int _NewNo = 0;
        /// <summary>
        /// 最后自动序列
        /// </summary>
        public int NewNo
        {
            get { return _NewNo; }
            set { _NewNo = value; }
        }
        /// <summary>
        /// Until set, this holds DateTime.MinValue, the default; the class never stamps the current
        /// time itself.
        /// </summary>
        DateTime _UpdatedDt;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime UpdatedDt
        {
            get { return _UpdatedDt; }
            set { _UpdatedDt = value; }
        }
    }
}
