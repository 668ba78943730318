/*
 * Defines string keys that name feature flags, with each value equal to its field name. Reflection
 * then gathers every public constant string field into one sorted read-only list, so a new
 * constant added here appears in All without further changes.
 */
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System;

namespace PrideZa.FeatureFlags.Abstractions.Helpers
{
    public static class FeatureKeys
    {
        public const string EmberProject = "EmberProject";
        
        /// <summary>
        /// Enable or Disable Ember run on docker
        /// </summary>
        public const string EmberRunAgainstDocker = "EmberRunAgainstDocker";

        /// <summary>
        /// These keys have no summaries, but All still picks them up like the documented ones.
        /// </summary>
        public const string SteelMember = "SteelMember";
        public const string StabilityImperfections = "StabilityImperfections";

        /// <summary>
        /// Enable or Disable Welds Display in 3DView
        /// </summary>
        public const string DisplayWelds = "DisplayWelds";

        /// <summary>
        /// Enable or Disable Display Internal Welds in 3DView
        /// </summary>
        public const string DisplayInternalWelds = "DisplayInternalWelds";

        public const string ConnectionNewScene = "ConnectionNewScene";
        public const string ConnectionInternalForces = "ConnectionInternalForces";

        public const string SectionDataModelPreview = "SectionDataModelPreview";
        public const string BimResultsInXml = "BimResultsInXml";

        /// <summary>
        /// Only literal string fields are kept, so this property itself is skipped. Values are
        /// sorted ordinally, so BimResultsInXml comes before ConnectionInternalForces, and the
        /// result is stored as an array.
        /// </summary>
        public static IReadOnlyList<string> All { get; } = typeof(FeatureKeys)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(field => field.IsLiteral && field.FieldType == typeof(string))
            .Select(field => (string)field.GetRawConstantValue()!)
            .Order(StringComparer.Ordinal)
            .ToArray();
    }
}
