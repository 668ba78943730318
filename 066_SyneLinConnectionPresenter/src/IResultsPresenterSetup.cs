namespace SyneLin.ConnectionPresenter;

/// <summary>
/// Result diagram settings, kept separate from IConnectionPresenterSetup. A type can implement
/// either one alone.
/// </summary>
public interface IResultsPresenterSetup
{
    /// <summary>
    /// Gets or sets diagram scale.
    /// </summary>
    public double DiagramScale { get; set; }

    /// <summary>
    /// Gets or sets diagram offset.
    /// </summary>
    public double DiagramOffset { get; set; }

    /// <summary>
    /// Gets or sets whether to draw internal forces in 1D.
    /// </summary>
    public bool DrawInternalForces { get; set; }
}
