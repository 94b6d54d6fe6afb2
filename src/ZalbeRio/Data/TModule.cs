/*
 * Holds one module record as a flat set of read-write properties, each a getter and setter over
 * its own private field with no checks, conversion or side effects. Nothing in the class links
 * instances together or fills any value, so every int property starts at 0, every string at null
 * and every bool at false until a caller assigns it.
 */
namespace ZalbeRio.Data
{
    public class TModule
    {
        /// <summary>
        /// MId and ModuleId are separate values, an int and a string, and the class keeps no
        /// relation between them, so setting one leaves the other unchanged.
        /// </summary>
        int _MId;
        public int MId
        {
            get { return _MId; }
            set { _MId = value; }
        }

        string _ModuleId;
        public string ModuleId
        {
            get { return _ModuleId; }
            set { _ModuleId = value; }
        }

        string _FormName;
        public string FormName
        {
            get { return _FormName; }
            set { _FormName = value; }
        }
        string _Title;
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        string _AuthorityTitle;
        public string AuthorityTitle
        {
            get { return _AuthorityTitle; }
            set { _AuthorityTitle = value; }
        }
        string _MenuTitle;
        public string MenuTitle
        {
            get { return _MenuTitle; }
            set { _MenuTitle = value; }
        }
        string _AliasTitle;
        public string AliasTitle
        {
            get { return _AliasTitle; }
            set { _AliasTitle = value; }
        }
        string _Ico;
        public string Ico
        {
            get { return _Ico; }
            set { _Ico = value; }
        }
        int _DisplayOrder;
        public int DisplayOrder
        {
            get { return _DisplayOrder; }
            set { _DisplayOrder = value; }
        }
        /// <summary>
        /// Enabled, IsMenu, EditFlag, IsCenter and IsAuthority are independent flags: setting one
        /// never changes another, and all of them start false.
        /// </summary>
        bool _Enabled;
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }
        int _ModuleType;
        public int ModuleType
        {
            get { return _ModuleType; }
            set { _ModuleType = value; }
        }
        bool _IsMenu;
        public bool IsMenu
        {
            get { return _IsMenu; }
            set { _IsMenu = value; }
        }
        int _ShowModel;
        public int ShowModel
        {
            get { return _ShowModel; }
            set { _ShowModel = value; }
        }
        /// <summary>
        /// DataSQL is stored as the raw string given; this class neither parses, runs nor checks
        /// it, so a null or empty value is kept as it is.
        /// </summary>
        string _DataSQL;
        public string DataSQL
        {
            get { return _DataSQL; }
            set { _DataSQL = value; }
        }
        int _Level;
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        int _FormParameters;
        public int FormParameters
        {
            get { return _FormParameters; }
            set { _FormParameters = value; }
        }
        string _HelpUrl;
        public string HelpUrl
        {
            get { return _HelpUrl; }
            set { _HelpUrl = value; }
        }
        bool _EditFlag;
        public bool EditFlag
        {
            get { return _EditFlag; }
            set { _EditFlag = value; }
        }
        /// <summary>
        /// ParentId and MenuId are plain ints; the class does not check that they name an existing
        /// record, and 0 is simply the value of one that was never set.
        /// </summary>
        int _ParentId;
        public int ParentId
        {
            get { return _ParentId; }
            set { _ParentId = value; }
        }
        bool _IsCenter;
        public bool IsCenter
        {
            get { return _IsCenter; }
            set { _IsCenter = value; }
        }
        int _MenuId;
        public int MenuId
        {
            get { return _MenuId; }
            set { _MenuId = value; }
        }
        bool _IsAuthority;
        public bool IsAuthority
        {
            get { return _IsAuthority; }
            set { _IsAuthority = value; }
        }
    }
}
