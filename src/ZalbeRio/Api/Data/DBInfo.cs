/*
 * Database connection settings: server, database, user, password and a timeout.
 */
using System;

namespace ZalbeRio.Api.Data
{
    public class DBInfo
    {
        /// <summary>
        /// The strings start empty rather than null, while TimeOut keeps its default
        /// DateTime.MinValue.
        /// </summary>
        public DBInfo()
        {
            Server = "";
            Database = "";
            DbUser = "";
            DbPassword = "";
        }
        public string Server { get; set; }
        public string Database { get; set; }
        public string DbUser { get; set; }
        public string DbPassword { get; set; }
        public DateTime TimeOut { get; set; }
    }

}
