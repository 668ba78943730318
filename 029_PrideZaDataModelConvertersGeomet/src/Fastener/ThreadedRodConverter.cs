/*
 * Copies a threaded rod's anchor geometry and depths field by field into a connection anchor
 * assembly. Its bolt grade is imported through the converter context, and no catalogue lookup is
 * made.
 */
using System;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using AnchorAssembly = PrideZa.DataModel.Connection.Fasteners.AnchorAssembly;

namespace PrideZa.DataModel.Converters.Geometric.Fastener;

/// <summary>
/// Imports an anchor whose geometry is carried on the connection rather than read from a
/// catalogue — the threaded rod.
/// </summary>
public sealed class ThreadedRodConverter : ModelItemConverter<ThreadedRod, Entity, AnchorAssembly, Entity>
{
    protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
    {
        var source = (ThreadedRod)obj;
        // A null obj is reported as an argument error; a non-rod object already fails in the cast
        // above.
        if (source == null)
            throw new ArgumentNullException(nameof(source));

        return new AnchorAssembly
        {
            Name = source.Name,
            BoltGrade = ctx.Import<MaterialBoltGrade>(source.BoltGrade),
            Diameter = source.Diameter,
            Borehole = source.Borehole,
            HeadDiameter = source.HeadDiameter,
            DiagonalHeadDiameter = source.DiagonalHeadDiameter,
            HeadHeight = source.HeadHeight,
            GrossArea = source.GrossArea,
            TensileStressArea = source.TensileStressArea,
            NutThickness = source.NutThickness,
            WasherThickness = source.WasherThickness,
            WasherAtHead = source.WasherAtHead,
            WasherAtNut = source.WasherAtNut,
            ProjectedDepth = source.ProjectedDepth,
            EmbedmentDepth = source.EmbedmentDepth,
        };
    }
}
