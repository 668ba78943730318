/*
 * Builds an EndPlateOperation from a stored end-plate command by reading numbered properties from
 * its LibItemData. Convert resolves the two members and restricts both to the same part code. It
 * reads the plate size method early because that value drives both the origin dimensions and a
 * 1000 ID shift for the bolt grid and its editor data. The plate, the bolt grid and the three
 * welds are handed to PlateConverter, BoltGridConverter, FastenerEditorConverter and
 * WeldDataConverter, along with the providers and member cross sections given at construction. The
 * remaining dimensions, backing plate and notch values are copied straight from their properties,
 * and unlisted enum values throw SwitchExpressionException.
 */
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;
using System.Collections.Generic;
using ConnectionType = PrideZa.DataModel.Connection.Operations.ConnectionType;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal class EndPlateOperationConverter : IOperationConverter
{
    private readonly IModelMaterialProvider? _materialProvider;
    private readonly IModelFastenerProvider? _fastenerProvider;
    /// <summary>
    /// Keyed by Guid; Convert passes it with member1 to AttachedPartSteelGrade.Of to build the last
    /// argument for PlateConverter.
    /// </summary>
    private readonly IReadOnlyDictionary<Guid, global::PrideZa.DataModel.CrossSections.CrossSection>? _memberCrossSections;
    private readonly OpCommandData _opCommand;
    private readonly IDictionary<int, MemberBase> _memberMap;
    private readonly IDictionary<int, Operation> _operationMap;

    public EndPlateOperationConverter(OpCommandData opCommand,
        IDictionary<int, MemberBase> memberMap,
        IDictionary<int, Operation> operationMap,
        IModelMaterialProvider materialProvider,
        IModelFastenerProvider fastenerProvider,
        IReadOnlyDictionary<Guid, global::PrideZa.DataModel.CrossSections.CrossSection> memberCrossSections)
    {
        _opCommand = opCommand;
        _memberMap = memberMap;
        _operationMap = operationMap;
        _materialProvider = materialProvider;
        _fastenerProvider = fastenerProvider;
        _memberCrossSections = memberCrossSections;
    }

    public Operation Convert()
    {
        LibItemData data = _opCommand.Data;

        // ── Targets ──────────────────────────────────────────────────────────

        MemberTargetBase member1 = OperationTargetHelper.ResolveMember(
            data.ReadObject<SelectOpCmdProp>(1).ActualId, _memberMap, _operationMap);
        // Both members resolve through the same helper and maps, and neither is checked against
        // the other here.
        MemberTargetBase member2 = OperationTargetHelper.ResolveMember(
            data.ReadObject<SelectOpCmdProp>(2).ActualId, _memberMap, _operationMap);

        // ID 12 = "Added member part code"
        ConnectedBy remainingPart = ConvertRemainingPart(data.ReadEnum<AddedMemberPartCode>(12));
        // The single part code from property 12 is applied to both members: Flange selects Part1
        // and Web selects Part2 for each.
        member1 = OperationTargetHelper.ApplyRemainingPart(member1, remainingPart);
        member2 = OperationTargetHelper.ApplyRemainingPart(member2, remainingPart);

        // ID 255 = "End plate - Size method" (determines origin dimension type)
        PlateSizeMethodTypes plateSizeMethod = data.ReadEnum<PlateSizeMethodTypes>(255);
        // Example: with TailorParameter, BoltGridConverter gets a shift of 1000 and the editor
        // overlay is read from property 1402 instead of 402, while every other size method uses
        // offset 0. Only the two bolt grid calls use this shift; the plate, dimension, backing
        // plate and weld properties are read at fixed IDs.
        int idOffset = plateSizeMethod == PlateSizeMethodTypes.TailorParameter ? 1000 : 0; // For tailorParameter, the ID offset to read from the editor data is shifted by 1000

        // ── Settings ─────────────────────────────────────────────────────────

        var operation = new EndPlateOperation();

        operation.Name     = _opCommand.Name;
        operation.IsActive = _opCommand.IsActive;

        operation.Member1 = member1;
        operation.Member2 = member2;

        // ID 19 = "Related to"
        operation.RelatedTo = OperationTargetHelper.FromSimple(
            data.ReadObject<SelectOpCmdWithFilterSwitchProp>(19), _memberMap, _operationMap);

        // ── PlateData ────────────────────────────────────────────────────────

        operation.PlateData = PlateConverter.ConvertFromLibData(data, _materialProvider, AttachedPartSteelGrade.Of(member1, _memberCrossSections));

        // ── EndPlate order parameters ────────────────────────────────────────

        operation.ConnectionType     = ConvertConnectionType(data.ReadEnum<SyneLin.Connections.Data.ConnectionType>(256));
        // The size method read from property 255 also sets the origin dimensions, and each of its
        // values maps to the OriginDimensions value of the same name, without the Member prefix.
        operation.OriginDimensions   = ConvertOriginDimensions(plateSizeMethod);
        // Top, Left, Bottom and Right come from properties 251, 253, 252 and 254 in that order, so
        // the IDs do not follow the assignment order.
        operation.Top                = data.ReadDouble(251);
        operation.Left               = data.ReadDouble(253);
        operation.Bottom             = data.ReadDouble(252);
        operation.Right              = data.ReadDouble(254);
        operation.OuterRadius        = data.ReadDouble(257);
        operation.InnerRadius        = data.ReadDouble(258);
        // Width is read from property 261 and Height from 260.
        operation.Width              = data.ReadDouble(261);
        operation.Height             = data.ReadDouble(260);

        // ── Backing plate ────────────────────────────────────────────────────

        operation.BackingPlate             = data.ReadBool(13);
        // Only the Thickness of the plate object at property 14 is kept.
        operation.BackingPlateThickness    = data.ReadObject<PlateMprlData>(14).Thickness;
        operation.BackingPlateOffset       = data.ReadDouble(15);
        operation.BackingPlateOffsetTop    = data.ReadDouble(16);
        operation.BackingPlateOffsetBottom = data.ReadDouble(17);

        // ── Flange notch ─────────────────────────────────────────────────────

        operation.Notch       = data.ReadBool(5);
        operation.NotchOffset = data.ReadDouble(6);

        // ── BoltGrid ─────────────────────────────────────────────────────────

        var boltGrid = BoltGridConverter.ConvertFromLibData(data, _fastenerProvider, idOffset);
        // The grid built just above is passed in and replaced; if there is no usable editor data
        // at 402 + idOffset, the same grid comes back unchanged.
        operation.BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(boltGrid, data, idOffset);

        // ── Welds ────────────────────────────────────────────────────────────

        operation.WebsWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(105), _materialProvider);
        operation.FlangesWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(10), _materialProvider);
        operation.PlateWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(106), _materialProvider);

        return operation;
    }

    /// <summary>
    /// The same mapping is applied to both members in Convert.
    /// </summary>
    private static ConnectedBy ConvertRemainingPart(AddedMemberPartCode partCode) => partCode switch
    {
        AddedMemberPartCode.Flange => ConnectedBy.Part1,
        AddedMemberPartCode.Web    => ConnectedBy.Part2,
        AddedMemberPartCode.Beam   => ConnectedBy.Beam,
        AddedMemberPartCode.Cantilever => ConnectedBy.Cantilever,
        _                          => throw new SwitchExpressionException(nameof(partCode)),
    };

    /// <summary>
    /// CBand maps to Column and ABand to Beam.
    /// </summary>
    private static ConnectionType ConvertConnectionType(SyneLin.Connections.Data.ConnectionType connectionType) => connectionType switch
    {
        SyneLin.Connections.Data.ConnectionType.CBand => ConnectionType.Column,
        SyneLin.Connections.Data.ConnectionType.ABand => ConnectionType.Beam,
        SyneLin.Connections.Data.ConnectionType.Bolted => ConnectionType.Bolted,
        SyneLin.Connections.Data.ConnectionType.Welded => ConnectionType.Welded,
        _                                            => throw new SwitchExpressionException(nameof(connectionType)),
    };

    private static OriginDimensions ConvertOriginDimensions(PlateSizeMethodTypes plateSizeMethod) => plateSizeMethod switch
    {
        PlateSizeMethodTypes.ExtendToBeamFlanges => OriginDimensions.ExtendToBeamFlanges,
        PlateSizeMethodTypes.ExtendToColumnWeb   => OriginDimensions.ExtendToColumnWeb,
        PlateSizeMethodTypes.ExtendToBolt        => OriginDimensions.ExtendToBolt,
        PlateSizeMethodTypes.ExtendToAll         => OriginDimensions.ExtendToAll,
        PlateSizeMethodTypes.StiffenerFitted     => OriginDimensions.StiffenerFitted,
        PlateSizeMethodTypes.TailorParameter     => OriginDimensions.TailorParameter,
        PlateSizeMethodTypes.MemberLeftTop       => OriginDimensions.LeftTop,
        PlateSizeMethodTypes.MemberRightTop      => OriginDimensions.RightTop,
        PlateSizeMethodTypes.MemberLeftBottom    => OriginDimensions.LeftBottom,
        PlateSizeMethodTypes.MemberRightBottom   => OriginDimensions.RightBottom,
        PlateSizeMethodTypes.Radius              => OriginDimensions.Radius,
        PlateSizeMethodTypes.Width               => OriginDimensions.Width,
        _                                        => throw new SwitchExpressionException(nameof(plateSizeMethod)),
    };
}
