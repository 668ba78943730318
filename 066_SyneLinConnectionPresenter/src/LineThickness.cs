namespace SyneLin.ConnectionPresenter;

/// <summary>
/// Defines line thickness.
/// </summary>
public static class LineThickness
{
    /// <summary>
    /// Const values are compiled into calling assemblies, so rebuild those after changing these
    /// values.
    /// </summary>
    public const float NotSelected = 1;

    public const float Selected = 3;
}
