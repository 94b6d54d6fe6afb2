// Stands in for SQL Server (System.Data.SqlClient) on SQLite: the command. It takes T-SQL as EF's SqlProviderServices
// and the program write it, with their parameters (its own, or SqlParameter objects the program makes), has
// TSqlRewriter turn it into SQLite statements and runs them in order on the connection's SQLite database.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class StandInCommand : DbCommand, ICloneable
    {
        private readonly StandInParameterCollection parameters = new StandInParameterCollection();

        public StandInCommand()
        {
            CommandText = string.Empty;
            CommandTimeout = 30;
            CommandType = CommandType.Text;
            UpdatedRowSource = UpdateRowSource.None;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection { get; set; }

        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public override void Cancel()
        {
            // Statements run synchronously to their end; there is nothing running to cancel.
        }

        public override void Prepare()
        {
            // The T-SQL is rewritten and prepared when it runs.
        }

        protected override DbParameter CreateDbParameter()
        {
            return new StandInParameter();
        }

        public override int ExecuteNonQuery()
        {
            return (int)Execute(SqliteConnection, CommandText, parameters.Cast<DbParameter>(), null);
        }

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteDbDataReader(CommandBehavior.Default))
                return reader.Read() ? reader.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var reader = (SqliteDataReader)Execute(SqliteConnection, CommandText, parameters.Cast<DbParameter>(), behavior & ~CommandBehavior.CloseConnection);
            return new StandInDataReader(reader, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        }

        public object Clone()
        {
            var clone = new StandInCommand
            {
                CommandText = CommandText,
                CommandTimeout = CommandTimeout,
                CommandType = CommandType,
                UpdatedRowSource = UpdatedRowSource,
                Connection = Connection,
                Transaction = Transaction
            };
            foreach (DbParameter p in parameters)
            {
                clone.Parameters.Add(new StandInParameter
                {
                    ParameterName = p.ParameterName,
                    DbType = p.DbType,
                    Direction = p.Direction,
                    IsNullable = p.IsNullable,
                    Size = p.Size,
                    Value = p.Value
                });
            }
            return clone;
        }

        private SqliteConnection SqliteConnection
        {
            get
            {
                var connection = Connection as StandInConnection;
                if (connection == null) throw new InvalidOperationException("命令没有连接。");
                return connection.Inner;
            }
        }

        /// <summary>
        /// Runs T-SQL on a SQLite connection: the rows affected (or -1) when behavior is null, else a reader on the
        /// last statement run.
        /// </summary>
        internal static object Execute(SqliteConnection connection, string tsql, IEnumerable<DbParameter> parameters, CommandBehavior? behavior)
        {
            tsql = Procedures(connection, tsql);
            var run = new Run { Connection = connection };
            foreach (var p in parameters) run.Parameters.Add(ToSqlite(p));
            run.Steps(TSqlRewriter.Rewrite(tsql));
            if (behavior == null)
            {
                run.Flush();
                return run.Affected;
            }
            var command = run.Command(run.Pending ?? "SELECT NULL WHERE 0");
            return command.ExecuteReader(behavior.Value);
        }

        private static readonly Regex CreateProcedure = new Regex(@"^\s*CREATE\s+PROC(?:EDURE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?\s+AS\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex CallProcedure = new Regex(@"^\s*(?:EXEC(?:UTE)?\s+)?(?:\[?dbo\]?\.)?\[?([A-Za-z_]\w*)\]?\s*;?\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Stored procedures: CREATE PROCEDURE keeps the procedure's body in the database (table StandInProcedure, as
        /// SQL Server keeps it in its catalog); a batch that is only a procedure's name (or EXEC name) runs its body.
        /// </summary>
        private static string Procedures(SqliteConnection connection, string tsql)
        {
            var create = CreateProcedure.Match(tsql);
            if (create.Success)
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE IF NOT EXISTS StandInProcedure (Name TEXT COLLATE NOCASE PRIMARY KEY, Body TEXT);" +
                        "INSERT OR REPLACE INTO StandInProcedure (Name, Body) VALUES (@name, @body)";
                    command.Parameters.Add(new SqliteParameter("@name", create.Groups[1].Value));
                    command.Parameters.Add(new SqliteParameter("@body", create.Groups[2].Value));
                    command.ExecuteNonQuery();
                }
                return string.Empty;
            }
            var call = CallProcedure.Match(tsql);
            if (!call.Success) return tsql;
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT Body FROM StandInProcedure WHERE Name = @name";
                command.Parameters.Add(new SqliteParameter("@name", call.Groups[1].Value));
                try
                {
                    return command.ExecuteScalar() as string ?? tsql;
                }
                catch (SqliteException)
                {
                    return tsql;
                }
            }
        }

        private static SqliteParameter ToSqlite(DbParameter p)
        {
            var name = p.ParameterName ?? string.Empty;
            if (!name.StartsWith("@")) name = "@" + name;
            object value = p.Value;
            if (value == null || value is DBNull) value = DBNull.Value;
            else if (value is DateTime) value = TSqlFunctions.FormatDate((DateTime)value);
            else if (value is DateTimeOffset) value = TSqlFunctions.FormatDate(((DateTimeOffset)value).DateTime);
            else if (value is Guid || value is TimeSpan || value is char) value = Convert.ToString(value, CultureInfo.InvariantCulture);
            else if (value is bool) value = (bool)value ? 1L : 0L;
            else if (value is decimal) value = (double)(decimal)value;
            else if (value is Enum) value = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            return new SqliteParameter(name, value);
        }

        /// <summary>One run of a rewritten batch: statements run in order, IF conditions when they are reached.</summary>
        private sealed class Run
        {
            public SqliteConnection Connection;
            public readonly List<SqliteParameter> Parameters = new List<SqliteParameter>();
            public string Pending;
            public int Affected = -1;

            public void Steps(List<TSqlRewriter.Step> steps)
            {
                foreach (var step in steps)
                {
                    Flush();
                    if (step.Condition == null)
                    {
                        Pending = step.Sql;
                        continue;
                    }
                    bool holds;
                    using (var command = Command(step.Condition))
                        holds = Convert.ToInt64(command.ExecuteScalar(), CultureInfo.InvariantCulture) != 0;
                    Steps(holds ? step.Then : step.Else);
                }
            }

            public void Flush()
            {
                if (Pending == null) return;
                using (var command = Command(Pending))
                {
                    var n = command.ExecuteNonQuery();
                    if (n >= 0) Affected = Math.Max(Affected, 0) + n;
                }
                Pending = null;
            }

            public SqliteCommand Command(string sql)
            {
                var command = Connection.CreateCommand();
                command.CommandText = sql;
                foreach (var p in Parameters)
                    command.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
                return command;
            }
        }
    }

    /// <summary>Stands in for SqlParameter: a parameter of a stand-in command.</summary>
    public sealed class StandInParameter : DbParameter
    {
        private string parameterName = string.Empty;
        private string sourceColumn = string.Empty;

        public StandInParameter()
        {
            DbType = DbType.String;
            Direction = ParameterDirection.Input;
        }

        public StandInParameter(string parameterName, object value) : this()
        {
            ParameterName = parameterName;
            Value = value;
        }

        public override DbType DbType { get; set; }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return parameterName; }
            set { parameterName = value ?? string.Empty; }
        }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return sourceColumn; }
            set { sourceColumn = value ?? string.Empty; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    /// <summary>Stands in for SqlTransaction: a local transaction on the connection's SQLite database.</summary>
    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        private readonly SqliteTransaction inner;
        private readonly IsolationLevel isolationLevel;

        internal StandInTransaction(StandInConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.inner = inner;
            this.isolationLevel = isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel;
        }

        public override IsolationLevel IsolationLevel { get { return isolationLevel; } }

        protected override DbConnection DbConnection { get { return connection; } }

        public override void Commit()
        {
            inner.Commit();
        }

        public override void Rollback()
        {
            inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
