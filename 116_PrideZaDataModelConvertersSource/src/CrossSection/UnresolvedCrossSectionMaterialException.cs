/*
 * Signals that a cross-section's material cannot be resolved, keeping both identifiers so callers
 * can report them without parsing the message.
 */
using System;

namespace PrideZa.DataModel.Converters.Source.CrossSection;

/// <summary>
/// A cross-section refers to a material the model does not contain, or names no material.
/// </summary>
/// <remarks>
/// <see cref="MaterialId"/> is null when the cross-section names no material;
/// otherwise it is the identifier of a material the model does not contain.
/// </remarks>
public sealed class UnresolvedCrossSectionMaterialException : InvalidOperationException
{
    /// <summary>
    /// The message depends only on whether materialId is null: (12, null) reads "Cross-section '12'
    /// names no material.", while (12, 7) reports material '7' as absent from the model.
    /// </summary>
    public UnresolvedCrossSectionMaterialException(int crossSectionId, int? materialId)
        : base(materialId == null
            ? $"Cross-section '{crossSectionId}' names no material."
            : $"Cross-section '{crossSectionId}' refers to material '{materialId}', which the model does not contain.")
    {
        CrossSectionId = crossSectionId;
        MaterialId = materialId;
    }

    public int CrossSectionId { get; }

    public int? MaterialId { get; }
}
