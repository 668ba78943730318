/*
 * Converts a pin that carries its own geometry by copying each dimension onto the connection pin
 * and importing its stated steel material. MaterialOf is also used by the by-name pin converter.
 */
using System;
using SyneLin.MPRL;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;
using Pin = PrideZa.DataModel.Connection.Fasteners.Pin;
using SourcePin = PrideZa.DataModel.Source.Physical.Entities.Pin;

namespace PrideZa.DataModel.Converters.Geometric.Fastener;

public sealed class PinConverter : ModelItemConverter<SourcePin, Entity, Pin, Entity>
{
    protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
    {
        var source = (SourcePin)obj;
        // A null obj casts to null and is reported here; an object of another type already fails
        // in the cast above.
        if (source == null)
            throw new ArgumentNullException(nameof(source));

        // The material is imported while the pin is being built, so a missing material throws from
        // MaterialOf before any pin exists.
        return new Pin
        {
            Name = source.Name,
            Material = ctx.Import<MaterialSteel>(MaterialOf(source)),
            Diameter = source.Diameter,
            HoleDiameter = source.HoleDiameter,
            HasPinCap = source.HasPinCap,
            PinCapDiameter = source.PinCapDiameter,
            PinCapThickness = source.PinCapThickness,
            PinOverlap = source.PinOverlap
        };
    }

    /// <summary>
    /// The material the pin states itself; the fastener library supplies none.
    /// </summary>
    internal static MaterialBase MaterialOf(PinBase source) =>
        source.Material ?? throw new InvalidOperationException(
            $"Pin '{source.Name}' states no material, and the fastener library supplies none.");
}
