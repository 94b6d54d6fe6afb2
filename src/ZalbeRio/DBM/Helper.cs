/*
 * Manages SQL Server databases and a registry table named Accounts. The table lives in the
 * database named by AccountsDb, and each row links a display Title to a database Name and an
 * Enabled flag. Every method opens its own short-lived connection through CreateConnection, using
 * the server name fixed by the constructor. The constructor creates the Accounts table if it is
 * missing, so it fails at once when the server cannot be reached. A typical setup flow calls
 * CreateDatabase, then AddDB, CreateTable, CreateTableData, CreateView and CreateDBUser against
 * the new name, and DeleteDatabase undoes both the database and its registry row.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using ZalbeRio.Common;
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.IO;
using System.Text;

namespace ZalbeRio.DBM
{
    public class Helper
    {
        /// <summary>
        /// Server name placed into every connection string; only the constructor assigns it.
        /// </summary>
        private string Server;
        /// <summary>
        /// Name of the database that holds the Accounts registry table, used by the list, lookup,
        /// enable, add and delete methods.
        /// </summary>
        private const string AccountsDb = "鍗冨贩鍞悗杩斾慨绠＄悊";
        /// <summary>
        /// Builds a Windows-authenticated connection to master unless another catalog is given. It
        /// throws a plain Exception when the server or catalog name is blank. Callers open the
        /// connection themselves and dispose it through using.
        /// </summary>
        private SqlConnection CreateConnection(string dbname = "master")
        {
            if (string.IsNullOrWhiteSpace(Server))
                throw new Exception("请指定服务器");

            if (string.IsNullOrWhiteSpace(dbname))
                throw new Exception("数据库名称不能为空");
            return new SqlConnection(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=True", Server, dbname));
        }

        /// <summary>
        /// Doubles every closing bracket so the name can sit inside [ ] as an identifier, for
        /// example a]b becomes [a]]b]; null stays null.
        /// </summary>
        private static string EscapeName(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside an N'...' literal, for example
        /// O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeText(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Stores the server before calling CreateDataBaseTable, which needs Server to build its
        /// connection.
        /// </summary>
        public Helper(string server)
        {
            this.Server = server;
            this.CreateDataBaseTable();
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="title">显示名称</param>
        /// <param name="dbName">数据库名称</param>
        /// <param name="path">数据库路径</param>
        /// <param name="msg">返回消息</param>
        public bool CreateDatabase(string title, string dbName, string path, out string msg)
        {
            // p holds the quote-escaped database name, reused below in both file names and the log
            // file's logical name.
            var p = "";
            msg = string.Empty;
            if (string.IsNullOrWhiteSpace(dbName))
            {
                // When no name is given, one is derived from the title and the current date by
                // GetDBName.
                dbName = this.GetDBName(title);
            }
            p = EscapeText(dbName);
            // These steps run outside the try, so a null path or a directory error reaches the
            // caller as an exception instead of false.
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // An existing database gives false with an empty msg; only a failed CREATE fills msg.
            if (ExistsDB(dbName))
            {
                msg = "";
                return false;
            }

            var sql = new StringBuilder();

            // With dbName LD1 and path D:\data, the statement places data in D:\data\LD1Data.mdf
            // and the log in D:\data\LD1Log.ldf, with a logical log name of LD1Log. The data
            // file's logical name is the title.
            sql.AppendFormat("CREATE DATABASE [{0}]", EscapeName(dbName));
            sql.Append(" ON PRIMARY");
            sql.AppendFormat(" (NAME=N'{0}',", EscapeText(title));
            sql.AppendFormat(" FILENAME=N'{0}{1}Data.mdf',", EscapeText(path), p);
            sql.Append(" SIZE=5MB,");
            sql.Append(" MAXSIZE=UNLIMITED,");
            sql.Append(" FILEGROWTH=10%)");
            sql.AppendFormat(" LOG ON (NAME=N'{0}Log',", p);
            sql.AppendFormat(" FILENAME=N'{0}{1}Log.ldf',", EscapeText(path), p);
            sql.Append(" SIZE=5MB,");
            sql.Append(" MAXSIZE=UNLIMITED,");
            sql.Append(" FILEGROWTH=10%)");

            // The statement runs against master, because the new database does not exist yet.
            try
            {
                using (SqlConnection conn = CreateConnection())
                {
                    conn.Open();
                    new SqlCommand(sql.ToString(), conn).ExecuteNonQuery();

                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Looks up the registry row by Id, drops its database, then deletes the row by Title. It
        /// returns false when the Id is unknown or any step throws.
        /// </summary>
        public bool DeleteDatabase(int id)
        {
            using (SqlConnection conn = CreateConnection())
            {
                try
                {
                    // The lookup reads the AccountsDb table on its own connection; conn is not
                    // opened until a row is found.
                    var account = this.GetAccountById(id);
                    if (account == null)
                    {
                        return false;
                    }
                    conn.Open();

                    // Forcing single-user mode with immediate rollback disconnects other sessions,
                    // since DROP DATABASE fails while the database is in use.
                    new SqlCommand(string.Format("ALTER DATABASE [{0}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE ", EscapeName(account.Name)), conn).ExecuteNonQuery();
                    new SqlCommand(string.Format("DROP DATABASE [{0}];", EscapeName(account.Name)), conn).ExecuteNonQuery();
                    // The result of DeleteDB is not checked, so true is returned even if no
                    // registry row was removed.
                    DeleteDB(account.Title);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Creates the Accounts table only when the count query finds no user table of that name.
        /// The target database must already exist, because the batch switches into it with USE.
        /// </summary>
        public void CreateDataBaseTable()
        {
            using (SqlConnection conn = CreateConnection())
            {
                conn.Open();
                // Holds the same text as AccountsDb.
                string dbName = "鍗冨贩鍞悗杩斾慨绠＄悊";
                // object_id with a three-part name resolves to null when the table is absent, so
                // the count is 0 and creation proceeds.
                if (new SqlCommand($"select count(id) from sysobjects where id=object_id('{dbName}..Accounts') and type='U'", conn).ExecuteScalar().ToInt(0) > 0)
                {
                    return;
                }
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendFormat(@"use {0} ", dbName);
                sb.Append(@"if object_id('Accounts','U') is null create table Accounts(");
                sb.Append(@"   Id int identity(1,1) not null,");
                sb.Append(@"   Title nvarchar(50) not null,");
                sb.Append(@"   Name nvarchar(50),");
                sb.Append(@"   CreatedDt datetime default getdate(),   Enabled bit default(1),");
                // The primary key is on Title, so titles are unique and a duplicate insert fails.
                // Id is kept unique by a separate constraint and an identity column.
                sb.Append(@"   constraint PK_Accounts primary key clustered (Title),   constraint UQ_Accounts unique(Id)");
                sb.Append(@"   )");

                new SqlCommand(sb.ToString(), conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 获取账户列表。
        /// </summary>
        /// <returns></returns>
        public List<DBAccounts> GetAccountList()
        {
            // Returns every registry row in server order, or an empty list when the table has no
            // rows.
            var modles = new List<DBAccounts>();
            using (SqlConnection conn = CreateConnection(AccountsDb))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(@"select * from Accounts", conn);
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        var model = new DBAccounts();
                        model.Id = sdr["Id"].ToInt(0);
                        model.Title = sdr["Title"].ToString();
                        // A NULL Name arrives as DBNull, whose ToString gives an empty string.
                        model.Name = sdr["Name"].ToString();
                        // Fallbacks are passed to the converters as 0, DateTime.Now and false.
                        model.CreatedDt = sdr["CreatedDt"].ToDateTime(DateTime.Now).Value;
                        model.Enabled = sdr["Enabled"].ToBool(false);
                        modles.Add(model);
                    }
                    sdr.Close();
                }
            }
            return modles;
        }

        /// <summary>
        /// 获取账户。
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="title"></param>
        /// <returns></returns>
        DBAccounts GetAccount(string dbName, string title)
        {
            // Unlike the lookups below, this one reads the Accounts table inside the given
            // database rather than AccountsDb. It connects to master and uses a three-part name.
            // It returns null when no row matches the title.
            DBAccounts model = new DBAccounts();
            using (SqlConnection conn = CreateConnection())
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand($"select * from [{EscapeName(dbName)}]..Accounts where Title=@title", conn);
                cmd.Parameters.AddWithValue("@title", title ?? string.Empty);
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    if (sdr.Read())
                    {
                        model.Id = sdr["Id"].ToInt(0);
                        model.Title = sdr["Title"].ToString();
                        model.Name = sdr["Name"].ToString();
                        model.CreatedDt = sdr["CreatedDt"].ToDateTime(DateTime.Now).Value;
                        model.Enabled = sdr["Enabled"].ToBool(false);
                        sdr.Close();
                        return model;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取账户
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public DBAccounts GetAccountByName(string dbName)
        {
            // Returns the first row whose Name matches, or null. The model created up front is
            // discarded when nothing is read.
            DBAccounts model = new DBAccounts();
            using (SqlConnection conn = CreateConnection(AccountsDb))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from Accounts where Name=@name", conn);
                cmd.Parameters.AddWithValue("@name", dbName ?? string.Empty);
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    if (sdr.Read())
                    {
                        model.Id = sdr["Id"].ToInt(0);
                        model.Title = sdr["Title"].ToString();
                        model.Name = sdr["Name"].ToString();
                        model.CreatedDt = sdr["CreatedDt"].ToDateTime(DateTime.Now).Value;
                        model.Enabled = sdr["Enabled"].ToBool(false);
                        sdr.Close();
                        return model;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取账户
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public DBAccounts GetAccountByTitle(string title)
        {
            // Title is the primary key, so at most one row can match.
            DBAccounts model = new DBAccounts();
            using (SqlConnection conn = CreateConnection(AccountsDb))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from Accounts where Title=@title", conn);
                cmd.Parameters.AddWithValue("@title", title ?? string.Empty);
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    if (sdr.Read())
                    {
                        model.Id = sdr["Id"].ToInt(0);
                        model.Title = sdr["Title"].ToString();
                        model.Name = sdr["Name"].ToString();
                        model.CreatedDt = sdr["CreatedDt"].ToDateTime(DateTime.Now).Value;
                        model.Enabled = sdr["Enabled"].ToBool(false);
                        sdr.Close();
                        return model;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取账户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DBAccounts GetAccountById(int id)
        {
            DBAccounts model = new DBAccounts();
            using (SqlConnection conn = CreateConnection(AccountsDb))
            {
                conn.Open();
                // The id is an int and is formatted straight into the query text.
                using (SqlDataReader sdr = (SqlDataReader)new SqlCommand($"select * from Accounts where Id={id}", conn).ExecuteReader())
                {
                    if (sdr.Read())
                    {
                        model.Id = sdr["Id"].ToInt(0);
                        model.Title = sdr["Title"].ToString();
                        model.Name = sdr["Name"].ToString();
                        model.CreatedDt = sdr["CreatedDt"].ToDateTime(DateTime.Now).Value;
                        model.Enabled = sdr["Enabled"].ToBool(false);
                        sdr.Close();
                        return model;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取启用账套
        /// </summary>
        /// <returns></returns>
        public DBAccounts GetAccountByEnabled()
        {

            DBAccounts model = new DBAccounts();
            using (SqlConnection conn = CreateConnection(AccountsDb))
            {
                conn.Open();
                // Without ORDER BY, the server chooses which row comes back when several are
                // enabled.
                using (SqlDataReader sdr = (SqlDataReader)new SqlCommand("select * from Accounts where Enabled=1", conn).ExecuteReader())
                {
                    if (sdr.Read())
                    {
                        model.Id = sdr["Id"].ToInt(0);
                        model.Title = sdr["Title"].ToString();
                        model.Name = sdr["Name"].ToString();
                        model.CreatedDt = sdr["CreatedDt"].ToDateTime(DateTime.Now).Value;
                        model.Enabled = sdr["Enabled"].ToBool(false);
                        sdr.Close();
                        return model;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 修改启用状态。
        /// </summary>
        /// <param name="title">账套名称</param>
        /// <returns></returns>
        public bool UpdateEnabled(string title)
        {
            // Makes the row with the given title the only enabled one, returning true when exactly
            // one row was switched on.
            using (SqlConnection conn = CreateConnection(AccountsDb))
            {
                conn.Open();
                // Clears every enabled flag first. The two updates run separately without a
                // transaction, so an unknown title leaves no row enabled and returns false.
                new SqlCommand("update Accounts set Enabled=0 where Enabled=1", conn).ExecuteNonQuery();
                SqlCommand cmd = new SqlCommand("update Accounts set Enabled=1 where Title=@title", conn);
                cmd.Parameters.AddWithValue("@title", title ?? string.Empty);
                return cmd.ExecuteNonQuery() == 1;
            }
        }

        /// <summary>
        /// 新增账户
        /// </summary>
        /// <param name="title"></param>
        /// <param name="dbName"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool AddDB(string title, string dbName, bool enabled = true)
        {
            // Inserts one registry row; a duplicate title raises a primary key error that is not
            // caught here. Other rows' Enabled flags are left unchanged.
            var sb = new StringBuilder();
            sb.Append(@"insert Accounts(Title,Name,Enabled)");
            // The flag is written as the literal 1 or 0, while title and name are passed as
            // parameters.
            sb.AppendFormat(@" values (@title,@name,{0})", enabled ? 1 : 0);
            using (SqlConnection conn = CreateConnection(AccountsDb))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sb.ToString(), conn);
                cmd.Parameters.AddWithValue("@title", title ?? string.Empty);
                cmd.Parameters.AddWithValue("@name", dbName ?? string.Empty);
                return cmd.ExecuteNonQuery() == 1;
            }
        }

        /// <summary>
        /// Deletes the registry row for a title only, leaving the database itself in place; it
        /// returns true when exactly one row went.
        /// </summary>
        public bool DeleteDB(string title)
        {
            var sb = new StringBuilder();
            sb.Append(@"DELETE FROM Accounts WHERE Title = @title ");
            using (SqlConnection conn = CreateConnection(AccountsDb))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand(sb.ToString(), conn);
                cmd.Parameters.AddWithValue("@title", title ?? string.Empty);
                return cmd.ExecuteNonQuery() == 1;
            }
        }

        /// <summary>
        /// 是否存在指定的数据库名称。
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public bool ExistsDB(string dbName)
        {
            bool result;
            using (SqlConnection conn = CreateConnection())
            {
                conn.Open();
                // Checks the server's database catalog by name, with null treated as empty text.
                SqlCommand cmd = new SqlCommand("select count(1) from master..sysdatabases where name=@name", conn);
                cmd.Parameters.AddWithValue("@name", dbName ?? string.Empty);
                if (cmd.ExecuteScalar().ToInt(0) > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取当前
        /// </summary>
        /// <returns></returns>
        public string GetDBName(string title)
        {
            // Builds LD plus eight year-month-day digits. If that database exists and its own
            // Accounts table already has this title, LD plus seventeen digits down to milliseconds
            // is used instead.
            var now = DateTime.Now;
            string strDate = now.ToString("yyyyMMdd");
            string dbName = "LD" + strDate;
            // The && stops GetAccount from running when no such database exists, so its three-part
            // query is only tried against an existing database.
            if (this.ExistsDB(dbName) && this.GetAccount(dbName, title) != null)
            {
                dbName = "LD" + now.ToString("yyyyMMddHHmmssfff");
            }

            return dbName;
        }

        /// <summary>
        /// 创建账户的授权。
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="user">系统用户</param>
        public bool CreateDBUser(string dbName, string user, string password)
        {
            // Recreates a SQL login and a matching database user in one batch, then grants
            // table-level read and write rights with GRANT OPTION. It returns false on any
            // failure.
            using (SqlConnection conn = CreateConnection())
            {
                try
                {
                    conn.Open();
                    var sb = new StringBuilder();
                    // Both escapes are applied because the same user text is placed inside
                    // brackets and inside N'...' literals.
                    var safeUser = EscapeText(EscapeName(user));

                    sb.AppendFormat("USE [{0}]", EscapeName(dbName));
                    // The USE runs first, so the user check and DROP USER apply to the target
                    // database; the login is a server-level object checked afterwards.
                    sb.AppendFormat(" IF EXISTS(SELECT * FROM sys.database_principals WHERE name=N'{0}') DROP USER [{0}]", safeUser);
                    sb.AppendFormat(";\r\n");
                    // The user is dropped before the login it is mapped to, then both are created
                    // again, so repeated calls replace rather than fail.
                    sb.AppendFormat(" IF EXISTS(SELECT * FROM sys.server_principals WHERE name=N'{0}') DROP LOGIN [{0}]", safeUser);
                    sb.AppendFormat(";\r\n");
                    // Password policy and expiry checks are switched off, and the login's default
                    // database is set to the target.
                    sb.AppendFormat("CREATE LOGIN [{0}] WITH PASSWORD=N'{1}', DEFAULT_DATABASE=[{2}], DEFAULT_LANGUAGE=[简体中文], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF", safeUser, EscapeText(password), EscapeName(dbName));
                    sb.AppendFormat(";");
                    sb.AppendFormat("CREATE USER [{0}] FOR LOGIN [{0}]", safeUser);
                    // The grants are given at database scope, so they cover every table and view
                    // in that database.
                    sb.AppendFormat(";GRANT SELECT TO [{0}] WITH GRANT OPTION;GRANT INSERT TO [{0}] WITH GRANT OPTION;GRANT DELETE TO [{0}] WITH GRANT OPTION;GRANT UPDATE TO [{0}] WITH GRANT OPTION", safeUser);
                    sb.AppendFormat(";");
                    new SqlCommand(sb.ToString(), conn).ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    // The using block also disposes conn, and a second Close or Dispose on a
                    // SqlConnection has no further effect.
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs two view scripts from SqlHelper in the given database, returning false if either
        /// fails.
        /// </summary>
        public bool CreateView(string dbName)
        {
            string view_Allinfo_Customers;
            string view_Allinfo_CustomerReceivables;
            view_Allinfo_Customers = SqlHelper.View_Allinfo_Customers;
            view_Allinfo_CustomerReceivables = SqlHelper.View_Allinfo_CustomerReceivables;
            using (SqlConnection conn = CreateConnection(dbName))
            {
                try
                {
                    conn.Open();
                    // Each script goes in its own command, because CREATE VIEW must be the first
                    // statement in its batch.
                    new SqlCommand(view_Allinfo_Customers, conn).ExecuteNonQuery();
                    new SqlCommand(view_Allinfo_CustomerReceivables, conn).ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 建表操作。
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="tableSQL"></param>
        /// <returns></returns>
        public bool CreateTable(string dbName, string tableSQL)
        {
            // Runs a caller-supplied script in the given database; any exception becomes false.
            using (SqlConnection conn = CreateConnection(dbName))
            {
                try
                {
                    conn.Open();
                    // SMO's ServerConnection.ExecuteNonQuery splits the script on GO separators,
                    // which a plain SqlCommand would not accept.
                    new Server(new ServerConnection(conn)).ConnectionContext.ExecuteNonQuery(tableSQL);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Switches the database to SIMPLE recovery, shrinks it with TRUNCATEONLY, then switches
        /// back to FULL recovery in one script, returning false on any error.
        /// </summary>
        public bool ClearLog(string dbName)
        {
            var name = EscapeName(dbName);
            var sb = new StringBuilder();
            sb.Append(" USE [master] ");
            // Each recovery change is issued twice, first WITH NO_WAIT and then plainly. The
            // ALTERs run from master, with the USE switching in only for the shrink.
            sb.AppendFormat(" ALTER DATABASE [{0}] SET RECOVERY SIMPLE WITH NO_WAIT ", name);
            sb.AppendFormat(" ALTER DATABASE [{0}] SET RECOVERY SIMPLE ", name);
            sb.AppendFormat("USE [{0}]", name);
            // TRUNCATEONLY releases free space at the end of the files without moving pages.
            sb.AppendFormat(" DBCC SHRINKDATABASE([{0}], TRUNCATEONLY) ", name);
            sb.Append(" USE [master] ");
            sb.AppendFormat(" ALTER DATABASE [{0}] SET RECOVERY FULL WITH NO_WAIT ", name);
            sb.AppendFormat(" ALTER DATABASE [{0}] SET RECOVERY FULL ", name);
            using (SqlConnection conn = CreateConnection(dbName))
            {
                try
                {
                    conn.Open();
                    new Server(new ServerConnection(conn)).ConnectionContext.ExecuteNonQuery(sb.ToString());
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs the schema script held in SqlHelper.TableSql through SMO, so GO-separated batches
        /// are accepted.
        /// </summary>
        public bool CreateTable(string dbName)
        {
            using (SqlConnection conn = CreateConnection(dbName))
            {
                try
                {
                    conn.Open();
                    string tableSQL = SqlHelper.TableSql;
                    new Server(new ServerConnection(conn)).ConnectionContext.ExecuteNonQuery(tableSQL);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs each seed script in SqlHelper.DataSql in order on one connection. There is no
        /// transaction, so scripts that ran before a failure stay applied.
        /// </summary>
        public bool CreateTableData(string dbName)
        {
            using (SqlConnection conn = CreateConnection(dbName))
            {
                try
                {
                    conn.Open();
                    var connectionContext = new Server(new ServerConnection(conn)).ConnectionContext;
                    foreach (var item in SqlHelper.DataSql)
                    {
                        connectionContext.ExecuteNonQuery(item);
                    }
                }
                catch
                {
                    // The first failing script stops the loop, and the remaining scripts are not
                    // run.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs any script in the named database through SMO, returning false on error without
        /// keeping the message.
        /// </summary>
        public bool ExecSql(string dbName, string sql)
        {
            using (SqlConnection conn = CreateConnection(dbName))
            {
                try
                {
                    conn.Open();
                    new Server(new ServerConnection(conn)).ConnectionContext.ExecuteNonQuery(sql);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
