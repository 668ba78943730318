/*
 * Builds a SpliceOperation from one stored command. The first member selection packs a member id
 * and a plate index, which are split apart before the member is resolved; the second member is
 * resolved directly. The connected-to code decides whether an existing splice plate target is
 * looked up. The position-related-to code selects the origin dimensions and also shifts the origin
 * that the bolt grid is built from. Stored codes are translated by private mappers, and all of
 * them throw on unknown values except the origin mapper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials.Steel;
using ConnectedToType = PrideZa.DataModel.Connection.Operations.ConnectedToType;
using ConnectionType = PrideZa.DataModel.Connection.Operations.ConnectionType;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
    /// <summary>
    /// Takes the same constructor arguments as the shifted end plate converter and converts the
    /// single command it was given.
    /// </summary>
    internal class SpliceOperationConverter : IOperationConverter
    {
        private readonly OpCommandData _opCommand;
        private readonly IDictionary<int, MemberBase> _memberMap;
        private readonly IDictionary<int, Operation> _operationMap;
        private readonly IModelMaterialProvider _materialProvider;
        private readonly IModelFastenerProvider _fastenerProvider;
        private readonly IReadOnlyDictionary<Guid, CrossSection> _memberCrossSections;
        /// <summary>
        /// Passed as the bolt shift origin when positions are measured from the upper side;
        /// otherwise 0 is passed, which matches the fixed value used by the shifted end plate
        /// converter.
        /// </summary>
        private const int UsShiftId = 1000;

        public SpliceOperationConverter(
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

            // Read once here because it drives two things, the bolt shift origin and
            // OriginDimensions, so both always follow the same stored setting.
            PositionRelatedTo positionRelatedTo = data.ReadEnum<PositionRelatedTo>(19);

            // For example, PositionRelatedToUpperSide gives 1000 and every other value gives 0;
            // the same number is then passed to both bolt grid calls.
            int boltShiftOrigin = positionRelatedTo == PositionRelatedTo.PositionRelatedToUpperSide ? UsShiftId : 0;

            // Setting 18 stores a combined id that this call splits into memberId and
            // memberPlateIndex; the index is kept on the operation as MemberPlateIndex.
            LibCmdTools.ExtractBeamAndPlateOfBeamID(
                data.ReadObject<SelectOpCmdWithFilterSwitchProp>(18).ActualId,
                out int memberId, out int memberPlateIndex);

            // Only the member part of the combined id is resolved, and this member also provides
            // the default steel grade for PlateData.
            MemberTargetBase member = OperationTargetHelper.ResolveMember(memberId, _memberMap, _operationMap);
            MemberTargetBase member2 = OperationTargetHelper.ResolveMember(
                data.ReadObject<SelectOpCmdProp>(14).ActualId,
                _memberMap,
                _operationMap);

            // Converted before the plate lookup because the lookup depends on it; a code other
            // than Flanges or Plate throws here, before anything else is built.
            var connectedToType = ConvertConnectedToType(
                data.ReadEnum<SyneLin.Connections.Data.ConnectedToType>(8));

            // Stays null for Flanges, and also for Plate whenever the stored plate id in setting 9
            // is not positive.
            PlateTarget? existingSplicePlate = null;
            if (connectedToType == ConnectedToType.Plate)
            {
                var plateProp = data.ReadObject<SelectOpCmdProp>(9);
                if (plateProp.ActualId > 0)
                {
                    // Only the operation map is used to resolve the plate target.
                    existingSplicePlate = OperationTargetHelper.DecomposePlateTarget(plateProp.ActualId, _operationMap);
                }
            }

            // LongitudinalWeld is read from the data object as a whole, while TransversalWeld
            // comes from setting 12. The bolt grid is converted and then adjusted by the bolt
            // editor data, with boltShiftOrigin passed to both calls.
            var operation = new SpliceOperation
            {
                Name = _opCommand.Name,
                IsActive = _opCommand.IsActive,
                Member = member,
                MemberPlateIndex = memberPlateIndex,
                Member2 = member2,
                ConnectedTo = connectedToType,
                ExistingSplicePlate = existingSplicePlate,
                PlateData = PlateConverter.ConvertFromLibData(
                    data,
                    _materialProvider,
                    AttachedPartSteelGrade.Of(member, _memberCrossSections)),
                Position = ConvertPlateSide(
                    data.ReadEnum<PlateSideCode>(11)),
                B1 = data.ReadDouble(3),
                B2 = data.ReadDouble(4),
                Offset1 = data.ReadDouble(5),
                Offset2 = data.ReadDouble(6),
                OriginDimensions = ConvertOriginDimensions(positionRelatedTo),
                TopOfSteelOffset = data.ReadDouble(20),
                Height = data.ReadDouble(21),
                ConnectionType = ConvertConnectionType(
                    data.ReadEnum<SyneLin.Connections.Data.ConnectionType>(7)),
                Gap = data.ReadDouble(22),
                BackingPlate = data.ReadBool(15),
                BackingPlateThickness = data.ReadObject<PlateMprlData>(16).Thickness,
                BackingPlateOffset = data.ReadDouble(17),
                LongitudinalWeld = WeldDataConverter.ConvertFromLibData(data, _materialProvider),
                TransversalWeld = WeldDataConverter.ConvertFromObject(
                    data.ReadObject<WeldDataCmdProp>(12),
                    _materialProvider),
                BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(
                    BoltGridConverter.ConvertFromLibData(data, _fastenerProvider, boltShiftOrigin),
                    data,
                    boltShiftOrigin),
            };

            return operation;
        }

        /// <summary>
        /// Same mapping as in ShiftedEndPlateOperationConverter; any other code throws.
        /// </summary>
        private static ConnectionType ConvertConnectionType(SyneLin.Connections.Data.ConnectionType connectionType) =>
            connectionType switch
            {
                SyneLin.Connections.Data.ConnectionType.FULL_STRENGTH => ConnectionType.AaC,
                SyneLin.Connections.Data.ConnectionType.NON_FULL_STRENGTH => ConnectionType.StatV,
                _ => throw new SwitchExpressionException(nameof(connectionType))
            };

        /// <summary>
        /// Only the two values listed are accepted; anything else throws.
        /// </summary>
        private static ConnectedToType ConvertConnectedToType(SyneLin.Connections.Data.ConnectedToType connectedToType) =>
            connectedToType switch
            {
                SyneLin.Connections.Data.ConnectedToType.Flanges => ConnectedToType.Flanges,
                SyneLin.Connections.Data.ConnectedToType.Plate => ConnectedToType.Plate,
                _ => throw new SwitchExpressionException(nameof(connectedToType))
            };

        /// <summary>
        /// Uses a comparison rather than a switch, so this mapper never throws: every value other
        /// than PositionRelatedToUpperSide maps to OriginRightSelection.
        /// </summary>
        private static OriginDimensions ConvertOriginDimensions(PositionRelatedTo positionRelatedTo) =>
            positionRelatedTo == PositionRelatedTo.PositionRelatedToUpperSide
                ? OriginDimensions.OriginBottomFlangeRight
                : OriginDimensions.OriginRightSelection;

        /// <summary>
        /// Maps all four plate sides one to one, and an unknown code throws;
        /// StiffenerOperationConverter contains the same mapping.
        /// </summary>
        private static PlateSide ConvertPlateSide(PlateSideCode plateSideCode) =>
            plateSideCode switch
            {
                PlateSideCode.PlateSideUpperFlange => PlateSide.PlateSideTopFlange,
                PlateSideCode.PlateSideBottomFlange => PlateSide.PlateSideBottomFlange,
                PlateSideCode.PlateSideWeb => PlateSide.PlateSideWeb,
                PlateSideCode.PlateSideBoth => PlateSide.PlateSideBoth,
                _ => throw new SwitchExpressionException(nameof(plateSideCode))
            };
    }
}
