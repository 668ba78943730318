namespace PrideZa.DataModel.Common;

/// <summary>
/// An entity that carries the identifier it had in the source application.
/// </summary>
public interface ISourceIdentified
{
    /// <summary>The source application's identifier of the object, as text.</summary>
    string? SourceIdToken { get; }
}
