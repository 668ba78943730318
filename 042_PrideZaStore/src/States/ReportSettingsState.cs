/*
 * Holds the report-settings profiles keyed by id, with SelectedProfileId picking the current one.
 * Both constructors create profile 1, so the default selection of 1 resolves. Clone builds a fresh
 * state, copies the selection and replaces or adds each profile with that profile's own clone.
 */
using PrideZa.Store.ReportSettings;
using PrideZa.Store.Templates;
using Redux;
using System.Collections.Generic;
using PrideZa.Model;
using PrideZa.SharedSettings.Providers;
using PrideZa.Store.Converters;
using PrideZa.ConnectionChecks.Extensions;
using Newtonsoft.Json;

namespace PrideZa.Store.States
{
    /// <summary>
    /// Data on report settings state
    /// </summary>
    public sealed class ReportSettingsState
    {
        /// <summary>
        /// Current state version
        /// </summary>
        public const int CurrentVersion = 2;

        /// <summary>
        /// Current state version
        /// </summary>
        public int Version { get; set; } = CurrentVersion;

        /// <summary>
        /// Id of active profile
        /// </summary>
        public int SelectedProfileId { get; set; } = 1;

        /// <summary>
        /// Creates default profile 1 with the default tree structure, which matches the default
        /// SelectedProfileId.
        /// </summary>
        public ReportSettingsState()
        {
            var initialProfile = new ReportSettings.ReportSettings { Id = 1 };
            initialProfile.SetDefaultTreeStructure();
            ReportSettings = new Dictionary<int, IReportSettings>
            {
                [initialProfile.Id] = initialProfile
            };
        }

        /// <summary>
        /// Creates profile 1 with the report type and report items read from the shared settings
        /// provider, then builds the tree structure from the same provider.
        /// </summary>
        public ReportSettingsState(ISharedSettingsProvider sharedSettingsProvider)
        {
            var initialProfile = new ReportSettings.ReportSettings
            {
                Id = 1,
                TypeOfReport = sharedSettingsProvider.GetReportType().ConvertToTypeOfReport(),
                SelectedItemsInReport = sharedSettingsProvider.GetReportItemsInReport().ConvertToTypeOfReport()
            };
            initialProfile.SetDefaultTreeStructure(sharedSettingsProvider);
            ReportSettings = new Dictionary<int, IReportSettings>
            {
                [initialProfile.Id] = initialProfile
            };
        }

        /// <summary>
        /// All profiles
        /// </summary>
        public Dictionary<int, IReportSettings> ReportSettings { get; internal set; }

        /// <summary>
        /// Currently used profile
        /// </summary>
        [JsonIgnore]
        public IReportSettings CurrentReportSettings => ReportSettings[SelectedProfileId];

        /// <summary>
        /// Clones the state
        /// </summary>
        /// <returns>New cloned instance</returns>
        public ReportSettingsState Clone()
        {
            // The new instance already holds default profile 1 and Version set to CurrentVersion.
            // If the source has profiles 2 and 3 only, the clone ends up with profiles 1, 2 and 3.
            var clone = new ReportSettingsState();
            clone.SelectedProfileId = SelectedProfileId;
            // With null ReportSettings, the clone keeps only the default profile.
            if (ReportSettings != null)
            {
                foreach (var item in ReportSettings)
                {
                    // Each profile is copied through its own Clone instead of sharing the source
                    // instance.
                    clone.ReportSettings[item.Key] = item.Value.Clone();
                }
            }

            return clone;
        }
    }
}
