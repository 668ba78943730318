/*
 * Converts a headed stud into an anchor assembly. Its name, dimensions, areas, nut and washer
 * values and depths are copied across unchanged, and only the bolt grade is imported through the
 * converter context.
 */
using System;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

namespace PrideZa.DataModel.Converters.Geometric.Fastener
{
    public sealed class HeadedStudConverter
        : ModelItemConverter<HeadedStud, Entity, AnchorAssembly, Entity>
    {
        protected override Entity ConvertInternal(
            IConverterContext<Entity, Entity> ctx,
            Entity obj,
            object additionalData = null)
        {
            // The explicit cast throws InvalidCastException when obj is another entity type. A
            // null obj passes the cast and is caught by the check below.
            HeadedStud source = (HeadedStud)obj;
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            // The bolt grade is the only member converted rather than copied: ctx.Import turns the
            // source grade into a MaterialBoltGrade, passing null as its additional data. The
            // additionalData given to this method is never used.
            return new AnchorAssembly
            {
                Name = source.Name,
                BoltGrade = ctx.Import<MaterialBoltGrade>(source.BoltGrade, null),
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
                EmbedmentDepth = source.EmbedmentDepth
            };
        }
    }
}
