using System.Data.Entity;
using ZalbeRio.Data;
using System.Drawing;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 在线用户列表
    /// </summary>
    public class VOnlineUser : TOnlineUser
    {
        /// <summary>
        /// 状态名称
        /// </summary>
        public string ActionTypeName
        {
            get 
            {
                // Computed on every read and has no setter; the cast accepts any ActionTypeId,
                // even one matching no ActionType member.
                return ((ActionType)this.ActionTypeId).GetName();
            }
        }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 用户的编号
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 在线状态
        /// </summary>
        public Image OnlineStateImage { get; set; }
    }
}
