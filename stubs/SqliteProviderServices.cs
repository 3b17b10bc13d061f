// Stand-in for an Entity Framework 6 SQLite provider, as none that is served loads here:
// EF's SQL Server provider gives the types and writes the SQL, Mono.Data.Sqlite runs it.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using Mono.Data.Sqlite;

namespace CommunicationRig.Stubs
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection) => "2008";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) =>
            SqlProviderServices.Instance.GetProviderManifest(manifestToken);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            var sql = SqlProviderServices.Instance.CreateCommandDefinition(tree).CreateCommand();
            var command = new SqliteCommand(sql.CommandText.Replace("[dbo].", "").Replace("INSERT [", "INSERT INTO [")
                .Replace("\nSELECT", ";\nSELECT").Replace("@@ROWCOUNT > 0 AND ", "").Replace("scope_identity()", "last_insert_rowid()"));
            foreach (DbParameter parameter in sql.Parameters)
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
            return CreateCommandDefinition(command);
        }
    }
}
