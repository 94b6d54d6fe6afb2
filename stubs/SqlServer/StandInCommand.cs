// Stands in for SQL Server (System.Data.SqlClient) on SQLite: the command. It takes T-SQL as EF's SqlProviderServices
// and the program write it, with their parameters (its own, or SqlParameter objects the program makes), has
// TSqlRewriter turn it into SQLite statements and runs them in order on the connection's SQLite database.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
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
            var run = new Run { Connection = connection };
            foreach (var p in parameters) run.Parameters.Add(ToSqlite(p));
            string procedure;
            if (Procedures.TryGetValue(ProcedureName(tsql), out procedure))
                run.Steps(new List<TSqlRewriter.Step> { new TSqlRewriter.Step { Sql = procedure } });
            else
                run.Steps(TSqlRewriter.Rewrite(tsql));
            if (behavior == null)
            {
                run.Flush();
                return run.Affected;
            }
            var command = run.Command(run.Pending ?? "SELECT NULL WHERE 0");
            return command.ExecuteReader(behavior.Value);
        }

        /// <summary>
        /// The database's stored procedures that the program runs by name ("name", "EXEC name", "[dbo].[name]"), as
        /// SQLite statements. CreateProductNo: refills TProductGuid with the numbers 00000-99999, all free again.
        /// </summary>
        private static readonly Dictionary<string, string> Procedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {
                "CreateProductNo",
                "DELETE FROM TProductGuid; " +
                "WITH RECURSIVE n(x) AS (SELECT 0 UNION ALL SELECT x + 1 FROM n WHERE x < 99999) " +
                "INSERT INTO TProductGuid (ProductGuid, Enabled, UpdatedDt, DisplayGuid) SELECT x, 1, NULL, printf('%05d', x) FROM n"
            }
        };

        private static string ProcedureName(string tsql)
        {
            var words = (tsql ?? string.Empty).Trim().TrimEnd(';').Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && (words[0].Equals("EXEC", StringComparison.OrdinalIgnoreCase) || words[0].Equals("EXECUTE", StringComparison.OrdinalIgnoreCase)))
                words = new[] { words[1] };
            if (words.Length != 1) return string.Empty;
            var parts = words[0].Split('.');
            return parts[parts.Length - 1].Trim('[', ']');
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
