
/*
 * Declares a manager that inherits BaseManager unchanged, adding no members.
 */
namespace ZalbeRio.BLL
{
    public class NewsManager : BaseManager
    {
        /// <summary>
        /// Only chains to BaseManager's parameterless constructor.
        /// </summary>
        public NewsManager()
            :
            base()
        { }
    }
}
