/*
 * Builds the engine command for one base plate operation: Convert starts from a copy of a shared
 * default command, then writes every setting into numbered slots of its library data in a fixed
 * sequence. Plate, weld and anchor-grid details are handed to sibling converters that write into
 * the same libData, while the foundation block is written by a private helper. Enum values are
 * translated by small switch mappings that throw on any value they do not list. The instance keeps
 * the operation, the two id maps and three providers from construction, so Convert can be called
 * more than once for the same operation.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Services;
using CommandDefaults = PrideZa.DataModel.Converters.Connection.DataModel.CommandDefaults;
using CI.UI.Common;
using System;
using System.Collections.Generic;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class BasePlateOperationConverter : IOperationConverter
{
  /// <summary>
  /// Set only by the constructor; Convert reads these fields but never reassigns them, so one
  /// instance serves one operation and its id maps.
  /// </summary>
  private BasePlateOperation _basePlateOperation;
  private IDictionary<Guid, int> _memberIdMap;
  private IDictionary<Guid, int> _operationIdMap;
  private readonly IDataContractMaterialProvider _materialProvider;
  private readonly IDataContractFastenerProvider _fastenerProvider;
  private readonly IDataContractCrossSectionProvider _crossSectionProvider;

  public BasePlateOperationConverter(
    BasePlateOperation basePlateOperation,
    IDictionary<Guid,int> memberIdMap,
    IDictionary<Guid,int> operationIdMap,
    IDataContractMaterialProvider materialProvider,
    IDataContractFastenerProvider fastenerProvider,
    IDataContractCrossSectionProvider crossSectionProvider)
  {
    _basePlateOperation = basePlateOperation;
    _memberIdMap = memberIdMap;
    _operationIdMap = operationIdMap;
    _materialProvider = materialProvider;
    _fastenerProvider = fastenerProvider;
    _crossSectionProvider = crossSectionProvider;
  }

  /// <summary>
  /// Returns a command whose Id is the caller's operationId; member and source-operation references
  /// are looked up in the id maps given at construction, so those maps should already hold the ids
  /// of the referenced members and operations.
  /// </summary>
  public OpCommandData Convert(int operationId)
  {
    // Data is given the result of Defaults.Copy() rather than the static template itself, so the
    // writes below go to this command's own data.
    var opCmd = new OpCommandData
    {
      Id = operationId,
      Data = Defaults.Copy(),
      CommandId = ConnectionCmdTypes.CreateBasePlateCommandGuid,
      Name = _basePlateOperation.Name,
      IsActive = _basePlateOperation.IsActive
    };

    // Data was just assigned from Copy(), so the null-forgiving operator only quiets the compiler.
    var libData = opCmd.Data!;

    libData.WriteObject(1, new SelectOpCmdProp
    {
      ActualId = OperationTargetHelper.ResolveMemberId(_basePlateOperation.Member, _memberIdMap, _operationIdMap)
    });

    PlateConverter.ConvertToLibData(_basePlateOperation.PlateData, libData, _materialProvider);
    // The same OriginDimensions value is handed to AnchorGridConverter at the end, so plate sizing
    // and the anchor grid both read the operation's one setting.
    libData.WriteEnum(14, ConvertOriginDimensions(_basePlateOperation.OriginDimensions), TypeValue.Enum);

    libData.WriteDouble(3, _basePlateOperation.Top);
    libData.WriteDouble(9, _basePlateOperation.Left);
    libData.WriteDouble(4, _basePlateOperation.Bottom);
    libData.WriteDouble(10, _basePlateOperation.Right);
    libData.WriteDouble(27, _basePlateOperation.OuterRadius);
    libData.WriteDouble(28, _basePlateOperation.InnerRadius);

    libData.WriteEnum(36, ConvertConnectedBy(_basePlateOperation.ConnectedBy), TypeValue.Enum);
    libData.WriteEnum(12, ConvertOrientation(_basePlateOperation.Orientation), TypeValue.Enum);
    libData.WriteEnum(19, ConvertCoordinateSystem(_basePlateOperation.CoordinateSystem), TypeValue.Enum);

    libData.WriteDouble(20, _basePlateOperation.Rotation);

    WeldDataConverter.ConvertToLibData(_basePlateOperation.WebsWeld, libData, _materialProvider);
    libData.WriteObject(25, WeldDataConverter.ConvertToObject(_basePlateOperation.FlangesWeld, _materialProvider));

    // A ConcreteBlockTarget sets the block item type to Member and fills slot 35 with its source
    // operation's command id; any other value, null included, sets Node and leaves slot 35 as the
    // copied template had it.
    if (_basePlateOperation.ConcreteBlock is ConcreteBlockTarget concreteBlock)
    {
      libData.WriteEnum(34, ItemType.Member, TypeValue.Enum);
      // Falls back to 0 when the block has no source operation or its Guid is missing from the
      // operation map, so an unknown source never throws here.
      var surfaceOperationId = concreteBlock.SourceOperation != null && _operationIdMap.TryGetValue(concreteBlock.SourceOperation.Id, out var opId) ? opId : 0;
      libData.WriteObject(35, new SelectOpCmdProp { ActualId = surfaceOperationId });
    }
    else 
    {
      libData.WriteEnum(34, ItemType.Node, TypeValue.Enum);
    }

    // The surface enum's numeric value is written as the id, unchanged.
    libData.WriteObject(37, new ConcreteBlockSurfaceCmdProp { ActualId = (int)_basePlateOperation.ConcreteSurface });

    // Runs whether or not a ConcreteBlockTarget was found, so foundation block data is always
    // written.
    ConvertFoundationBlockToLibData(_basePlateOperation.FoundationBlock, libData);

    // The anchor layout and then its editor data both come from AnchorGrid and go into the same
    // libData.
    AnchorGridConverter.ConvertToLibData(_basePlateOperation.AnchorGrid, libData, _fastenerProvider, _materialProvider, _basePlateOperation.OriginDimensions);
    FastenerEditorConverter.ConvertAnchorEditorToLibData(_basePlateOperation.AnchorGrid, libData);

    return opCmd;
  }

  /// <summary>
  /// Writes material, offsets formatted into one string, height, shear transfer, contact type and
  /// mortar thickness; the shear lug slots are written only when a lug is present, otherwise they
  /// keep the values of the copied template.
  /// </summary>
  private void ConvertFoundationBlockToLibData(FoundationBlock foundationBlock, LibItemData libData)
  {
    libData.WriteObject(7, _materialProvider.GetConcreteMaterial(foundationBlock.ConcreteMaterial));
    libData.WriteString(13, FoundationBlockConverter.FormatSideOffsets(foundationBlock.Offset));
    libData.WriteDouble(18, foundationBlock.Height);
    libData.WriteEnum(15, FoundationBlockConverter.ConvertShearForceTransfer(foundationBlock.ShearForceTransfer), TypeValue.Enum);
    libData.WriteEnum(21, FoundationBlockConverter.ConvertContactType(foundationBlock.ContactType), TypeValue.Enum);
    libData.WriteDouble(22, foundationBlock.MortarThickness);

    if (foundationBlock.ShearLug is { } shearLug)
    {
      libData.WriteObject(16, _crossSectionProvider.GetCrossSection(shearLug.CrossSection));
      libData.WriteDouble(17, shearLug.Length);
      libData.WriteObject(31, new PointClass(shearLug.PositionX, shearLug.PositionY));
      libData.WriteDouble(30, shearLug.Rotation);
      libData.WriteObject(32, WeldDataConverter.ConvertToObject(shearLug.FlangesWeld, _materialProvider));
      libData.WriteObject(33, WeldDataConverter.ConvertToObject(shearLug.WebsWeld, _materialProvider));
    }
  }

  /// <summary>
  /// Each OriginDimensions case maps to one plate size method; an unlisted value throws
  /// SwitchExpressionException, which ends the whole Convert call partway through its writes.
  /// </summary>
  private static PlateSizeMethodTypes ConvertOriginDimensions(OriginDimensions originDimensions) => originDimensions switch
  {
    OriginDimensions.FitAroundPlanBounds => PlateSizeMethodTypes.FitAroundRects,
    OriginDimensions.FromOrigin => PlateSizeMethodTypes.FromOrigin,
    OriginDimensions.ToOrigin => PlateSizeMethodTypes.Origin,
    OriginDimensions.Rotated => PlateSizeMethodTypes.Rotated,
    OriginDimensions.FilledWithCircle => PlateSizeMethodTypes.CircleProfile,
    OriginDimensions.BySectionProfile => PlateSizeMethodTypes.CircularHollowSectionProfile,
    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(originDimensions)),
  };

  private static CutPart ConvertConnectedBy(ConnectedBy connectedBy) => connectedBy switch
  {
    ConnectedBy.Centre => CutPart.ByPlaneTheOtherCutPart,
    ConnectedBy.Edge => CutPart.ByEdgePoint,
    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectedBy)),
  };

  private static ItemOrientation ConvertOrientation(BasePlateOrientation orientation) => orientation switch
  {
    BasePlateOrientation.Top => ItemOrientation.Top,
    BasePlateOrientation.Bottom => ItemOrientation.Bottom,
    BasePlateOrientation.Left => ItemOrientation.Left,
    BasePlateOrientation.Right => ItemOrientation.Right,
    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(orientation)),
  };

  /// <summary>
  /// Only Local and Work are mapped; Work goes to the work-plane coordinate system type.
  /// </summary>
  private static CoordinateSystemType ConvertCoordinateSystem(BasePlateCoordinateSystem coordSystem) => coordSystem switch
  {
    BasePlateCoordinateSystem.Local => CoordinateSystemType.Local,
    BasePlateCoordinateSystem.Work => CoordinateSystemType.TeklaWorkPlane,
    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(coordSystem)),
  };

  /// <summary>
  /// Template shared by every instance, built once from a BasePlateLibCmd with an empty context
  /// provider and only read through Copy().
  /// </summary>
  private static readonly CommandDefaults Defaults = new(
    () => new BasePlateLibCmd(new EmptyContextProvider()));
}
