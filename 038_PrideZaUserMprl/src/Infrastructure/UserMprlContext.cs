/*
 * Defines the SQLite-backed EF Core context and the factory that opens it. The factory first
 * brings the database file forward through a chain of manual migrations, which also supplies the
 * file path. It then builds a connection string for immutable read-only or read-write-create
 * access, creates the context and, when asked, applies pending EF migrations. The context stores
 * Guid and nullable Guid columns as lowercase text.
 */
using PrideZa.UserMprl.Infrastructure.Config;
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Linq;
using PrideZa.UserMprl.Infrastructure.ManualVersionMigrations;

namespace PrideZa.UserMprl.Infrastructure
{
    /// <summary>
    /// Connection strings turn pooling off, so disposing a context's connection closes the file
    /// instead of keeping it open in a pool.
    /// </summary>
    internal static class UserMprlConnectionString
    {
        public static string ReadWrite(string dbFilePath) => Create(dbFilePath, SqliteOpenMode.ReadWriteCreate);
        public static string ReadOnly(string dbFilePath) => Create(dbFilePath, SqliteOpenMode.ReadOnly);
        /// <summary>
        /// Passes a file: URI with immutable=1, which tells SQLite that the file will not change
        /// while it is open, so SQLite skips locking for this read-only access.
        /// </summary>
        public static string Immutable(string dbFilePath) => Create($"file:{dbFilePath}?immutable=1", SqliteOpenMode.ReadOnly);
        private static string Create(string dataSource, SqliteOpenMode mode)
        {
            return new SqliteConnectionStringBuilder()
            {
                DataSource = dataSource,
                Mode = mode,
                Pooling = false,
            }.ToString();
        }
    }

    public class UserMprlContext : DbContext
    {
        public DbSet<Table> Tables { get; set; } = null!;
        public DbSet<CrossSection> CrossSections { get; set; } = null!;
        public DbSet<ComposedCrossSection> ComposedCrossSections { get; set; } = null!;
        public DbSet<GeneralCrossSection> GeneralCrossSections { get; set; } = null!;

        internal UserMprlContext(DbContextOptions options) : base(options)
        {
        }

        /// <summary>
        /// The Guid converters are set first, over the entity types the model holds at that point;
        /// the configurations applied afterwards do not pass through that loop.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            EnsureUsingLowercaseForGuids(modelBuilder);

            base.OnModelCreating(modelBuilder);
            modelBuilder.ApplyConfiguration(new CrossSectionConfig());
            modelBuilder.ApplyConfiguration(new ComposedCrossSectionConfig());

            modelBuilder.ApplyConfiguration(new GeneralCrossSectionConfig());
            modelBuilder.ApplyConfiguration(new GeneralCrossSectionPartConfig());
            modelBuilder.ApplyConfiguration(new GcssStressPointConfig());
        }

        private static void EnsureUsingLowercaseForGuids(ModelBuilder modelBuilder)
        {
            // Writes each Guid as its 36-character hyphenated text in lower case, so one Guid is
            // stored as exactly one string. Reading lower-cases the text before parsing it.
            var guidConverter = new ValueConverter<Guid, string>(
                v => v.ToString().ToLowerInvariant(),
                v => Guid.Parse(v.ToLowerInvariant()));

            // ToList takes a snapshot of the entity types before the loop starts changing their
            // properties.
            foreach (var property in modelBuilder.Model.GetEntityTypes().ToList().SelectMany(e => e.GetProperties()))
            {
                if (property.ClrType == typeof(Guid))
                {
                    property.SetValueConverter(guidConverter);
                }

                if (property.ClrType == typeof(Guid?))
                {
                    // A null Guid maps to a null column and back, so optional Guid columns can
                    // stay empty.
                    var nullableGuidConverter = new ValueConverter<Guid?, string?>(
                v => v != null && v.HasValue ? v.Value.ToString().ToLowerInvariant() : null,
                v => v == null ? null : Guid.Parse(v.ToLowerInvariant()));
                    property.SetValueConverter(nullableGuidConverter);
                }
            }
        }
    }

    /// <summary>
    /// Serves two callers: EF design-time tooling through the string[] overload, and runtime code
    /// through the parameterless CreateDbContext.
    /// </summary>
    public class UserMprlContextFactory : IDesignTimeDbContextFactory<UserMprlContext>, IDbContextFactory<UserMprlContext>
    {
        private readonly bool _isReadonly;
        public UserMprlContextFactory()
            : this(false)
        {
        }

        /// <summary>
        /// Holds the newest manual migration with its predecessor chained behind it; EnsureMigrated
        /// and FullNewPath on this object decide which file the context opens.
        /// </summary>
        private readonly AbstractManualMigration? _latestMigration = new ManualMigration_V2ToV3 { }.PrecededBy(
            new ManualMigration_V1ToV2());
        public UserMprlContextFactory(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }

        public UserMprlContext CreateDbContext() => CreateDbContextCore(applyMigrations: true);

        /// <summary>
        /// The design-time overload ignores its arguments and skips pending EF migrations.
        /// </summary>
        public UserMprlContext CreateDbContext(string[] args) => CreateDbContextCore(applyMigrations: false);

        public UserMprlContext CreateDbContextCore(bool applyMigrations)
        {
            // The manual migrations run on every context creation, before the path is read, so the
            // path names the migrated file.
            _latestMigration?.EnsureMigrated();
            
            string path = _latestMigration.FullNewPath;

            string connectionString = _isReadonly
                ? UserMprlConnectionString.Immutable(path)
                : UserMprlConnectionString.ReadWrite(path);

            // ReadWriteCreate can create the database file but not missing folders, so the folder
            // is created first.
            string dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            // Information-level log messages go to a callback that discards them.
            DbContextOptionsBuilder<UserMprlContext> optionsBuilder = new DbContextOptionsBuilder<UserMprlContext>()
                .UseSqlite(connectionString)
                .LogTo((e) => {}, LogLevel.Information);

            UserMprlContext db = new UserMprlContext(optionsBuilder.Options);

            // An immutable read-only connection cannot migrate. Instead, a temporary writable
            // factory migrates the file and disposes its context, and then the read-only context
            // built above is returned.
            if (applyMigrations && db.Database.GetPendingMigrations().Any())
            {
                if (_isReadonly)
                    new UserMprlContextFactory(false).CreateDbContextCore(applyMigrations: true).Dispose();
                else
                    db.Database.Migrate();
            }

            return db;
        }
    }
}
