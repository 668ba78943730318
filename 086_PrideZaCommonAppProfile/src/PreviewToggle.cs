/*
 * Lists the preview features that IsPreviewOn can be asked about.
 */
namespace PrideZa.Common.AppProfile;

public enum PreviewToggle
{
    Preview_27_0,
}
