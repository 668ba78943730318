/*
 * Converts a CI pin into a PrideZa Pin entity, copying its diameter, cap, hole, overlap and name
 * values directly. The pin material is resolved through the context's Import as a MaterialBase, so
 * any material type the context can produce is accepted.
 */
using System;
using CI.DataModel;
using CI.StructModel.Libraries.Material;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.StructuralModel.Physical.Fastener;

public sealed class PinConverter : ModelItemConverter<IPin,
    IModelItem, Pin, PrideZa.DataModel.Entity>
{
    public PinConverter()
    {
        
    }
    
    /// <summary>
    /// Null and non-IPin inputs both throw ArgumentNullException, because the as cast returns null
    /// in each case.
    /// </summary>
    protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<CI.DataModel.IModelItem, PrideZa.DataModel.Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as IPin
                     ?? throw new ArgumentNullException(nameof(obj));

        var target = new Pin
                     {
                         Diameter = source.Diameter,
                         HasPinCap = source.HasPinCap,
                         HoleDiameter = source.HoleDiameter,
                         PinCapDiameter = source.PinCapDiameter,
                         PinCapThickness = source.PinCapThickness,
                         PinOverlap = source.PinOverlap,
                         Name = source.Name,
                         Material = ctx.Import<DataModel.Source.Materials.MaterialBase>(source.PinMaterial),
                     };
        return target;
    }
}
