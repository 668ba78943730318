using PrideZa.CssData.Data;
using PrideZa.CssShapes.Models;

namespace PrideZa.CssShapes.Services;

/// <summary>Looks up what a cross-section library reference stands for.</summary>
public interface ICssRefResolver
{
    /// <summary>The referenced section's shape, or null when the reference does not resolve.</summary>
    CssRefResult? Resolve(CssRef cssRef);

    /// <summary>The reference with the name the editor shows, or null when it does not resolve.</summary>
    CssRefNamed? ResolveToNamed(CssRef cssRef);

    Task<CssRefResult?> ResolveAsync(CssRef cssRef, CancellationToken cancellationToken = default);

    Task<CssRefNamed?> ResolveToNamedAsync(CssRef cssRef, CancellationToken cancellationToken = default);
}
