namespace PrideZa.ConversionLibrary;

/// <summary>
/// The source data types the library covers: cross-sections, the material kinds and
/// <see cref="BoltAssembly"/>.
/// </summary>
public enum ConversionKind
{
    /// <summary>
    /// Names are stored as kind text; renaming a member makes stored entries fail to read.
    /// </summary>
    CrossSection,
    SteelMaterial,
    ConcreteMaterial,
    BoltGradeMaterial,
    WeldingMaterial,
    ReinforcementMaterial,

    /// <summary>
    /// Bolt-assembly definitions — variable-length payload. Filters and tooling treat it like
    /// any other kind.
    /// </summary>
    BoltAssembly,
}
