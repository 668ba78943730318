namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape;

/// <summary>
/// Helpers for converting nullable weld references during source-to-geometric shape conversion.
/// Keeps the null-passthrough logic in one place instead of repeating it in every welded shape converter.
/// </summary>
internal static class WeldImport
{
    /// <summary>
    /// Returns null for a missing weld without touching the context. Otherwise it imports the weld
    /// with no additional data.
    /// </summary>
    public static PrideZa.DataModel.Materials.Welding.WeldData? OrNull(
        IConverterContext<PrideZa.DataModel.Entity, PrideZa.DataModel.Entity> ctx,
        PrideZa.DataModel.Source.Materials.Welding.WeldData? weld)
        => weld == null ? null : ctx.Import<PrideZa.DataModel.Materials.Welding.WeldData>(weld, null);
}
