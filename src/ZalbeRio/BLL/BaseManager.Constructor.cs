/*
 * Gives the partial BaseManager class an empty public parameterless constructor.
 */
namespace ZalbeRio.BLL
{
    public partial class BaseManager
    {
        public BaseManager()
        {
        }
    }
}
