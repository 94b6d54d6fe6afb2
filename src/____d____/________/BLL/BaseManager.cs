namespace ZalbeRio.BLL
{
    public class BaseManager
    {
        public BaseManager()
        {
        }
    }
}
