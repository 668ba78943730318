/*
 * Builds the converter provider for the analytical structural model. Geometry converters for
 * points, vectors, local coordinate systems, segments, polylines and regions are created once and
 * shared by the converters that depend on them. Only the top-level converters, the regional
 * material sets and the cross-section converter are registered with the provider. The one logger
 * goes to several converters and is also cast to the cross-section and material logger interfaces,
 * so it must implement both. Each call builds a fresh set of converter instances.
 */
using CI.DataModel;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Analytical;
using PrideZa.DataModel.Converters.StructuralModel.Common;
using PrideZa.DataModel.Converters.StructuralModel.CrossSection.Source;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.StructuralModel.Geometry2D;
using PrideZa.DataModel.Converters.StructuralModel.Geometry3D;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.StructuralModel
{
  public class SmToAnalyticalConvProviderFactory
  {
    public static ConverterProvider<IModelItem, Entity> Create(
      IAnalyticalConvertersLoggers logger)
    {
      Point3DConverter pointConverter = new Point3DConverter();
      Vector3DConverter vectorConverter = new Vector3DConverter();
      // The same point and vector converter instances are shared here and by the 3D segment,
      // polyline, load and node converters, so none of them keeps its own copy.
      LocalCoordinateSystemConverter lcsConverter = new LocalCoordinateSystemConverter(vectorConverter, pointConverter);
      Segment3DConverter segmentConverter3D = new Segment3DConverter(pointConverter);
      PolyLine2DConverter polyLine2DConverter = new PolyLine2DConverter(new Segment2DConverter());
      EccentricityReferenceConverter eccentricityConverter = new EccentricityReferenceConverter();
      InsertionPointsConverter insertionPointsConverter = new InsertionPointsConverter();
      // TaperConverter imports each span through the context, so the span converter is registered
      // below rather than handed to it.
      SpanConverter spanConverter = new SpanConverter(new AlignmentConverter(), logger);
      TaperConverter taperConverter = new TaperConverter(logger);
      Element1DConverter element1DConverter = new Element1DConverter(lcsConverter, logger);
      // TaperConverter is handed only to Member1DConverter and is not added to the list below, so
      // tapers are reached only through 1D member conversion.
      Member1DConverter member1DConverter = new Member1DConverter(vectorConverter, eccentricityConverter, insertionPointsConverter, taperConverter, logger);
      VariableTypeConverter variableTypeConverter = new VariableTypeConverter();
      LoadGroupTypeConverter groupTypeConverter = new LoadGroupTypeConverter();
      LoadGroupRelationConverter groupRelationConverter = new LoadGroupRelationConverter();
      LoadGroupConverter loadGroupConverter = new LoadGroupConverter(groupTypeConverter, groupRelationConverter);
      LoadCoordSystemConverter loadCoordSysConverter = new LoadCoordSystemConverter();
      LoadInPointConverter loadInPointConverter = new LoadInPointConverter(pointConverter, loadCoordSysConverter);
      PolyLine3DConverter polyLine3DConverter = new PolyLine3DConverter(pointConverter, segmentConverter3D);
      Region3DConverter region3DConverter = new Region3DConverter(polyLine3DConverter, lcsConverter);
      LoadOnSurfaceConverter loadOnSurfaceConverter = new LoadOnSurfaceConverter(region3DConverter, loadCoordSysConverter);
      LoadCaseConverter loadCaseConverter = new LoadCaseConverter(new LoadCaseTypeConverter(), new LoadCaseSubTypeConverter(), variableTypeConverter, logger);
      LoadCombinationConverter loadCombinationConverter = new LoadCombinationConverter(new LoadCombinationTypeConverter(), new LoadCombinationCalcTypeConverter(), new LoadCombiItemConverter(), logger);
      Element2DConverter element2DConverter = new Element2DConverter(polyLine3DConverter, pointConverter, region3DConverter, new Element2DTypeConverter(), logger);
      Member2DConverter member2DConverter = new Member2DConverter(logger);
      NodeConverter nodeConverter = new NodeConverter(pointConverter);
      // The explicit cast throws InvalidCastException when the logger does not also implement
      // ICssConverterLogger; the material logger cast below fails the same way.
      CrossSectionConverter crossSectionConverter = new CrossSectionConverter(new WeldTypeConverter(), polyLine2DConverter, (ICssConverterLogger) logger);
      IMaterialConverterLogger materialLogger = (IMaterialConverterLogger) logger;
      ConverterProvider<IModelItem, Entity> result = new ConverterProvider<IModelItem, Entity>();
      // Only converters added to this list are registered. Helpers created above, such as the
      // point, LCS, region and load-type converters, are reached only as constructor dependencies.
      System.Collections.Generic.List<IAbstractConverter<IModelItem, Entity>> converterList = new System.Collections.Generic.List<IAbstractConverter<IModelItem, Entity>>();
      converterList.Add(member1DConverter);
      converterList.Add(element1DConverter);
      converterList.Add(spanConverter);
      converterList.Add(element2DConverter);
      converterList.Add(nodeConverter);
      converterList.Add(member2DConverter);
      converterList.Add(loadGroupConverter);
      converterList.Add(loadCaseConverter);
      converterList.Add(loadCombinationConverter);
      converterList.Add(loadInPointConverter);
      converterList.Add(loadOnSurfaceConverter);
      // The generic steel converter goes in before the regional material sets. Those sets follow
      // the same EN, USA, AUS, CAN, HKG, IND, CHN, RUS order used by the physical factory's
      // MaterialConverters.
      converterList.Add(new MaterialSteelConverter());
      converterList.AddRange(ENMaterialConverters.Create(materialLogger));
      converterList.AddRange(USAMaterialConverters.Create(materialLogger));
      converterList.AddRange(AUSMaterialConverters.Create(materialLogger));
      converterList.AddRange(CANMaterialConverters.Create(materialLogger));
      converterList.AddRange(HKGMaterialConverters.Create(materialLogger));
      converterList.AddRange(INDMaterialConverters.Create(materialLogger));
      converterList.AddRange(CHNMaterialConverters.Create(materialLogger));
      converterList.AddRange(RUSMaterialConverters.Create(materialLogger));
      converterList.Add(crossSectionConverter);
      IAbstractConverter<IModelItem, Entity>[] array = converterList.ToArray();
      result.RegisterConverters(array);
      return result;
    }
  }
}
