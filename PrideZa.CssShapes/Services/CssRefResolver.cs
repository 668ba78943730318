/*
 * Looks up cross-section library references, either as a shape (Resolve) or as the reference
 * paired with the name the editor shows (ResolveToNamed). A profile-library reference is fetched
 * from the profile library and turned into an editor shape. A user reference goes to the user
 * library's general-section repository when IsGeneralCss is set, and to the parametric repository
 * otherwise. A reference that finds nothing gives null. The async variants await only the
 * user-library lookups and hand every other reference to the synchronous methods.
 */
using PrideZa.CssData.Data;
using PrideZa.CssData.Shapes;
using PrideZa.CssShapes.Conversion;
using PrideZa.CssShapes.Models;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Data;
using SyneLin.MPRL;
using SyneLin.MprlModel;

namespace PrideZa.CssShapes.Services;

/// <summary>
/// Resolves library references against the libraries the editors work with: a profile-library
/// reference (<see cref="CssRef.Mprl"/>) through the profile library, a user-library reference
/// (<see cref="CssRef.Custom"/>) through the user's library, parametric or general.
/// </summary>
public sealed class CssRefResolver : ICssRefResolver
{
    private readonly IGetMprlElement _getMprlElement;
    private readonly IUserMprlDatabaseService _userMprl;

    public CssRefResolver(IGetMprlElement getMprlElement, IUserMprlDatabaseService userMprl)
    {
        _getMprlElement = getMprlElement;
        _userMprl = userMprl;
    }

    /// <summary>
    /// The IsGeneralCss arm must stay above the plain Custom arm. If they were swapped, every user
    /// reference would be looked up in the parametric repository. A stored general section is
    /// turned into shape data and wrapped in a new ShapeSteelGcss.
    /// </summary>
    public CssRefResult? Resolve(CssRef cssRef) => cssRef switch
    {
        CssRef.Mprl mprl => ResolveMprl(mprl),
        CssRef.Custom { IsGeneralCss: true } custom => _userMprl.GcssRepository.Get(custom.Id) is { } gcss
            ? new CssRefResult(new ShapeSteelGcss(GcssConverter.ToShapeData(gcss)))
            : null,
        CssRef.Custom custom => _userMprl.CssRepository.Get(custom.Id) is { } css ? new CssRefResult(css.Shape.Get()) : null,
        _ => null,
    };

    /// <summary>
    /// A profile-library reference is named by its element name without any lookup, so it gives a
    /// non-null result even when the library has no such element. A user reference gives null when
    /// its repository has no entry for the id.
    /// </summary>
    public CssRefNamed? ResolveToNamed(CssRef cssRef) => cssRef switch
    {
        CssRef.Mprl mprl => new CssRefNamed(mprl),
        CssRef.Custom { IsGeneralCss: true } custom => _userMprl.GcssRepository.Get(custom.Id) is { } gcss ? new CssRefNamed(custom, gcss.Name) : null,
        CssRef.Custom custom => _userMprl.CssRepository.Get(custom.Id) is { } css ? new CssRefNamed(custom, css.Name) : null,
        _ => null,
    };

    public async Task<CssRefResult?> ResolveAsync(CssRef cssRef, CancellationToken cancellationToken = default)
    {
        switch (cssRef)
        {
            // The general-section case is matched before the plain Custom case, for the same
            // reason as in Resolve.
            case CssRef.Custom { IsGeneralCss: true } custom:
                var gcss = await _userMprl.GcssRepository.GetAsync(custom.Id, cancellationToken);
                return gcss is null ? null : new CssRefResult(new ShapeSteelGcss(GcssConverter.ToShapeData(gcss)));
            case CssRef.Custom custom:
                var css = await _userMprl.CssRepository.GetAsync(custom.Id, cancellationToken);
                return css is null ? null : new CssRefResult(css.Shape.Get());
            default:
                // Profile-library references and any other kind fall through to the synchronous
                // Resolve, so their lookup is not awaited and ignores the cancellation token.
                return Resolve(cssRef);
        }
    }

    public async Task<CssRefNamed?> ResolveToNamedAsync(CssRef cssRef, CancellationToken cancellationToken = default)
    {
        switch (cssRef)
        {
            case CssRef.Custom { IsGeneralCss: true } custom:
                var gcss = await _userMprl.GcssRepository.GetAsync(custom.Id, cancellationToken);
                return gcss is null ? null : new CssRefNamed(custom, gcss.Name);
            case CssRef.Custom custom:
                var css = await _userMprl.CssRepository.GetAsync(custom.Id, cancellationToken);
                return css is null ? null : new CssRefNamed(custom, css.Name);
            default:
                // As in ResolveAsync, everything that is not a user reference is named
                // synchronously.
                return ResolveToNamed(cssRef);
        }
    }

    /// <summary>The profile-library section of this name, as an editor shape; null when the library has none of that name.</summary>
    private CssRefResult? ResolveMprl(CssRef.Mprl mprl)
    {
        // The filter limits the search to cross-section tables, so an element of the same name in
        // another kind of table is not returned.
        IMprlElement element = _getMprlElement.GetMprlElement(mprl.ElementName, Guid.Empty, new MprlFilter { ContainerType = TableContainerType.CrossSection });
        return element is null ? null : new CssRefResult(MprlConvert2.Convert(element));
    }
}
