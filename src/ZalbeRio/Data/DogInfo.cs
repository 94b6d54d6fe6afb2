/*
 * Carries six values through plain properties, each reading and writing its own field, with no
 * validation and no derived values.
 */
namespace ZalbeRio.Data
{
    public class DogInfo
    {
        private string _regeditCustomerId;
        private string _companyName;
        /// <summary>
        /// Kept as a string, so no date format is enforced here; whatever text a caller stores is
        /// returned unchanged.
        /// </summary>
        private string _regDt;
        private string _productGuid;
        /// <summary>
        /// Defaults to false until set and is independent of _message; nothing here keeps the two
        /// consistent with each other.
        /// </summary>
        private bool _isNormal;
        private string _message;
        // Properties
        public string RegeditCustomerID
        {
            get
            {
                return this._regeditCustomerId;
            }
            set
            {
                this._regeditCustomerId = value;
            }
        }
        public string CompanyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                this._companyName = value;
            }
        }
        public string RegDt
        {
            get
            {
                return this._regDt;
            }
            set
            {
                this._regDt = value;
            }
        }
        public string ProductGuid
        {
            get
            {
                return this._productGuid;
            }
            set
            {
                this._productGuid = value;
            }
        }
        public bool IsNormal
        {
            get
            {
                return this._isNormal;
            }
            set
            {
                this._isNormal = value;
            }
        }
        public string Message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }
    }
}
