/*
 * Imports a catalogue-named pin by looking it up as a rivet in the country's fastener library. It
 * builds the pin geometry from that element, then sets the material the source pin states itself.
 */
using System;
using CI;
using SyneLin.MPRL;
using SyneLin.MprlModel;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Fastener;

/// <summary>
/// Imports a pin named in the catalogue, resolving its geometry from the fastener library of the
/// model's country.
/// </summary>
public sealed class PinByNameConverter<TSource>(CountryCode countryCode, IMprlManager mprlManager)
    : ModelItemConverter<TSource, Entity, Connection.Fasteners.Pin, Entity> where TSource : PinByName
{
    protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
    {
        PinByName source = (PinByName)obj;

        // Pins are searched under FastenerType.Rivet; a missing entry throws inside FindElement.
        IMprlElement element = MprlFastenerLookup.FindElement(
            mprlManager, countryCode, source.Name, FastenerType.Rivet);

        return (MprlFastenerHelper.BuildPin(source.Name, element)
            ?? throw new InvalidOperationException(
                $"MPRL element '{source.Name}' could not be read as a pin but as '{element.GetType().Name}'."))
        with
        {
            // The library pin carries no material, so it comes from the source and throws when the
            // source has none.
            Material = ctx.Import<MaterialSteel>(PinConverter.MaterialOf(source))
        };
    }
}
