// Stands in for SQL Server (System.Data.SqlClient) on SQLite: the EF6 configuration that app.config names in
// <entityFramework codeConfigurationType="Stubs.SqlServer.SqlServerConfiguration, Stubs"/>. It registers, for the
// provider name the program uses, a factory and provider services whose connections run on a local SQLite file.
using System;
using System.Configuration;
using System.Data.Entity;
using System.IO;

namespace Stubs.SqlServer
{
    public class SqlServerConfiguration : DbConfiguration
    {
        public const string ProviderName = "System.Data.SqlClient";

        /// <summary>appSettings key naming the folder of the database files, relative to the program's folder.</summary>
        public const string DataFolderKey = "DataFolder";

        private static string dataFolder;

        public SqlServerConfiguration()
        {
            SetProviderFactory(ProviderName, StandInProviderFactory.Instance);
            SetProviderServices(ProviderName, StandInProviderServices.Instance);
        }

        /// <summary>
        /// The folder holding the database files (&lt;database&gt;.db): set here, or appSettings "DataFolder"
        /// (relative to the program's folder), or "Data".
        /// </summary>
        public static string DataFolder
        {
            get
            {
                if (dataFolder == null)
                {
                    var setting = ConfigurationManager.AppSettings[DataFolderKey];
                    dataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                        string.IsNullOrWhiteSpace(setting) ? "Data" : setting);
                }
                return dataFolder;
            }
            set { dataFolder = value == null ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value); }
        }
    }
}
