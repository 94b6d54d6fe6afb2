/*
 * Subclasses BaseManager without adding members; its constructor only calls the parameterless base
 * constructor.
 */
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// List型Manager基类
    /// </summary>
    public class BaseListManager : BaseManager
    {
        public BaseListManager()
            : base()
        {

        }
    }
}
