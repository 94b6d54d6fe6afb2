/*
 * Base entity carrying a nullable Deleted flag that can be true, false or null.
 */
namespace ZalbeRio.BLL
{
    public class VBaseEntity
    {
        private bool? _deleted;
        public bool? Deleted { get { return _deleted; } set { _deleted = value; } }
        public VBaseEntity()
        {
        }
    }
}
