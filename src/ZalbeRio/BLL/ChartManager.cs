using System.Linq.Expressions;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 图表数据
    /// </summary>
    public class ChartManager : BaseManager
    {
        /// <summary>
        /// 图表数据
        /// </summary>
        public ChartManager()
        {
        }
    }
}
