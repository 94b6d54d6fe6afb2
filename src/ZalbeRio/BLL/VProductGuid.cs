/*
 * Extends VBaseEntity with one string value behind a plain read-write property.
 */
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public class VProductGuid : VBaseEntity
    {
        private string  _ProductGuid;
        public string ProductGuid
        {
            get { return _ProductGuid; }
            // Stores any string unchanged, including null or empty, with no validation.
            set { _ProductGuid = value; }
        }
    }
}
