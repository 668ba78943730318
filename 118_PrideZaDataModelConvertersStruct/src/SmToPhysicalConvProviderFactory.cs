/*
 * Builds converter providers for the physical structural model. Create shares the geometry
 * converters among its physical converters, then packs the steel converter, the regional material
 * converters and five physical converters into one array and registers it. CreateForMaterials
 * registers only the regional material converters. MaterialConverters builds a new list on every
 * call, so each provider gets its own converter instances.
 */
using CI.DataModel;
using CI.StructModel.Structure;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Common;
using PrideZa.DataModel.Converters.StructuralModel.CrossSection.Source;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;
using PrideZa.DataModel.Converters.StructuralModel.Geometry2D;
using PrideZa.DataModel.Converters.StructuralModel.Geometry3D;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;
using PrideZa.DataModel.Converters.StructuralModel.Physical;
using PrideZa.DataModel.Converters.StructuralModel.Physical.Fastener;
using System;
using System.Collections.Generic;
using Point3DConverter = PrideZa.DataModel.Converters.StructuralModel.Geometry3D.Point3DConverter;
using Segment3DConverter = PrideZa.DataModel.Converters.StructuralModel.Geometry3D.Segment3DConverter;

namespace PrideZa.DataModel.Converters.StructuralModel
{
  public class SmToPhysicalConvProviderFactory
  {
    public static ConverterProvider<IModelItem, Entity> Create(
      IPhysicalConvertersLoggers logger)
    {
      Point3DConverter pointConverter = new Point3DConverter();
      Vector3DConverter vectorConverter = new Vector3DConverter();
      LocalCoordinateSystemConverter lcsConverter = new LocalCoordinateSystemConverter(vectorConverter, pointConverter);
      InsertionPointsConverter insertionPointsConverter = new InsertionPointsConverter();
      PolyLine2DConverter polyLine2DConverter = new PolyLine2DConverter(new Segment2DConverter());
      CrossSectionConverter crossSectionConverter = new CrossSectionConverter(new WeldTypeConverter(), polyLine2DConverter, (ICssConverterLogger) logger);
      // The logger is cast to the member, cross-section and material logger interfaces, so one
      // object must implement all three or construction fails with InvalidCastException.
      MemberConverter memberConverter = new MemberConverter((ISmMemberConverterLogger) logger);
      // MemberSegmentConverter is kept in the same provider as MemberConverter, which imports
      // MemberSegment entities through the context instead of holding a segment converter itself.
      MemberSegmentConverter memberSegmentConverter = new MemberSegmentConverter(lcsConverter, new Segment3DConverter(pointConverter), insertionPointsConverter, vectorConverter, new EccentricityReferenceConverter(), logger);
      PinConverter pinConverter = new PinConverter();
      BoltAssemblyConverter boltAssemblyConverter = new BoltAssemblyConverter();
      IMaterialConverterLogger materialLogger = (IMaterialConverterLogger) logger;
      ConverterProvider<IModelItem, Entity> result = new ConverterProvider<IModelItem, Entity>();
      IAbstractConverter<IModelItem, Entity> steelConverter = new MaterialSteelConverter();
      IAbstractConverter<IModelItem, Entity>[] materialConverters = MaterialConverters(materialLogger);
      int index = 0;
      // The 6 counts the fixed slots: steel, cross-section, member, member segment, pin and bolt
      // assembly. With 10 material converters the array has 16 slots: steel at 0, materials at 1
      // to 10, cross-section at 11, member at 12, segment at 13, pin at 14 and bolt assembly at
      // 15. Adding a converter without raising the 6 leads to an IndexOutOfRangeException.
      IAbstractConverter<IModelItem, Entity>[] abstractConverterArray = new IAbstractConverter<IModelItem, Entity>[6 + materialConverters.Length];
      abstractConverterArray[index] = steelConverter;
      ++index;
      ReadOnlySpan<IAbstractConverter<IModelItem, Entity>> materialSpan = materialConverters;
      // The destination span starts at index and is exactly as long as the material list, so the
      // copy fills only the material slots.
      materialSpan.CopyTo(abstractConverterArray.AsSpan<IAbstractConverter<IModelItem, Entity>>(index, materialSpan.Length));
      index += materialSpan.Length;
      abstractConverterArray[index] = crossSectionConverter;
      ++index;
      abstractConverterArray[index] = memberConverter;
      ++index;
      abstractConverterArray[index] = memberSegmentConverter;
      ++index;
      abstractConverterArray[index] = pinConverter;
      ++index;
      // This slot is filled without advancing index, which ends on the array's last position.
      abstractConverterArray[index] = boltAssemblyConverter;
      result.RegisterConverters(abstractConverterArray);
      return result;
    }

    /// <summary>
    /// Unlike Create, this provider holds no MaterialSteelConverter, only the regional material
    /// sets.
    /// </summary>
    public static ConverterProvider<IModelItem, Entity> CreateForMaterials(
      IMaterialConverterLogger logger)
    {
      ConverterProvider<IModelItem, Entity> provider = new ConverterProvider<IModelItem, Entity>();
      provider.RegisterConverters(MaterialConverters(logger));
      return provider;
    }

    private static IAbstractConverter<IModelItem, Entity>[] MaterialConverters(
      IMaterialConverterLogger logger)
    {
      System.Collections.Generic.List<IAbstractConverter<IModelItem, Entity>> list = new System.Collections.Generic.List<IAbstractConverter<IModelItem, Entity>>();
      list.AddRange(ENMaterialConverters.Create(logger));
      list.AddRange(USAMaterialConverters.Create(logger));
      list.AddRange(AUSMaterialConverters.Create(logger));
      list.AddRange(CANMaterialConverters.Create(logger));
      list.AddRange(HKGMaterialConverters.Create(logger));
      list.AddRange(INDMaterialConverters.Create(logger));
      list.AddRange(CHNMaterialConverters.Create(logger));
      list.AddRange(RUSMaterialConverters.Create(logger));
      return list.ToArray();
    }
  }
}
