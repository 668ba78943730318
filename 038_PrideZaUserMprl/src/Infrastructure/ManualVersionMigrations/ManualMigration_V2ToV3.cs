/*
 * Upgrades a user database from the v2 file to a v3 copy. After copying the file, it opens the
 * copy with EF Core and runs raw SQL. The SQL drops the old general cross-section tables, indexes
 * and parent columns, then seeds a migrations history table that marks the initial migration as
 * applied. Finally, it applies the pending EF migrations up to a fixed target, one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace PrideZa.UserMprl.Infrastructure.ManualVersionMigrations
{
	internal class ManualMigration_V2ToV3 : AbstractManualMigration
	{
		public override string NewVersionPath => Path.Combine("UserMprl", "v3", "user_mprl.sqlite");
		public override string OldVersionPath => @"user_mprl_v2.sqlite";

		/// <summary>
		/// The last migration applied here; any migration whose id sorts after it stays pending.
		/// </summary>
		private const string _targetMigrationName = "20250908132804_UpdateEF8To9";

		/// <summary>
		/// Run in list order. The history table and its row must exist before pending migrations
		/// are read; otherwise the initial migration would count as pending and be applied over the
		/// existing tables.
		/// </summary>
		private readonly IReadOnlyList<string> _commands = new List<string>
		{
			"DROP INDEX \"IX_GeneralCrossSection_Name\";",
			"DROP INDEX \"IX_GeneralCrossSectionPart_Name\";",
			"DROP INDEX \"IX_GeneralCrossSectionPart_GeneralCrossSection_Id\";",
			"DROP INDEX \"IX_GeneralCrossSectionPart_Master_Id\";",
			"DROP TABLE IF EXISTS \"GeneralCrossSections\";",
			"DROP TABLE IF EXISTS \"GeneralCrossSectionParts\";",
			"ALTER TABLE \"CrossSections\" DROP COLUMN \"Parent_MprlElementName\";",
			"ALTER TABLE \"CrossSections\" DROP COLUMN \"Parent_UserCssId\";",
			"ALTER TABLE \"CrossSections\" DROP COLUMN \"Parent_MprlTableId\";",
			"CREATE TABLE \"__EFMigrationsHistory\" (\r\n\"MigrationId\" TEXT NOT NULL CONSTRAINT \"PK___EFMigrationsHistory\" PRIMARY KEY,\r\n\"ProductVersion\" TEXT NOT NULL);",
			"INSERT INTO \"__EFMigrationsHistory\" (\"MigrationId\", \"ProductVersion\") \r\nVALUES ('20250619121331_InitialCreate', '7.0.20');"
		};

		public override void Migrate()
		{
			CopyToNewPath();

			{
				var connStr = UserMprlConnectionString.ReadWrite(FullNewPath);

				// The LogTo action discards every message, so EF Core output at Information level
				// and above is dropped.
				var optionsBuilder = new Microsoft.EntityFrameworkCore.DbContextOptionsBuilder<UserMprlContext>()
					.UseSqlite(connStr)
					.LogTo(e => { }, Microsoft.Extensions.Logging.LogLevel.Information);
				var options = optionsBuilder.Options;

				// The inner block limits the context's lifetime, so it is disposed as soon as
				// migration ends.
				using var db = new UserMprlContext(options);

				foreach (var sqlCommand in _commands)
				{
					TryExecuteQuery(db.Database.GetDbConnection(), sqlCommand);
				}

				// Read only after the SQL commands, so the seeded history row already excludes the
				// initial migration.
				var pendingMigrations = db.Database.GetPendingMigrations();
				var migrator = db.GetService<Microsoft.EntityFrameworkCore.Migrations.IMigrator>();

				// The ordinal comparison keeps ids equal to the target or sorting before it. The
				// list is materialized before any migration runs, so applying migrations does not
				// change what is iterated.
				foreach (var migrationName in pendingMigrations.Where(e => string.Compare(e, _targetMigrationName, StringComparison.Ordinal) <= 0).ToList())
				{
					_ideaLogger.LogDebug($"Applying migration {migrationName}");
					// Each call moves the database to the named migration. Taking the ids in EF
					// Core's ascending order applies them one by one, with a log line for each.
					migrator.Migrate(migrationName);
				}
			}
		}
	}
}
