// Stand-in for SQL Server: EF6 provider services that take SQL Server's manifest and T-SQL from EF's own
// SqlProviderServices and run the command on PostgreSQL through Npgsql, [x] quoted as "x".
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerOnPostgreSQL
{
    public sealed class SqlServerServices : DbProviderServices
    {
        public static readonly SqlServerServices Instance = new SqlServerServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sql = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var command = new NpgsqlCommand(Regex.Replace(sql.CommandText, @"\[([^\]]*)\]", "\"$1\""));
            foreach (DbParameter parameter in sql.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter(parameter.ParameterName, parameter.Value) { DbType = parameter.DbType });
            }
            return CreateCommandDefinition(command);
        }
    }
}
