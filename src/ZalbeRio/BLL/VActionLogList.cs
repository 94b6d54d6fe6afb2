/*
 * Extends the action log row with shop, action type and user display fields that callers fill in.
 */
using System.Data.Entity;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 业务操作日志
    /// </summary>
    public class VActionLogList : TActionLog
    {

        public string ShopName { get; set; }

        public string ActionTypeName { get; set; }

        public string UserName { get; set; }

        public string UserCode { get; set; }
    }
}
