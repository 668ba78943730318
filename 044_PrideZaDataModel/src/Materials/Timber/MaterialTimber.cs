namespace PrideZa.DataModel.Materials.Timber;

/// <summary>
/// Timber.
/// </summary>
public record MaterialTimber : MaterialBase;
