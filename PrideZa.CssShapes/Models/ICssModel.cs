using PrideZa.CssData.Shapes;

namespace PrideZa.CssShapes.Models;

/// <summary>
/// A cross-section as the editor holds it: its shape, the material id of each of the shape's
/// material slots (in slot order), its user name and the library element it was taken from.
/// </summary>
public interface ICssModel
{
    ICssShape ShapeObj { get; set; }

    /// <summary>Material ids in the order of the shape's material slots.</summary>
    int[] Materials { get; set; }

    /// <summary>The name the user gave; null when the section goes by its default name.</summary>
    string? UserName { get; set; }

    /// <summary>The library element the section was taken from, if any.</summary>
    CssRefNamed? Parent { get; set; }

    /// <summary>Whether the editor shows the material slots.</summary>
    bool MaterialsVisible { get; set; }

    /// <summary>The shape's default name, formatted by the fixed formatter while one is fixed.</summary>
    string DefaultName { get; }

    /// <summary>
    /// True while the default name keeps the formatter given to <see cref="FixDefaultNameFormatter"/>:
    /// until the shape changes.
    /// </summary>
    bool IsDefaultNameFixed { get; }

    /// <summary>
    /// Names the section with <paramref name="formatter"/> (the scale it was stored with) instead of
    /// the current one, until the shape is changed.
    /// </summary>
    void FixDefaultNameFormatter(CssStringFormatter formatter);
}

/// <summary>A section built of a sub-section (such as a box of two I sections) taken from a library.</summary>
public interface ICssModelComposed : ICssModel
{
    /// <summary>The library element of the sub-section, if any.</summary>
    CssRefNamed? Component { get; set; }
}
