using ZalbeRio.Data;
using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 付款科目表视图
    /// </summary>
    public class VPaySubject : TBaseInfo
    {
        /// <summary>
        /// 科目名称
        /// </summary>
        public string SubjectName { get { return ((Subject)Enum.Parse(typeof(Subject), Code.ToString())).GetName(); } }
    }
}
