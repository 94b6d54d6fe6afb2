using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 功能权限
    /// </summary>
    public class PermissionManager : BaseManager
    {
        /// <summary>
        /// 当前用户是否拥有该模块的操作权限
        /// </summary>
        public static bool HasPermission(string moduleId, ActionType actionType)
        {
            return UserManager.IsAuthority(moduleId, actionType);
        }
    }
}
