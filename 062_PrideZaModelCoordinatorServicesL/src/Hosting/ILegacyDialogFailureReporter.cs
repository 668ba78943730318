/*
 * Receives dialog host exceptions that callers catch rather than rethrow.
 */
namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;

public interface ILegacyDialogFailureReporter
{
    void Report(LegacyDialogHostException failure);
}
