namespace PrideZa.DataModel.Source.Materials;

/// <summary>
/// A material as the source application gave it, keyed by its id there (OriginalId). It is either
/// named only, to be looked up in the library (the *MaterialByName records), or fully defined by
/// its values (MaterialParametricBase).
/// </summary>
public abstract record MaterialBase : Entity
{
    public string Name { get; init; }

    /// <summary>
    /// The material's id in the source model.
    /// </summary>
    public int OriginalId { get; init; }
}
