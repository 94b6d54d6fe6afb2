// Stands in for SQL Server (System.Data.SqlClient) on SQLite: EF's provider services. EF's own SqlProviderServices
// writes the T-SQL and gives the provider manifest; the commands it makes are turned into stand-in commands, which
// run the T-SQL on SQLite (see TSqlRewriter).
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;

namespace Stubs.SqlServer
{
    public sealed class StandInProviderServices : DbProviderServices
    {
        public static readonly StandInProviderServices Instance = new StandInProviderServices();

        private static DbProviderServices Sql { get { return SqlProviderServices.Instance; } }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var sqlCommand = Sql.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var command = new StandInCommand { CommandText = sqlCommand.CommandText, CommandType = sqlCommand.CommandType };
            foreach (DbParameter p in sqlCommand.Parameters)
            {
                command.Parameters.Add(new StandInParameter
                {
                    ParameterName = p.ParameterName,
                    DbType = p.DbType,
                    Direction = p.Direction,
                    IsNullable = p.IsNullable,
                    Size = p.Size,
                    Value = p.Value
                });
            }
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return Sql.GetProviderManifest(manifestToken);
        }
    }
}
