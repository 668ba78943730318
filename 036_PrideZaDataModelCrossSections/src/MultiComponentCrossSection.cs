using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.CrossSections;

/// <summary>
/// Composite shape for which the solver calculates effective section properties.
/// </summary>
public record MultiComponentCrossSection : CrossSection
{
    /// <summary>
    /// Cross-section instances which define the multi-component cross-section.
    /// </summary>
    [Aggregate]
    public EntityList<CrossSectionPart> Parts
    {
        // Parts has no backing field; the base-class store reads and writes it under the key
        // nameof(Parts), so getter and initializer must use the same key.
        get => GetRefList<CrossSectionPart>(nameof(Parts));
        init => SetRefList(value, nameof(Parts));
    }

    /// <summary>
    /// Explicit stress points defined on the multi-component cross-section.
    /// </summary>
    public IReadOnlyList<CrossSectionStressPoint> StressPoints { get; init; } = [];
}
