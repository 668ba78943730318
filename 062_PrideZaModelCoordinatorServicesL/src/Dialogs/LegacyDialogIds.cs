/*
 * String identifiers passed to the dialog host to choose which legacy dialog opens.
 */
namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Dialogs;

public static class LegacyDialogIds
{
    public const string GeneralCrossSection = "general-cross-section";
    public const string ColdFormedCenterline = "cold-formed-centerline";
}
