using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 后台任务
    /// </summary>
    public class ProcessManager : BaseManager
    {
        /// <summary>
        /// 任务计数：重新统计导航栏各任务的数量
        /// </summary>
        public static bool TaskCounting()
        {
            return NavigationMenuManager.UpdateCount();
        }
    }
}
