/*
 * Supplies SQL text for setting up a database: a table script read from TableSQL.txt in the
 * startup folder, numbered data scripts read as DataSQL1.txt, DataSQL2.txt and so on, and two
 * CREATE VIEW statements held as literals. Every member is static and holds no state, so each
 * property access reads the files again.
 */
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
                // A missing file yields an empty string rather than an exception, so an empty
                // result means no table script was found.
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

        /// <summary>
        /// Numbering starts at 1 and stops at the first gap. With DataSQL1, DataSQL2 and DataSQL4
        /// present, only the first two scripts are returned, in that order, and with no DataSQL1
        /// the list is empty.
        /// </summary>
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
                    // The counter is advanced before the existence check so that the next pass
                    // tries the following number.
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

        /// <summary>
        /// 客户全部信息视图（客户 + 类别名称 + 地区名称）
        /// </summary>
        public static string View_Allinfo_Customers
        {
            get
            {
                // The left joins keep customers with no matching category or area and give them
                // null names. The category table is joined twice, once for the category and once,
                // as AreaName, for the area.
                return "CREATE VIEW [dbo].[Allinfo_Customers] AS SELECT e.*, c.[CategoryName], a.[CategoryName] AS [AreaName]"
                    + " FROM [dbo].[TCustomer] e LEFT JOIN [dbo].[TBaseCategoryInfo] c ON e.[CategoryId] = c.[CategoryId]"
                    + " LEFT JOIN [dbo].[TBaseCategoryInfo] a ON e.[AreaId] = a.[CategoryId]";
            }
        }

        /// <summary>
        /// 客户应收款视图（按客户汇总应收、已收，同 AccountManager.GetCustomerAccountList）
        /// </summary>
        public static string View_Allinfo_CustomerReceivables
        {
            get
            {
                // Only fee rows with ObjectType 2 are summed. The inner join drops fees with no
                // matching customer, and customers without such fees get no row.
                return "CREATE VIEW [dbo].[Allinfo_CustomerReceivables] AS SELECT f.[ObjectId] AS [CustomerId], e.[CustomerCode], e.[CustomerName],"
                    + " SUM(f.[ReceivablePayable]) AS [ReceivablePayable], SUM(f.[ReceivedPaid]) AS [ReceivedPaid]"
                    + " FROM [dbo].[TProductFee] f JOIN [dbo].[TCustomer] e ON f.[ObjectId] = e.[CustomerId]"
                    + " WHERE f.[ObjectType] = 2 GROUP BY f.[ObjectId], e.[CustomerCode], e.[CustomerName]";
            }
        }
    }
}
