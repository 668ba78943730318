/*
 * How a legacy dialog ended, keeping cancellation separate from failure.
 */
namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;

public enum LegacyDialogOutcome
{
    Confirmed,
    Cancelled,
    Failed
}
