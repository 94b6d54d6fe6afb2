/*
 * Groups nineteen values into one mutable object: user and product identification, company contact
 * details, hardware identifiers and key strings. Every property is a direct get and set on its own
 * backing field, so the object does no parsing, validation or cross-checking. Any relation between
 * values, such as UserCount and IsNetwork, is left to the code that fills and reads it.
 */
namespace ZalbeRio.Data
{
    public class LicenseInfo
    {
        private int _regUserId;
        private string _regUserName;
        private string _productGuid;
        private string _productName;
        private bool _isNetwork;
        /// <summary>
        /// Defaults to 0 when never assigned; nothing here rejects negative counts or ties the
        /// count to _isNetwork.
        /// </summary>
        private int _userCount;
        /// <summary>
        /// _licenseNumber and _serialNumber are separate strings, and no rule here links one to the
        /// other.
        /// </summary>
        private string _licenseNumber;
        private string _serialNumber;
        private string _companyName;
        private string _tel;
        private string _address;
        /// <summary>
        /// Stored as text, so any date format comes from the callers that set it.
        /// </summary>
        private string _regDt;
        /// <summary>
        /// The three hardware identifier fields and _macAddress are plain strings that stay null
        /// until assigned; this class never compares them.
        /// </summary>
        private string _cpuId;
        private string _mainboardId;
        private string _diskDriveId;
        private string _macAddress;
        private string _email;
        private string _postNo;
        /// <summary>
        /// Held as an opaque string; this class neither generates nor checks it.
        /// </summary>
        private string _regKey;
        // Properties
        public int RegUserId
        {
            get
            {
                return this._regUserId;
            }
            set
            {
                this._regUserId = value;
            }
        }
        public string RegUserName
        {
            get
            {
                return this._regUserName;
            }
            set
            {
                this._regUserName = value;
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
        public string ProductName
        {
            get
            {
                return this._productName;
            }
            set
            {
                this._productName = value;
            }
        }
        /// <summary>
        /// A plain flag that defaults to false; setting it does not change UserCount.
        /// </summary>
        public bool IsNetwork
        {
            get
            {
                return this._isNetwork;
            }
            set
            {
                this._isNetwork = value;
            }
        }
        public int UserCount
        {
            get
            {
                return this._userCount;
            }
            set
            {
                this._userCount = value;
            }
        }
        public string LicenseNumber
        {
            get
            {
                return this._licenseNumber;
            }
            set
            {
                this._licenseNumber = value;
            }
        }
        public string SerialNumber
        {
            get
            {
                return this._serialNumber;
            }
            set
            {
                this._serialNumber = value;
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
        public string Tel
        {
            get
            {
                return this._tel;
            }
            set
            {
                this._tel = value;
            }
        }
        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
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
        /// <summary>
        /// CPUID, MAINBOARDID and DISKDRIVEID are spelled in upper case while their fields are
        /// camel case; callers reach the values only through these exact property names.
        /// </summary>
        public string CPUID
        {
            get
            {
                return this._cpuId;
            }
            set
            {
                this._cpuId = value;
            }
        }
        public string MAINBOARDID
        {
            get
            {
                return this._mainboardId;
            }
            set
            {
                this._mainboardId = value;
            }
        }
        public string DISKDRIVEID
        {
            get
            {
                return this._diskDriveId;
            }
            set
            {
                this._diskDriveId = value;
            }
        }
        public string MacAddress
        {
            get
            {
                return this._macAddress;
            }
            set
            {
                this._macAddress = value;
            }
        }
        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                this._email = value;
            }
        }
        public string PostNo
        {
            get
            {
                return this._postNo;
            }
            set
            {
                this._postNo = value;
            }
        }
        public string RegKey
        {
            get
            {
                return this._regKey;
            }
            set
            {
                this._regKey = value;
            }
        }
    }
}
