namespace PrideZa.UserMprl.Infrastructure.ManualVersionMigrations
{
    /// <summary>
    /// Upgrades a v1 file to v2. The two versions share their schema and differ only in the file's
    /// name, so the file is copied to the v2 path as it is.
    /// </summary>
    internal class ManualMigration_V1ToV2 : AbstractManualMigration
    {
        public override string NewVersionPath => @"user_mprl_v2.sqlite";
        public override string OldVersionPath => @"user_mprl.sqlite";

        public override void Migrate()
        {
            CopyToNewPath();
        }
    }
}
