/*
 * Converts a CI bolt assembly into a PrideZa BoltAssembly entity by copying its dimensions, washer
 * values and name field by field. The one nested object, the bolt grade, is not copied. It is
 * resolved through the converter context's Import, so the grade becomes whatever MaterialBoltGrade
 * entity the context yields for that source item.
 */
using System;
using CI.DataModel;
using CI.StructModel.Libraries.Material;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

namespace PrideZa.DataModel.Converters.StructuralModel.Physical.Fastener;

public sealed class BoltAssemblyConverter : ModelItemConverter<IBoltAssembly,
    IModelItem, BoltAssembly, PrideZa.DataModel.Entity>
{
    public BoltAssemblyConverter()
    {}
    
    protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<CI.DataModel.IModelItem, PrideZa.DataModel.Entity> ctx, IModelItem obj, object additionalData = null)
    {
        // A null input and an input of another type both end in ArgumentNullException, because the
        // as cast yields null in either case.
        var source = obj as IBoltAssembly
                     ?? throw new ArgumentNullException(nameof(obj));

        var target = new BoltAssembly
                     {
                         Diameter = source.Diameter,
                         BoltGrade = ctx.Import<PrideZa.DataModel.Source.Materials.BoltGrade.MaterialBoltGrade>(source.BoltGrade),
                         Borehole = source.Borehole,
                         DiagonalHeadDiameter = source.DiagonalHeadDiameter,
                         GrossArea = source.GrossArea,
                         HeadDiameter = source.HeadDiameter,
                         HeadHeight = source.HeadHeight,
                         NutThickness = source.NutThickness,
                         TensileStressArea = source.TensileStressArea,
                         WasherAtHead = source.WasherAtHead,
                         WasherAtNut = source.WasherAtNut,
                         WasherThickness = source.WasherThickness,
                         Name = source.Name,
                     };
        return target;
    }
}
