/*
 * Converts a cross-section of the structural model into a source cross-section. A profile taken
 * from the material and profile library (it has an MPRL name) and made of one material becomes a
 * single-material section whose shape is the library profile by its unique name; any other section
 * becomes a section of components, each with its outline and its material. Materials are imported
 * through the context, so a material shared by several sections is converted once.
 */
using System;
using System.Linq;
using CI.DataModel;
using CI.StructModel.Libraries.CrossSection;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Common;
using PrideZa.DataModel.Converters.StructuralModel.Geometry2D;
using PrideZa.DataModel.Source.CrossSections.Shapes;
using ICrossSection = CI.StructModel.Libraries.CrossSection.ICrossSection;
using MaterialBase = PrideZa.DataModel.Source.Materials.MaterialBase;
using SourceCrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;
using SourceCrossSectionComponent = PrideZa.DataModel.Source.CrossSections.CrossSectionComponent;
using SourceCssComponent = PrideZa.DataModel.Source.CrossSections.CssComponent;
using SingleMaterialCrossSection = PrideZa.DataModel.Source.CrossSections.SingleMaterialCrossSection;

namespace PrideZa.DataModel.Converters.StructuralModel.CrossSection.Source;

public class CrossSectionConverter : ModelItemConverter<ICrossSection, IModelItem, SourceCrossSection, Entity>
{
    private readonly WeldTypeConverter _weldTypeConverter;
    private readonly PolyLine2DConverter _polyLineConverter;
    private readonly ICssConverterLogger _logger;

    public CrossSectionConverter(WeldTypeConverter weldTypeConverter, PolyLine2DConverter polyLineConverter, ICssConverterLogger logger)
    {
        _weldTypeConverter = weldTypeConverter;
        _polyLineConverter = polyLineConverter;
        _logger = logger;
    }

    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as ICrossSection ?? throw new ArgumentNullException(nameof(obj));
        try
        {
            _logger.CssStarted(source.Id);
            var materials = source.Components.Items.Select(c => c.Material).Distinct().ToList();
            SourceCrossSection target;
            if (!string.IsNullOrEmpty(source.MPRLName) && materials.Count == 1)
            {
                var material = ctx.Import<MaterialBase>(materials[0]);
                var shape = new UniqueNameShape { UniqueName = source.MPRLName, CrossSectionType = source.CrossSectionType.ToString() };
                target = new SingleMaterialCrossSection
                {
                    Name = source.Name,
                    CrossSectionRotation = source.CrossSectionRotation,
                    Material = material,
                    Shape = shape,
                };
                _logger.Properties(material?.Id ?? Guid.Empty, source.ExtractUserName(), shape.Id);
            }
            else
            {
                target = new SourceCrossSectionComponent
                {
                    Name = source.Name,
                    CrossSectionRotation = source.CrossSectionRotation,
                    Components = source.Components.Items
                        .Select(c => new SourceCssComponent
                        {
                            Material = ctx.Import<MaterialBase>(c.Material),
                            Geometry = _polyLineConverter.Convert(c.Geometry),
                        })
                        .ToEntityList(),
                };
            }

            _logger.CssSucceeded(target.Id);
            return target;
        }
        catch (Exception ex)
        {
            _logger.CssFailed(ex);
            throw;
        }
    }
}
