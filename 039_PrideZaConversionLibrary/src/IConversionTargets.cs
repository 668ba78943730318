namespace PrideZa.ConversionLibrary;

/// <summary>
/// The ordered fallback chain of stored representations an entry's material converts through —
/// the shape shared by <see cref="ConversionEntry"/> and <see cref="NewConversionEntry"/>.
/// </summary>
public interface IConversionTargets
{
    /// <summary>The preferred target; never <see langword="null"/>.</summary>
    ConversionTarget Target { get; }

    /// <summary>
    /// The fallback chain, most preferred first; empty when the entry converts through its
    /// preferred target only.
    /// </summary>
    IReadOnlyList<ConversionTarget> Alternatives { get; }
}
