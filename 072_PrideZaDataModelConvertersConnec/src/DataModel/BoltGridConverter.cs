/*
 * Writes a bolt grid's fastener data into library data at ids taken from the
 * ConnectorsSubLibCmd3.myID enum, each shifted by idOffset, which is zero by default. Shared bolt
 * settings are written first, then the geometry type picks a polar layout for RadialGeometry or an
 * edge-based layout for OrthogonalGeometry; any other geometry throws. The caller's origin
 * dimensions affect only the orthogonal branch, where they choose the row and column origin. Small
 * switch mappings translate model enums and throw on unlisted values.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using ConnectorsSubLibCmd3 = ConModeler.ConnectionPlugIn.ConnectorsSubLibCmd3;
using PrideZa.DataModel.Connection.FastenerGeometries;
using CI.Common;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Operations;
using BoltAssemblyOpCmdProp = ConModeler.ConnectionPlugIn.BoltAssemblyOpCmdProp;
using System;
using System.Linq;
using System.Collections.Immutable;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal static class BoltGridConverter
{
  public static void ConvertToLibData(
    BoltGrid boltGridData,
    LibItemData libData,
    IDataContractFastenerProvider fastenerProvider,
    OriginDimensions originDimensions,
    int idOffset = 0)
  {
    // Only these three arguments are checked; boltGridData.Geometry is read before the type switch
    // and so must also be set.
    ArgumentNullException.ThrowIfNull(boltGridData, nameof(boltGridData));
    ArgumentNullException.ThrowIfNull(libData, nameof(libData));
    ArgumentNullException.ThrowIfNull(fastenerProvider, nameof(fastenerProvider));

    // An id whose enum value is n is written at n + idOffset; with the default idOffset of 0 the
    // enum values are used as they are.
    int Id(ConnectorsSubLibCmd3.myID id) => (int)id + idOffset;

    BoltAssemblyOpCmdProp boltAssembly = fastenerProvider.GetBoltAssembly(boltGridData.BoltAssembly);
    libData.WriteObject(Id(ConnectorsSubLibCmd3.myID.BoltAssembly), boltAssembly);
    libData.WriteBool(Id(ConnectorsSubLibCmd3.myID.ShearPlaneInThread), boltGridData.Geometry.ShearPlaneInThread);
    libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.ShearForceTransfer), ConvertShearTransfer(boltGridData.ShearForceTransfer), TypeValue.Enum);
    // Rotation spring stiffness is always switched on; no model field controls it.
    libData.WriteBool(Id(ConnectorsSubLibCmd3.myID.IncludeRotationSpringStiffness), true);

    switch (boltGridData.Geometry)
    {
      case RadialGeometry radialGeometry:
        libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.CoordinatesMethod), CoordinateSystemMethod.Polar, TypeValue.Enum);
        libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.PolarOrigin), PositionRelatedTo.Center, TypeValue.Enum);
        libData.WriteObject(Id(ConnectorsSubLibCmd3.myID.Radii), ConvertToNumberGroups(radialGeometry.Radii));
        libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.PolarInput), ConvertPolarInputType(radialGeometry.PolarInput), TypeValue.Enum);
        // Repeating input writes only the counts and Individual input writes only the angles; a
        // missing Counts or Angles becomes an empty list or empty NumberGroups instead of failing.
        if (radialGeometry.PolarInput == PolarBoltInputType.Repeating)
        {
          libData.WriteObject(Id(ConnectorsSubLibCmd3.myID.PolarGridCount), new Integers((radialGeometry.Counts?.Values) ?? ImmutableList<int>.Empty));
        }
        else
        {
          libData.WriteObject(Id(ConnectorsSubLibCmd3.myID.Angles), radialGeometry.Angles != null ? ConvertToNumberGroups(radialGeometry.Angles) : new NumberGroups());
        }
        break;

      case OrthogonalGeometry otGeometry:
        libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.CoordinatesMethod), CoordinateSystemMethod.Orthogonal, TypeValue.Enum);
        libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.RowsSymmetry), OrthogonalGeometryConverter.ConvertRowsSymmetry(otGeometry), TypeValue.Enum);
        libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.ColsSymmetry), OrthogonalGeometryConverter.ConvertColsSymmetry(otGeometry), TypeValue.Enum);
        // The grid layout comes from the rows layout alone; no separate columns layout is written.
        libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.GridLayout), OrthogonalGeometryConverter.ConvertGridLayout(otGeometry.RowsGridLayout), TypeValue.Enum);
        // Rows and columns always get the same origin, e.g. FromOrigin gives Center for both and
        // ToOrigin gives Bottom.
        libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.RowsOrigin), ConvertRelatedTo(originDimensions), TypeValue.Enum);
        libData.WriteEnum(Id(ConnectorsSubLibCmd3.myID.ColsOrigin), ConvertRelatedTo(originDimensions), TypeValue.Enum);
        libData.WriteObject(Id(ConnectorsSubLibCmd3.myID.TopLayout), ConvertToNumberGroups(otGeometry.TopLayers));
        libData.WriteObject(Id(ConnectorsSubLibCmd3.myID.LeftLayout), ConvertToNumberGroups(otGeometry.LeftLayers));
        libData.WriteObject(Id(ConnectorsSubLibCmd3.myID.BottomLayout), ConvertToNumberGroups(otGeometry.BottomLayers));
        libData.WriteObject(Id(ConnectorsSubLibCmd3.myID.RightLayout), ConvertToNumberGroups(otGeometry.RightLayers));
        // Invariant culture fixes the decimal point, so 12.5 is stored as "12.5" whatever the
        // machine's culture.
        libData.WriteString(Id(ConnectorsSubLibCmd3.myID.EdgeDistanceX), otGeometry.HorizontalEdgeDistance.ToString(System.Globalization.CultureInfo.InvariantCulture));
        libData.WriteString(Id(ConnectorsSubLibCmd3.myID.EdgeDistanceY), otGeometry.VerticalEdgeDistance.ToString(System.Globalization.CultureInfo.InvariantCulture));
        break;

      default:
        // Any geometry type other than the two above ends the conversion here, after the shared
        // bolt settings have already been written.
        throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(boltGridData));
    }
  }

  private static PositionRelatedTo ConvertRelatedTo(OriginDimensions originDimensions) => originDimensions switch
  {
    OriginDimensions.FitAroundPlanBounds => PositionRelatedTo.Bottom,
    OriginDimensions.FromOrigin => PositionRelatedTo.Center,
    OriginDimensions.ToOrigin => PositionRelatedTo.Bottom,
    OriginDimensions.Rotated => PositionRelatedTo.Center,
    OriginDimensions.FilledWithCircle => PositionRelatedTo.Center,
    OriginDimensions.BySectionProfile => PositionRelatedTo.Top,
    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(originDimensions)),
  };

  /// <summary>
  /// Each group in positions becomes one list of ValueCount pairs in the same order; e.g. a group
  /// holding 50 with RepeatCount 2 then 80 with RepeatCount 1 becomes [ValueCount(50,2),
  /// ValueCount(80,1)].
  /// </summary>
  private static NumberGroups ConvertToNumberGroups(GridPositions positions)
  {
    var numberGroups = new NumberGroups();
    numberGroups.AddRange(positions.Values.Select(group =>
      group.Select(repeatedValue => ValueCount.Create(repeatedValue.Value, repeatedValue.RepeatCount)).ToList()));
    return numberGroups;
  }

  private static PolarInputType ConvertPolarInputType(PolarBoltInputType polarBoltInputType) => polarBoltInputType switch
  {
    PolarBoltInputType.Repeating => PolarInputType.ByCount,
    PolarBoltInputType.Individual => PolarInputType.ByDistances,
    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(polarBoltInputType)),
  };

  /// <summary>
  /// An unlisted value throws after the bolt assembly and shear-plane ids are already written,
  /// leaving libData partly filled.
  /// </summary>
  private static BoltShearType ConvertShearTransfer(BoltShearTransfer shearTransfer) => shearTransfer switch
  {
    BoltShearTransfer.BasicMaterial => BoltShearType.RespectAllPlates,
    BoltShearTransfer.DetailedMaterial => BoltShearType.RespectOnlyActiveGroup,
    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(shearTransfer)),
  };
}
