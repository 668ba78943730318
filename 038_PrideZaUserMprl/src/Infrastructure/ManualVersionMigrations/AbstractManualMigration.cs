using System;
using System.Data;
using System.Data.Common;
using System.IO;
using PrideZa.Diagnostics;

namespace PrideZa.UserMprl.Infrastructure.ManualVersionMigrations
{
    /// <summary>
    /// One upgrade of the library file from an older format version to the next. The file of each
    /// version has its own path under <see cref="DataFolder"/>, so an upgrade writes a new file and
    /// leaves the old one in place. Upgrades chain through <see cref="PrecededBy"/>: a missing file
    /// of this version is made from the previous version's file, itself first made from the one
    /// before it where missing.
    /// </summary>
    public abstract class AbstractManualMigration
    {
        protected static readonly IIdeaLogger _ideaLogger = IdeaDiagnostics.GetLogger("prideza.usermprl.manualmigration");

        /// <summary>
        /// The folder every version's file lies under: the user's application data folder unless a
        /// host sets another before the first context is created.
        /// </summary>
        public static string DataFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrideZa");

        private AbstractManualMigration? _previous;

        /// <summary>Path of this version's file, relative to <see cref="DataFolder"/>.</summary>
        public abstract string NewVersionPath { get; }

        /// <summary>Path of the previous version's file, relative to <see cref="DataFolder"/>.</summary>
        public abstract string OldVersionPath { get; }

        public string FullNewPath => Path.Combine(DataFolder, NewVersionPath);

        public string FullOldPath => Path.Combine(DataFolder, OldVersionPath);

        /// <summary>Makes <paramref name="previous"/> the upgrade that produces this one's old file; returns this upgrade.</summary>
        public AbstractManualMigration PrecededBy(AbstractManualMigration previous)
        {
            _previous = previous;
            return this;
        }

        /// <summary>
        /// Makes the file of this version where it is missing and an older one exists; with no file
        /// of any version nothing is done, and the EF migrations create a new library.
        /// </summary>
        public void EnsureMigrated()
        {
            if (File.Exists(FullNewPath))
                return;

            _previous?.EnsureMigrated();
            if (!File.Exists(FullOldPath))
                return;

            _ideaLogger.LogInformation("Upgrading user library {OldPath} to {NewPath}", FullOldPath, FullNewPath);
            Migrate();
        }

        /// <summary>Writes the file of this version from the file of the previous one.</summary>
        public abstract void Migrate();

        protected void CopyToNewPath()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FullNewPath)!);
            File.Copy(FullOldPath, FullNewPath);
        }

        /// <summary>
        /// Runs one command on the connection, opening it first where needed. A command that fails
        /// (for example dropping an index the file never had) is logged and skipped.
        /// </summary>
        protected static void TryExecuteQuery(DbConnection connection, string sql)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();

            try
            {
                using DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
            catch (DbException exception)
            {
                _ideaLogger.LogWarning("Manual migration command skipped: {Sql}", exception, sql);
            }
        }
    }
}
