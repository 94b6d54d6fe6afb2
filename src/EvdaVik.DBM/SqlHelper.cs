using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using ZalbeRio.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZalbeRio.DBM
{
    public class SqlHelper
    {
        public static string TableSql
        {
            get
            {
                string path = string.Format("{0}\\TableSQL.txt", Application.StartupPath);
                if (File.Exists(path))
                {
                    string sql = File.ReadAllText(path, Encoding.UTF8);
                    return sql;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public static List<string> DataSql
        {
            get
            {
                bool ok = true;
                int i = 1;
                
                List<string> list=new List<string>();
                while (ok)
                {
                    string path = string.Format("{0}\\DataSQL{1}.txt", Application.StartupPath,i);
                    i++;
                    if (File.Exists(path))
                    {
                        string sql = File.ReadAllText(path, Encoding.UTF8);
                        list.Add(sql); 
                    }
                    else
                    {
                        ok = false;
                        return list;
                    }
                }
                return list;
            }
        }

    }
}
