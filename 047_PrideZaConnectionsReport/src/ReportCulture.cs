/*
 * Picks the culture a report is rendered in from a caller-supplied language string, the shared
 * general settings, or a fixed default. Both public methods send every string through TryCreate,
 * which also warns about rejected non-empty values. The only state is a static field holding the
 * last value warned about.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.ConnectionChecks.Tools;
using PrideZa.Diagnostics;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.Connections.Report
{
    /// <summary>
    /// Resolves the culture a connection report is rendered in.
    ///
    /// Resolution order: an explicit culture passed by the caller wins,
    /// then the shared Localization.Language setting, then en-US. Parsing goes through
    /// <see cref="PredefinedCulture"/>; a non-empty value it does not accept is ignored with a warning.
    /// </summary>
    public static class ReportCulture
    {
        const string DefaultLanguage = "en-US";

        static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(
            "con.report.culture", LoggerCreationOptions.AddGlobalContext);

        /// <summary>Last unparseable value that was warned about, so the same value logs once.</summary>
        static string lastIgnoredLanguage;

        /// <summary>
        /// Resolves the report culture: the explicit value when it parses, otherwise the
        /// shared setting. A non-empty explicit value that does not parse is ignored with a warning.
        /// </summary>
        public static async Task<CultureInfo> ResolveAsync(
            string reportLanguage,
            ISettings<GeneralSettings> generalSettings,
            CancellationToken cancellationToken)
        {
            // An explicit value that parses skips the settings fetch entirely; a null or blank
            // value goes to the settings without any warning.
            var culture = TryCreate(reportLanguage);
            return culture ?? await FromSettingsAsync(generalSettings, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>The culture from the shared Localization.Language setting, or en-US.</summary>
        public static async Task<CultureInfo> FromSettingsAsync(
            ISettings<GeneralSettings> generalSettings,
            CancellationToken cancellationToken)
        {
            string language = await generalSettings.FetchAsync(
                    root => root.Customization.Localization.Language, cancellationToken)
                .ConfigureAwait(false);

            // A setting the parser rejects, or an empty one, falls back to en-US, so this method
            // never returns null.
            return TryCreate(language) ?? new CultureInfo(DefaultLanguage);
        }

        static CultureInfo TryCreate(string language)
        {
            var culture = PredefinedCulture.TryCreate(language);
            // Interlocked.Exchange stores the new value and returns the previous one in one atomic
            // step, so the same rejected value warns only the first time. With two rejected values
            // A and B passed as A, B, A, all three calls warn, because only the last value is
            // kept.
            if (culture == null && !string.IsNullOrWhiteSpace(language)
                && Interlocked.Exchange(ref lastIgnoredLanguage, language) != language)
            {
                ideaLogger.LogWarning(
                    "Language '{Language}' is not a culture name; the report ignores it", language);
            }

            return culture;
        }
    }
}
