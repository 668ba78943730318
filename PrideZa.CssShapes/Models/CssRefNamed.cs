using PrideZa.CssData.Data;

namespace PrideZa.CssShapes.Models;

/// <summary>A library reference together with the name the editor shows for it.</summary>
public sealed record CssRefNamed(CssRef Ref, string Name)
{
    /// <summary>A profile-library element is shown by its element name.</summary>
    public CssRefNamed(CssRef.Mprl mprl) : this(mprl, mprl.ElementName)
    {
    }
}
