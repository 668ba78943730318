/*
 * Lists the license editions that a running profile can report.
 */
namespace PrideZa.Common.AppProfile;

public enum LicenseEdition
{
    Paid,
    Entry,
}
