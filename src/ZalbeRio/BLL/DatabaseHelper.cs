/*
 * Runs SQL Server administration commands against the server named by ConnectionString: an
 * arbitrary SQL script, database creation and deletion through stored procedures, backup, and
 * restore. Callers set the public fields first, ConnectionString for every method and
 * DataBaseName, DataBase_MDF and DataBase_LDF before AddDataBase or DeleteDataBase. Each method
 * puts a fresh connection and command into the shared Conn and Comm fields, runs one command, and
 * closes the connection in finally. The script, backup and restore methods return a ReturnInfo of
 * 1 with empty text on success or -1 with the exception message on failure, while create and
 * delete show a message box instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZalbeRio.Common;
namespace ZalbeRio.BLL
{
	public class DatabaseHelper
	{
		/// <summary>
		/// Read by every method when it opens its connection, so it must be set before any call.
		/// </summary>
		public string ConnectionString;
		public string StrSQL;
		/// <summary>
		/// Each call replaces this connection and the command below, so one instance runs one
		/// method at a time.
		/// </summary>
		private SqlConnection Conn;
		private SqlCommand Comm;

		/// <summary>
		/// P_CreateDB receives all three of these fields, while P_DeleteDB receives only
		/// DataBaseName.
		/// </summary>
		public string DataBaseName;//需创建的数据库名
		public string DataBase_MDF;//数据物理文件
		public string DataBase_LDF;//日志物理文件

		public string DataBaseOfBackupName;//存储备份数据文件
        public string DataBaseOfBackupPath;//存储备份数据文件路径

        //创建多张表
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ReturnInfo DataBaseAndTableControl(string tableSql)
		{
			// tableSql runs as one text batch, so it may hold several statements; any exception,
			// including one from Open, becomes -1 with its message.
			try
			{
				Conn = new SqlConnection(ConnectionString);
				Conn.Open();
				Comm = new SqlCommand();
				Comm.Connection = Conn;
				Comm.CommandText = tableSql;
                Comm.CommandType = CommandType.Text;
				Comm.ExecuteNonQuery();
				return new ReturnInfo(1, "");
			}
            catch (Exception ex)
			{
                return new ReturnInfo(-1, ex.Message);
			}
			finally
			{
				Conn.Close();
			}
		}

        //创建数据库
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDataBase()
		{
			try
			{
				Conn = new SqlConnection(ConnectionString);
				Conn.Open();
				Comm = new SqlCommand();//执行存储过程
				Comm.Connection = Conn;
				Comm.CommandText = "P_CreateDB";

				Comm.Parameters.Add(new SqlParameter("@dbName", SqlDbType.NVarChar));
				Comm.Parameters["@dbName"].Value = DataBaseName;

				Comm.Parameters.Add(new SqlParameter("@DataBase_MDF", SqlDbType.NVarChar));
				Comm.Parameters["@DataBase_MDF"].Value = DataBase_MDF;

				Comm.Parameters.Add(new SqlParameter("@DataBase_LDF", SqlDbType.NVarChar));
				Comm.Parameters["@DataBase_LDF"].Value = DataBase_LDF;

				// StoredProcedure makes CommandText a procedure name, with the three parameters
				// bound by name.
				Comm.CommandType = CommandType.StoredProcedure;
				Comm.ExecuteNonQuery();

				// Success and failure are only shown to the user, so a caller cannot tell which
				// happened.
				MessageBox.Show("新用户包创建成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			finally
			{
				Conn.Close();
			}
		}

        //删除数据库
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteDataBase()
		{
			try
			{
				Conn = new SqlConnection(ConnectionString);
				Conn.Open();
				Comm = new SqlCommand();//执行存储过程
				Comm.Connection = Conn;
				Comm.CommandText = "P_DeleteDB";

				Comm.Parameters.Add(new SqlParameter("@dbName", SqlDbType.NVarChar));
				Comm.Parameters["@dbName"].Value = DataBaseName;

				Comm.CommandType = CommandType.StoredProcedure;
				Comm.ExecuteNonQuery();

				MessageBox.Show("用户包删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			finally
			{
				Conn.Close();
			}
		}

        //备份数据库
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnInfo BackupDataBase(string dbName, string fileName)
		{
			try
			{
				Conn = new SqlConnection(ConnectionString);
				Conn.Open();
				Comm = new SqlCommand();
				Comm.Connection = Conn;
                // BACKUP DATABASE accepts variables for both the database name and the disk file,
                // so both are bound as parameters rather than joined into the text.
                Comm.CommandText = "backup database @dbName to disk=@fileName";
                Comm.CommandType = CommandType.Text;

				Comm.Parameters.Add(new SqlParameter("@dbName", SqlDbType.NVarChar));
				Comm.Parameters["@dbName"].Value = dbName;

				Comm.Parameters.Add(new SqlParameter("@fileName", SqlDbType.NVarChar));
				Comm.Parameters["@fileName"].Value = fileName;

				Comm.ExecuteNonQuery();
                return new ReturnInfo(1, "");
			}
			catch (Exception ex)
			{
                return new ReturnInfo(-1, ex.Message);
			}
			finally
			{
				Conn.Close();
			}
		}

        //还原数据库
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnInfo ReplaceDataBase(string dbName, string restoreFileName)
		{
			try
			{
				Conn = new SqlConnection(ConnectionString);
				Conn.Open();
				Comm = new SqlCommand();
				Comm.Connection = Conn;
                // Switches to master, then sets the target to single-user with ROLLBACK IMMEDIATE,
                // which ends other sessions so RESTORE can take it. ALTER DATABASE takes no
                // variable name, so it is built as dynamic SQL with QUOTENAME. The MOVE clauses
                // name the logical files SalesReturnDB_DATA and SalesReturnDB_Log, which must
                // match those in the backup. Multi-user access is set back at the end.
                Comm.CommandText = "USE MASTER DECLARE @sql NVARCHAR(MAX) SET @sql = N'ALTER DATABASE ' + QUOTENAME(@dbName) + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE' EXEC(@sql) RESTORE DATABASE @dbName FROM DISK=@restoreDbName WITH MOVE 'SalesReturnDB_DATA' TO 'e:\\DataBase\\SalesReturnDB_DATA.mdf',MOVE 'SalesReturnDB_Log' to 'e:\\Database\\SalesReturnDB_Log.ldf' SET @sql = N'ALTER DATABASE ' + QUOTENAME(@dbName) + N' SET MULTI_USER' EXEC(@sql)";
                Comm.CommandType = CommandType.Text;
                Comm.Parameters.Add(new SqlParameter("@dbName", SqlDbType.NVarChar));
                Comm.Parameters["@dbName"].Value = dbName;

				Comm.Parameters.Add(new SqlParameter("@restoreDbName", SqlDbType.NVarChar));
                Comm.Parameters["@restoreDbName"].Value = restoreFileName;

				Comm.ExecuteNonQuery();
				return new ReturnInfo(1, "");
			}
			catch (Exception ex)
			{
				return new ReturnInfo(-1, ex.Message);
			}
			finally
			{
				// Runs on both the success and failure paths, after the ReturnInfo is built.
				Conn.Close();
			}
		}
	}
}
