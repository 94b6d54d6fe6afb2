// Stands in for SQL Server (System.Data.SqlClient) on SQLite: the provider factory registered for "System.Data.SqlClient".
using System.Data.Common;

namespace Stubs.SqlServer
{
    public sealed class StandInProviderFactory : DbProviderFactory
    {
        public static readonly StandInProviderFactory Instance = new StandInProviderFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(); }

        public override DbCommand CreateCommand() { return new StandInCommand(); }

        public override DbParameter CreateParameter() { return new StandInParameter(); }

        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }
}
