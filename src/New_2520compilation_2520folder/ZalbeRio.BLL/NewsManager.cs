using ZalbeRio.Core;
using ZalbeRio.Model;

namespace ZalbeRio.BLL
{
    public class NewsManager : BaseManager
    {
        public NewsManager()
            :
            base()
        { }
    }
}
