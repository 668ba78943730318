/*
 * Turns one stored connecting-plate command into a ConnectingPlateOperation. Convert reads every
 * value by integer key from the command's data store, and it takes each key from one of two id
 * enums depending on the command's id. It resolves the target member and then, by the connected-to
 * kind, the plate, flange or bottom-and-side targets against the shared member and operation maps.
 * It then builds the gusset plate, tongue plate, welds and bolt grid, while the small static
 * mappers translate stored enum codes into model enums, most falling back to a default. Any
 * operation it refers to must already be in the operation map when Convert runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;
using Location = PrideZa.DataModel.Connection.Geometry.Location;
using ConnectedBy = PrideZa.DataModel.Connection.Geometry.ConnectedBy;
using ConnectedToType = PrideZa.DataModel.Connection.Operations.ConnectedToType;
using ConnectionType = PrideZa.DataModel.Connection.Operations.ConnectionType;
using TongueType = PrideZa.DataModel.Connection.Operations.TongueType;
using myID = ConModeler.ConnectionPlugIn.TonguePlateLibCmd.myID;
using myID2 = ConModeler.ConnectionPlugIn.TonguePlateLibCmd2.myID;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

/// <summary>
/// Converter for ConnectingPlate (Connecting Plate) operation.
/// </summary>
internal class ConnectingPlateOperationConverter : IOperationConverter
{
    /// <summary>
    /// Command being converted; its Data is the key-value store every property is read from, and
    /// its Name and IsActive pass straight to the result.
    /// </summary>
    private OpCommandData _opCommand;
    private IDictionary<int, MemberBase> _memberMap;
    /// <summary>
    /// Held by reference, not copied, so operations the caller adds after construction are still
    /// visible when Convert resolves targets by id.
    /// </summary>
    private IDictionary<int, Operation> _operationMap;
    private IModelMaterialProvider _materialProvider;
    private IModelFastenerProvider _fastenerProvider;
    /// <summary>
    /// Cross-sections keyed by member Guid, handed to AttachedPartSteelGrade.Of when choosing the
    /// gusset and tongue plate steel grades.
    /// </summary>
    private IReadOnlyDictionary<Guid, CrossSection> _memberCrossSections;

    public ConnectingPlateOperationConverter(
        OpCommandData opCommand,
        IDictionary<int, MemberBase> memberMap,
        IDictionary<int, Operation> operationMap,
        IModelMaterialProvider materialProvider,
        IModelFastenerProvider fastenerProvider,
        IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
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
        var data = _opCommand.Data;

        // isV2 is true only when the command id's string form equals this fixed GUID; every other
        // command id is read with the myID key layout.
        bool isV2 = _opCommand.CommandId.ToString() == "d6e74e67-a252-4bf9-8148-7c115cb1adf5";
        // Id picks the integer key for one property: the myID2 value when isV2, otherwise the myID
        // value. Some properties have differently named members in the two enums, so each call
        // pairs them explicitly.
        int Id(myID v1, myID2 v2) => isV2 ? (int)v2 : (int)v1;

        var member = OperationTargetHelper.ResolveMember(data.ReadObject<SelectOpCmdProp>(Id(myID.e_mlOpMemberIndex, myID2.e_mlOpMemberIndex)).ActualId, _memberMap, _operationMap);

        // The remaining-part code is kept on the result and is also applied to the resolved
        // member, which is replaced by whatever target ApplyRemainingPart returns.
        var remainingPart = ConvertRemainingPart(data.ReadEnum<AddedMemberPartCode>(Id(myID.e_mlRemainingPart, myID2.e_mlRemainingPart), TypeValue.xml_Id));
        member = OperationTargetHelper.ApplyRemainingPart(member, remainingPart);

        var connectedTo = ConvertConnectedToType(data.ReadEnum<SyneLin.Connections.Data.ConnectedToType>(Id(myID.e_mlConectedTo, myID2.e_mlConectedTo), TypeValue.xml_Id));
        // The switch sets at most one of plate, flange and bottom target, and sets side together
        // with bottom; any target left unset stays null on the result.
        TargetBase? plateTarget = null;
        MemberPlateTarget? flangeTarget = null;
        TargetBase? bottomTarget = null;
        TargetBase? sideTarget = null;

        switch (connectedTo)
        {
            case ConnectedToType.BottomPlate:
            case ConnectedToType.BasePlate:
                // Base plate and bottom plate read the same pair of selections, bottom first, then
                // side.
                bottomTarget = OperationTargetHelper.FromSimple(
                    data.ReadObject<SelectOpCmdWithFilterSwitchProp>(Id(myID.e_mlOpPlateBottomIndex, myID2.e_mlBottomTargetIndex)),
                    _memberMap,
                    _operationMap);
                sideTarget = OperationTargetHelper.FromSimple(
                    data.ReadObject<SelectOpCmdWithFilterSwitchProp>(Id(myID.e_mlSideTargetIndex, myID2.e_mlSideTargetIndex)),
                    _memberMap,
                    _operationMap);
                break;

            case ConnectedToType.ConnectingPlate:
                var headPlateProp = data.ReadObject<SelectOpCmdProp>(Id(myID.e_mlConectedToHPlate, myID2.e_mlConectedToHPlate));
                // An ActualId of zero or less means no head plate was chosen, so plateTarget stays
                // null.
                if (headPlateProp.ActualId > 0)
                {
                    plateTarget = OperationTargetHelper.DecomposePlateTarget(
                        headPlateProp.ActualId, _operationMap);
                }
                break;

            case ConnectedToType.ConnectingFlange:
                var flangeProp = data.ReadObject<SelectOpCmdProp>(Id(myID.e_mlConectedToOFElement, myID2.e_mlFlangeTargetIndex));
                var flangePlateProp = data.ReadObject<SelectOpCmdProp>(Id(myID.e_mlConectedToOFPlate, myID2.e_mlConectedToOFlangePlate));

                // The flange target is built only when the selected id resolves to a MemberTarget;
                // any other result leaves flangeTarget null. PlateIndex takes the second
                // selection's ActualId unchanged.
                if (OperationTargetHelper.ResolveMember(flangeProp.ActualId, _memberMap, _operationMap) is MemberTarget flangeMember)
                {
                    flangeTarget = new MemberPlateTarget
                    {
                        Member = flangeMember.Member,
                        PlateIndex = flangePlateProp.ActualId
                    };
                }
                break;
        }

        var gussetPlate = new Plate();
        // The gusset grade comes from the first non-null of plate, flange and bottom target,
        // because the as-cast binds before ??. The side target never influences it, and when all
        // three are null, null is passed on.
        gussetPlate.Material = _materialProvider.GetSteelMaterial(
            data.ReadObject<MatOpCmdProp>(Id(myID.e_mlPlate, myID2.e_mlPlate)),
            AttachedPartSteelGrade.Of(plateTarget ?? flangeTarget as TargetBase ?? bottomTarget, _memberCrossSections));
        gussetPlate.Thickness = data.ReadObject<PlateMprlData>(Id(myID.e_mlThickness, myID2.e_mlThickness)).Thickness;
        gussetPlate.ShapeOperations = PlateConverter.ConvertShapeOperations(data, Id(myID.e_mlShapeStack, myID2.e_mlShapeStack));

        // The tongue plate is graded against the converted member, not against the gusset's
        // attached target.
        var tonguePlate = PlateConverter.ConvertFromLibData(data, _materialProvider, AttachedPartSteelGrade.Of(member, _memberCrossSections));
        var tongueType = ConvertTongueType(data.ReadEnum<SyneLin.Connections.Data.TongueType>(Id(myID.e_mlTongueType, myID2.e_mlTongueType), TypeValue.xml_Id));
        // A null cap-plate record yields a CapPlateThickness of 0 below.
        var capPlate = data.ReadObject<PlateMprlData>(Id(myID.e_mlTonguePositionIndex, myID2.e_mlCapPlate));

        // XPosition reads key e_mlXpos, which is a different key from GussetPositionX's e_mlXPos.
        // BoltGrid is first built from library data and then overlaid with the editor data held in
        // the same store.
        return new ConnectingPlateOperation
        {
            Name = _opCommand.Name,
            IsActive = _opCommand.IsActive,
            Member = member,
            RemainingPart = remainingPart,
            ConnectedTo = connectedTo,
            PlateTarget = plateTarget,
            FlangeTarget = flangeTarget,
            BottomTarget = bottomTarget,
            SideTarget = sideTarget,
            GussetPlate = gussetPlate,
            GussetWidth = data.ReadDouble(Id(myID.e_mlWidth, myID2.e_mlWidth)),
            GussetHeight = data.ReadDouble(Id(myID.e_mlHeight, myID2.e_mlHeight)),
            GussetPositionX = data.ReadDouble(Id(myID.e_mlXPos, myID2.e_mlXPos)),
            GussetAngle = data.ReadDouble(Id(myID.e_mlAngle, myID2.e_mlAngle)),
            GussetShape = ConvertPlateShapeCode(data.ReadEnum<PlateShapeCode>(Id(myID.e_mlShapeType, myID2.e_mlShapeType), TypeValue.xml_Id)),
            GussetShapeParam1 = data.ReadDouble(Id(myID.e_mlShapeParam1, myID2.e_mlShapeParam1)),
            GussetShapeParam2 = data.ReadDouble(Id(myID.e_mlShapeParam2, myID2.e_mlShapeParam2)),
            TonguePlate = tonguePlate,
            XPosition = data.ReadDouble(Id(myID.e_mlXpos, myID2.e_mlXpos)),
            Alignment = ConvertAlignment(data.ReadEnum<PositionCode>(Id(myID.e_mlHorAlignment, myID2.e_mlAlignment), TypeValue.xml_Id)),
            TongueType = tongueType,
            TongueLength = data.ReadDouble(Id(myID.e_mlTongueLen, myID2.e_mlTongueLen)),
            TongueWidth = data.ReadDouble(Id(myID.e_mlTongueWidth, myID2.e_mlTongueWidth)),
            TongueEccentricity = data.ReadDouble(Id(myID.e_mlTongueEcc, myID2.e_mlTongueEcc)),
            Overlap = data.ReadDouble(Id(myID.e_mlOverlap, myID2.e_mlOverlap)),
            CapPlateThickness = capPlate?.Thickness ?? 0,
            CapPlateOffset = FoundationBlockConverter.ParseCapPlateOffset(data.ReadString(Id(myID.e_mlCapPlateOffset, myID2.e_mlCapPlateOffset))),
            CapPlateShape = ConvertCapPlateShape(data.ReadEnum<PlateShapeCode>(Id(myID.e_mlCapPlateShape, myID2.e_mlCapPlateShape), TypeValue.xml_Id)),
            ConnectionType = ConvertConnectionType(data.ReadEnum<SyneLin.Connections.Data.ConnectionType>(Id(myID.e_mlConnType, myID2.e_mlConnType), TypeValue.xml_Id)),
            InsideWeldLength = data.ReadDouble(Id(myID.e_mlInsertedLen, myID2.e_mlInsertedLen)),
            GussetPlateWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(Id(myID.e_mlGPlateWeldData, myID2.e_mlGPlateWeldData)), _materialProvider),
            CapPlateWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(Id(myID.e_mlCapPlateWeldData, myID2.e_mlCapPlateWeldData)), _materialProvider),
            TonguePlateWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(Id(myID.e_mlTonguePlateWeldData, myID2.e_mlTonguePlateWeldData)), _materialProvider),
            TongueWeld = WeldDataConverter.ConvertFromLibData(data, _materialProvider),
            BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(BoltGridConverter.ConvertFromLibData(data, _fastenerProvider), data)
        };
    }

    /// <summary>
    /// There is no default arm, so a stored value outside these four throws
    /// SwitchExpressionException and Convert produces no operation.
    /// </summary>
    private static ConnectedToType ConvertConnectedToType(SyneLin.Connections.Data.ConnectedToType connectedToType) => connectedToType switch
    {
        SyneLin.Connections.Data.ConnectedToType.BottomPlate => ConnectedToType.BottomPlate,
        SyneLin.Connections.Data.ConnectedToType.BasePlate => ConnectedToType.BasePlate,
        SyneLin.Connections.Data.ConnectedToType.ConnectingPlate => ConnectedToType.ConnectingPlate,
        SyneLin.Connections.Data.ConnectedToType.ConnectingFlange => ConnectedToType.ConnectingFlange
    };

    /// <summary>
    /// Likewise has no default arm; only these five tongue kinds convert, and any other value
    /// throws.
    /// </summary>
    private static TongueType ConvertTongueType(SyneLin.Connections.Data.TongueType tongueType) => tongueType switch
    {
        SyneLin.Connections.Data.TongueType.Tongue => TongueType.Tongue,
        SyneLin.Connections.Data.TongueType.Flat => TongueType.Flat,
        SyneLin.Connections.Data.TongueType.Tee => TongueType.Tee,
        SyneLin.Connections.Data.TongueType.FlatLong => TongueType.FlatLong,
        SyneLin.Connections.Data.TongueType.TeeLong => TongueType.TeeLong
    };

    /// <summary>
    /// Mid maps to CentreCentre; any other code, not only Top, falls back to Location.Top.
    /// </summary>
    private static Location ConvertAlignment(PositionCode positionCode) => positionCode switch
    {
        PositionCode.Top => Location.Top,
        PositionCode.Bottom => Location.Bottom,
        PositionCode.Mid => Location.CentreCentre,
        _ => Location.Top
    };

    /// <summary>
    /// Triangle becomes CutCorner; unlisted codes fall back to Rectangular.
    /// </summary>
    private static GussetPlateShape ConvertPlateShapeCode(PlateShapeCode plateShapeCode) => plateShapeCode switch
    {
        PlateShapeCode.Rectangle => GussetPlateShape.Rectangular,
        PlateShapeCode.Triangle => GussetPlateShape.CutCorner,
        PlateShapeCode.Circle => GussetPlateShape.Circular,
        _ => GussetPlateShape.Rectangular
    };

    /// <summary>
    /// Only rectangle and circle have cap-plate forms; Triangle and any other code become
    /// Rectangular.
    /// </summary>
    private static PrideZa.DataModel.Connection.Operations.PlateShape ConvertCapPlateShape(PlateShapeCode plateShapeCode) => plateShapeCode switch
    {
        PlateShapeCode.Rectangle => PrideZa.DataModel.Connection.Operations.PlateShape.Rectangular,
        PlateShapeCode.Circle => PrideZa.DataModel.Connection.Operations.PlateShape.Circular,
        _ => PrideZa.DataModel.Connection.Operations.PlateShape.Rectangular
    };

    /// <summary>
    /// Unlisted codes count as AddedMember.
    /// </summary>
    private static ConnectionType ConvertConnectionType(SyneLin.Connections.Data.ConnectionType connectionType) => connectionType switch
    {
        SyneLin.Connections.Data.ConnectionType.AddedMember => ConnectionType.AddedMember,
        SyneLin.Connections.Data.ConnectionType.ExistingMember => ConnectionType.ExistingMember,
        _ => ConnectionType.AddedMember
    };

    /// <summary>
    /// NotRemain means the member is cut; Remain and any unlisted code mean joined.
    /// </summary>
    private static ConnectedBy ConvertRemainingPart(AddedMemberPartCode addedMemberPartCode) => addedMemberPartCode switch
    {
        AddedMemberPartCode.NotRemain => ConnectedBy.Cut,
        AddedMemberPartCode.Remain => ConnectedBy.Joined,
        _ => ConnectedBy.Joined
    };
}
