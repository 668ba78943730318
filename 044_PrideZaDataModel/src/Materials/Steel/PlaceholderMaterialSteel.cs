using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// A stand-in steel for a cross-section whose material is not known yet.
/// </summary>
public record PlaceholderMaterialSteel : MaterialSteel, IPlaceholderMaterial;
