/*
 * Entity Framework 6 context over the SQLite file at Globals.DatabasePath, opened with foreign key
 * enforcement on. It exposes sets for comics, reading lists and the rows linking them.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace Yac_Reader_Addon.Data
{
    class DBContext
    {
        public class DatabaseContext : DbContext
        {
            /// <summary>
            /// Passing true hands the new connection to the context, which then disposes it with
            /// itself.
            /// </summary>
            public DatabaseContext()
                : base(new SQLiteConnection()
                {
                    ConnectionString = new SQLiteConnectionStringBuilder()
                    {
                        DataSource = Globals.DatabasePath,
                        ForeignKeys = true,
                    }.ConnectionString
                }, true)

            {
            }

            public DbSet<Yac_Reader_Models.Comic> comic { get; set; }
            public DbSet<Yac_Reader_Models.Reading_List> reading_list { get; set; }
            public DbSet<Yac_Reader_Models.Comic_Reading_List> comic_reading_list { get; set; }

            protected override void OnModelCreating(DbModelBuilder modelBuilder)
            {
                // Without this, tables would be looked up under pluralized names instead of the
                // exact entity class names.
                modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
                base.OnModelCreating(modelBuilder);
            }
        }
    }
}
