namespace PrideZa.ModelCoordinator.LegacyDialogHost.Diagnostics
{
    /// <summary>
    /// The dialog host application's logger, as the host registers and resolves it: the host's events of
    /// <see cref="ILegacyDialogHostLogger"/>.
    /// </summary>
    public interface ILegacyDialogHostAppLogger : ILegacyDialogHostLogger
    {
    }
}
