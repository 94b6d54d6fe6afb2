/*
 * Holds one customer's contact details, a numeric ID and key, a version string, database
 * connection settings and a DateTime as get/set properties over private fields, with no validation
 * or logic linking them.
 */
using System;

namespace ZalbeRio.BLL
{
    public class DBSoftwareCustomer
    {
        #region   构造函数

        /// <summary>
        /// The constructor sets nothing, so a new instance keeps the defaults: every string
        /// property is null, CustomerID is 0 and RegeditDt is DateTime.MinValue until a setter
        /// runs.
        /// </summary>
        public DBSoftwareCustomer()
        {
        }

        #endregion

        #region 属性

        
        //属性名=DBSoftwareCustomer.CustomerName
        private string _customerName;

        //属性名=DBSoftwareCustomer.CustomerContact
        private string _customerContact;

        //属性名=DBSoftwareCustomer.CustomerTel
        private string _customerTel;

        //属性名=DBSoftwareCustomer.CustomerAddress
        private string _customerAddress;

        //属性名=DBSoftwareCustomer.CustomerID
        private int _customerID;

        //属性名=DBSoftwareCustomer.CustomerKey
        private string _customerKey;

        //属性名=DBSoftwareCustomer.Version
        private string _version;

        //属性名=DBSoftwareCustomer.Database
        private string _database;

        //属性名=DBSoftwareCustomer.Server
        private string _server;

        //属性名=DBSoftwareCustomer.DB_User
        private string _db_User;

        //属性名=DBSoftwareCustomer.DB_Password
        private string _db_Password;

        //属性名=DBSoftwareCustomer.RegeditDt
        private DateTime _regeditDt;

        /// <summary>
        /// Each string setter stores the value as given, so null, empty or whitespace values pass
        /// through and come back unchanged from the getter.
        /// </summary>
        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }

        public string CustomerContact
        {
            get { return _customerContact; }
            set { _customerContact = value; }
        }

        public string CustomerTel
        {
            get { return _customerTel; }
            set { _customerTel = value; }
        }

        public string CustomerAddress
        {
            get { return _customerAddress; }
            set { _customerAddress = value; }
        }

        /// <summary>
        /// Because int is a value type, an unset CustomerID reads as 0; the setter accepts any int,
        /// including zero or negatives.
        /// </summary>
        public int CustomerID
        {
            get { return _customerID; }
            set { _customerID = value; }
        }

        public string CustomerKey
        {
            get { return _customerKey; }
            set { _customerKey = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Database, Server, DB_User and DB_Password are stored independently, so setting one never
        /// changes or checks the others.
        /// </summary>
        public string Database
        {
            get { return _database; }
            set { _database = value; }
        }

        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        public string DB_User
        {
            get { return _db_User; }
            set { _db_User = value; }
        }

        public string DB_Password
        {
            get { return _db_Password; }
            set { _db_Password = value; }
        }

        /// <summary>
        /// An unset RegeditDt reads as DateTime.MinValue, and the setter keeps whatever
        /// DateTime.Kind the caller passes.
        /// </summary>
        public DateTime RegeditDt
        {
            get { return _regeditDt; }
            set { _regeditDt = value; }
        }


        #endregion
    }
}
