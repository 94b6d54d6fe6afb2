// Stands in for SQL Server (System.Data.SqlClient) on SQLite: the connection. Of the SQL Server connection string
// (Data Source=...;Initial Catalog=<db>;User ID=...;Password=...) only the database name is used: it picks the file
// <data folder>/<db>.db (SqlServerConfiguration.DataFolder). A database that does not exist yet is made by running
// the program's own TableSQL.txt and DataSQL1.txt, DataSQL2.txt ... from the program's folder. Inside a
// TransactionScope the connection enlists like SqlClient's does: all stand-in connections to one database in one
// transaction share one SQLite connection, whose transaction commits or rolls back with the scope.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Transactions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class StandInConnection : DbConnection
    {
        private static readonly object CreateLock = new object();
        private string connectionString = string.Empty;
        private string dataSource = string.Empty;
        private string database = string.Empty;
        private ConnectionState state = ConnectionState.Closed;
        private SqliteConnection inner;
        private Enlisted enlisted;

        static StandInConnection()
        {
            TSqlFunctions.Register();
        }

        public StandInConnection()
        {
        }

        public StandInConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                dataSource = Find(builder, "Data Source", "Server", "Address", "Addr", "Network Address");
                database = Find(builder, "Initial Catalog", "Database");
            }
        }

        public override string Database { get { return database; } }

        public override string DataSource { get { return dataSource; } }

        public override string ServerVersion { get { return "10.50.1600"; } }

        public override ConnectionState State { get { return state; } }

        protected override DbProviderFactory DbProviderFactory { get { return StandInProviderFactory.Instance; } }

        /// <summary>The database file: &lt;data folder&gt;/&lt;database&gt;.db.</summary>
        public string FilePath { get { return Path.Combine(SqlServerConfiguration.DataFolder, database + ".db"); } }

        internal SqliteConnection Inner
        {
            get
            {
                if (state != ConnectionState.Open) throw new InvalidOperationException("连接没有打开。");
                return inner;
            }
        }

        public override void Open()
        {
            if (state == ConnectionState.Open) throw new InvalidOperationException("连接没有关闭，当前状态为打开。");
            if (string.IsNullOrEmpty(database)) throw new InvalidOperationException("连接字符串没有指定数据库（Initial Catalog）。");
            var path = FilePath;
            EnsureCreated(path);
            var transaction = Transaction.Current;
            if (transaction != null)
                inner = Enlisted.Acquire(transaction, path, out enlisted);
            else
                inner = OpenFile(path);
            state = ConnectionState.Open;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (state == ConnectionState.Closed) return;
            if (enlisted != null) enlisted.Release(); else inner.Dispose();
            enlisted = null;
            inner = null;
            state = ConnectionState.Closed;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName)
        {
            var wasOpen = state == ConnectionState.Open;
            Close();
            database = databaseName;
            if (wasOpen) Open();
        }

        public override void EnlistTransaction(Transaction transaction)
        {
            if (transaction == null || enlisted != null) return;
            var own = Inner;
            inner = Enlisted.Acquire(transaction, FilePath, out enlisted);
            own.Dispose();
        }

        protected override DbTransaction BeginDbTransaction(System.Data.IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, Inner.BeginTransaction(), isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        private static string Find(DbConnectionStringBuilder builder, params string[] keys)
        {
            object value;
            foreach (var key in keys)
                if (builder.TryGetValue(key, out value)) return Convert.ToString(value);
            return string.Empty;
        }

        private static SqliteConnection OpenFile(string path)
        {
            var builder = new DbConnectionStringBuilder();
            builder["Data Source"] = path;
            builder["BinaryGUID"] = "False";
            builder["Enlist"] = "N";
            builder["Default Timeout"] = "30";
            var connection = new SqliteConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>Makes the database file from TableSQL.txt and DataSQL1.txt, DataSQL2.txt ... when it is missing.</summary>
        private static void EnsureCreated(string path)
        {
            lock (CreateLock)
            {
                if (File.Exists(path)) return;
                var folder = AppDomain.CurrentDomain.BaseDirectory;
                var scripts = new List<string> { Path.Combine(folder, "TableSQL.txt") };
                if (!File.Exists(scripts[0])) throw new FileNotFoundException("数据库不存在，也找不到建库脚本 TableSQL.txt。", scripts[0]);
                for (int i = 1; File.Exists(Path.Combine(folder, "DataSQL" + i + ".txt")); i++)
                    scripts.Add(Path.Combine(folder, "DataSQL" + i + ".txt"));

                Directory.CreateDirectory(Path.GetDirectoryName(path));
                var newFile = path + ".new";
                File.Delete(newFile);
                using (var connection = OpenFile(newFile))
                using (var transaction = connection.BeginTransaction())
                {
                    foreach (var script in scripts)
                    {
                        foreach (var batch in Batches(File.ReadAllText(script, Encoding.UTF8)))
                        {
                            try
                            {
                                StandInCommand.Execute(connection, batch, new DbParameter[0], null);
                            }
                            catch (Exception ex)
                            {
                                throw new InvalidOperationException(Path.GetFileName(script) + ": " + ex.Message + Environment.NewLine + batch, ex);
                            }
                        }
                    }
                    transaction.Commit();
                }
                File.Move(newFile, path);
            }
        }

        /// <summary>The batches of a script: the text between lines that hold only GO.</summary>
        private static IEnumerable<string> Batches(string script)
        {
            var batch = new StringBuilder();
            foreach (var line in script.Split('\n'))
            {
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                {
                    if (batch.ToString().Trim().Length > 0) yield return batch.ToString();
                    batch.Clear();
                }
                else
                {
                    batch.Append(line).Append('\n');
                }
            }
            if (batch.ToString().Trim().Length > 0) yield return batch.ToString();
        }

        /// <summary>The SQLite connection and transaction shared by the stand-in connections to one database in one System.Transactions transaction.</summary>
        private sealed class Enlisted : ISinglePhaseNotification
        {
            private static readonly Dictionary<string, Enlisted> Open = new Dictionary<string, Enlisted>();
            private readonly string key;
            private readonly SqliteConnection connection;
            private readonly SqliteTransaction transaction;
            private int users;
            private bool ended;

            private Enlisted(string key, SqliteConnection connection)
            {
                this.key = key;
                this.connection = connection;
                transaction = connection.BeginTransaction();
            }

            public static SqliteConnection Acquire(Transaction ambient, string path, out Enlisted enlisted)
            {
                lock (Open)
                {
                    var key = ambient.TransactionInformation.LocalIdentifier + "|" + path;
                    if (!Open.TryGetValue(key, out enlisted))
                    {
                        enlisted = new Enlisted(key, OpenFile(path));
                        Open.Add(key, enlisted);
                        ambient.EnlistVolatile(enlisted, EnlistmentOptions.None);
                    }
                    enlisted.users++;
                    return enlisted.connection;
                }
            }

            public void Release()
            {
                lock (Open)
                {
                    users--;
                    if (ended && users == 0) connection.Dispose();
                }
            }

            private void End(bool commit)
            {
                lock (Open)
                {
                    Open.Remove(key);
                    try
                    {
                        if (commit) transaction.Commit(); else transaction.Rollback();
                    }
                    finally
                    {
                        ended = true;
                        if (users == 0) connection.Dispose();
                    }
                }
            }

            public void Prepare(PreparingEnlistment preparingEnlistment)
            {
                preparingEnlistment.Prepared();
            }

            public void Commit(Enlistment enlistment)
            {
                End(true);
                enlistment.Done();
            }

            public void Rollback(Enlistment enlistment)
            {
                End(false);
                enlistment.Done();
            }

            public void InDoubt(Enlistment enlistment)
            {
                End(false);
                enlistment.Done();
            }

            public void SinglePhaseCommit(SinglePhaseEnlistment singlePhaseEnlistment)
            {
                try
                {
                    End(true);
                    singlePhaseEnlistment.Committed();
                }
                catch (Exception ex)
                {
                    singlePhaseEnlistment.Aborted(ex);
                }
            }
        }
    }
}
