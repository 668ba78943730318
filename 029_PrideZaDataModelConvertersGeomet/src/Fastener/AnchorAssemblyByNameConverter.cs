using System;
using CI;
using SyneLin.MPRL;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using AnchorAssembly = PrideZa.DataModel.Connection.Fasteners.AnchorAssembly;

namespace PrideZa.DataModel.Converters.Geometric.Fastener;

/// <summary>
/// Imports an anchor given by name: its shank and grade are read from the fastener library of the
/// country, as for a bolt assembly by name, and the anchor takes its embedment depth from the source.
/// </summary>
public sealed class AnchorAssemblyByNameConverter<TSource>(CountryCode countryCode, Func<string, MaterialBase> gradeRecord, IMprlManager mprlManager)
    : ModelItemConverter<TSource, Entity, AnchorAssembly, Entity> where TSource : AnchorAssemblyByName
{
    private readonly MprlFastenerLookup _lookup = new(countryCode, gradeRecord, mprlManager);

    protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
    {
        var source = (AnchorAssemblyByName)obj ?? throw new ArgumentNullException(nameof(obj));
        var (shank, grade) = _lookup.Resolve(ctx, source.Name);
        // A name-only anchor carries no projected depth.
        return AnchorAssemblyConverter.FromShank(shank, grade, 0.0, source.EmbedmentDepth);
    }
}
