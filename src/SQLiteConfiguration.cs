using Microsoft.Data.Sqlite;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace Yac_Reader_Addon
{
    /// <summary>
    /// Set the DB Provider Factories due to there being a direct reference to SQLite
    /// </summary>
    public class SQLiteConfiguration : DbConfiguration
    {
        /// <summary>
        /// The System.Data.SQLite invariant name maps to the Microsoft.Data.Sqlite factory for
        /// connections, while EF provider services come from the System.Data.SQLite EF6 provider.
        /// </summary>
        public SQLiteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SqliteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(new ProviderFactoryResolver());
        }

        /// <summary>
        /// The netstandard build of System.Data.SQLite doesn't report its factory from a
        /// SQLiteConnection, so it is named here.
        /// </summary>
        private class ProviderFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                return connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
