using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace RaldeRel
{
    /// <summary>
    /// 本地网络中的 SQL Server 服务器
    /// </summary>
    public static class LocalServerHelper
    {
        /// <summary>
        /// 用 SqlClientFactory 枚举网络中可见的 SQL Server 实例，返回"服务器\实例"名称
        /// </summary>
        public static string[] GetLocalSqlServerNamesWithSqlClientFactory()
        {
            var names = new List<string>();
            var enumerator = SqlClientFactory.Instance.CreateDataSourceEnumerator();
            if (enumerator == null)
            {
                return names.ToArray();
            }
            DataTable table = enumerator.GetDataSources();
            foreach (DataRow row in table.Rows)
            {
                string server = row["ServerName"].ToString();
                string instance = row["InstanceName"].ToString();
                string name = string.IsNullOrEmpty(instance) ? server : string.Format("{0}\\{1}", server, instance);
                if (!names.Contains(name))
                {
                    names.Add(name);
                }
            }
            return names.ToArray();
        }
    }
}
