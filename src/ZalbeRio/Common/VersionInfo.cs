/*
 * Carries a version string, customer identity and database connection details (server, database
 * name, user name and password) as independent get/set properties over private fields. No
 * connection string is built and no value is checked; each getter returns exactly what was last
 * assigned.
 */
using System;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 系统版本类
    /// 获得系统版本的类 -2017-06-06
    /// </summary>
    public class BetaItem
    {
        string _Version;
        int _CustomerID;
        string _CustomerKey;
        string _Database_Name;
        string _Database_UserName;
        string _Database_UserPassword;
        string _Database_Server;
        DateTime _Regedt;
        /// <summary>
        /// 软件版本号
        /// </summary>
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID
        {
            get { return _CustomerID; }
            set { _CustomerID = value; }
        }
        public string CustomerKey
        {
            get { return _CustomerKey; }
            set { _CustomerKey = value; }
        }
        public string Database_Name
        {
            get { return _Database_Name; }
            set { _Database_Name = value; }
        }
        public string Database_UserName
        {
            get { return _Database_UserName; }
            set { _Database_UserName = value; }
        }
        /// <summary>
        /// The password is kept as an ordinary string and returned as stored by the getter.
        /// </summary>
        public string Database_UserPassword
        {
            get { return _Database_UserPassword; }
            set { _Database_UserPassword = value; }
        }
        public string Database_Server
        {
            get { return _Database_Server; }
            set { _Database_Server = value; }
        }
        /// <summary>
        /// RegeDt wraps _Regedt and reads as DateTime.MinValue until a value is assigned.
        /// </summary>
        public DateTime RegeDt
        {
            get { return _Regedt; }
            set { _Regedt = value; }
        }
    }
}
