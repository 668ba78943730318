/*
 * Builds a ShiftedEndPlateOperation from one stored command by reading numbered settings from the
 * command's data and translating them into model values. The member and the member it connects to
 * are resolved through the shared member and operation maps. The member's cross-section supplies
 * the steel grade passed as the default when materials are resolved. The end plate is converted
 * before the initializer so that its material can be reused for the beam plate, while the
 * stiffener material is looked up on its own. Stored codes go through private switch mappers that
 * throw for any code they do not list, so one unknown code aborts the whole conversion.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials.Steel;
using ConnectionType = PrideZa.DataModel.Connection.Operations.ConnectionType;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
    /// <summary>
    /// Converts a <see cref="OpCommandData"/> to a <see cref="ShiftedEndPlateOperation"/> domain object.
    /// </summary>
    internal class ShiftedEndPlateOperationConverter : IOperationConverter
    {
        /// <summary>
        /// The command supplies the name, the active flag and the data object that every read in
        /// Convert uses; it is set once in the constructor, so each instance converts exactly this
        /// one command.
        /// </summary>
        private readonly OpCommandData _opCommand;
        /// <summary>
        /// Used together with the operation map by OperationTargetHelper.ResolveMember to turn
        /// stored selection ids into member targets.
        /// </summary>
        private readonly IDictionary<int, MemberBase> _memberMap;
        private readonly IDictionary<int, Operation> _operationMap;
        private readonly IModelMaterialProvider _materialProvider;
        private readonly IModelFastenerProvider _fastenerProvider;
        /// <summary>
        /// Keyed by Guid and passed to AttachedPartSteelGrade.Of to find the steel grade of the
        /// resolved member.
        /// </summary>
        private readonly IReadOnlyDictionary<Guid, CrossSection> _memberCrossSections;

        /// <summary>
        /// Only stores the references; no argument is checked here.
        /// </summary>
        public ShiftedEndPlateOperationConverter(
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

        /// <inheritdoc/>
        public Operation Convert()
        {
            LibItemData data = _opCommand.Data;

            // Setting 1 holds the member selection, and its ActualId is resolved against both the
            // member map and the operation map.
            MemberTargetBase member = OperationTargetHelper.ResolveMember(
                data.ReadObject<SelectOpCmdProp>(1).ActualId,
                _memberMap,
                _operationMap);

            // The steel grade of the member drives the default materials.
            MaterialSteel memberSteel = AttachedPartSteelGrade.Of(member, _memberCrossSections);

            // The member's steel is passed in as the default grade, and the resulting plate is
            // also reused below as the end plate's PlateData.
            Plate endPlateData = PlateConverter.ConvertFromLibData(
                data,
                _materialProvider,
                memberSteel);

            // The beam plate takes this material instead of reading a material setting of its own,
            // so the end plate and the beam plate always end up with the same material.
            MaterialSteel? defaultPlateMaterial = endPlateData.Material;

            // Setting 7 holds the stiffener material, and the member steel is passed as the
            // default; the result goes only to StiffenerPlateData.
            MaterialSteel stiffenerMaterial = _materialProvider.GetSteelMaterial(
                data.ReadObject<MatOpCmdProp>(7),
                memberSteel);

            // All values are read inside one object initializer, so an unknown code in any of the
            // mappers throws before the operation exists. The bolt grid is converted and then
            // adjusted by the bolt editor data, with shift origin 0 in both calls. The four welds
            // each come from their own stored weld setting.
            var operation = new ShiftedEndPlateOperation
            {
                Name = _opCommand.Name,
                IsActive = _opCommand.IsActive,
                Member = member,
                ConnectedTo = OperationTargetHelper.ResolveMember(
                    data.ReadObject<SelectOpCmdProp>(3).ActualId,
                    _memberMap,
                    _operationMap),

                // ========== End Plate ==========
                PlateData = endPlateData,
                ConnectionType = ConvertConnectionType(
                    data.ReadEnum<SyneLin.Connections.Data.ConnectionType>(256)),
                OriginDimensions = ConvertOriginDimensions(
                    data.ReadEnum<PlateSizeMethodTypes>(255)),
                Top = data.ReadDouble(251),
                Left = data.ReadDouble(253),
                Bottom = data.ReadDouble(252),
                Right = data.ReadDouble(254),
                AutomaticHeight = data.ReadBool(4),

                // ========== End Plate Stiffener ==========
                StiffenerType = ConvertStiffenerType(
                    data.ReadEnum<EndPlateStiffener>(6)),
                StiffenerPlateData = new Plate
                {
                    Material = stiffenerMaterial,
                    Thickness = data.ReadObject<PlateMprlData>(8).Thickness,
                    ShapeOperations = PlateConverter.ConvertShapeOperations(
                        data,
                        12)
                },
                StiffenerChamferedCorners = data.ReadBool(9),
                StiffenerChamferSize = data.ReadDouble(10),

                // ========== Beam Plate ==========
                BeamPlateOriginDimensions = ConvertBeamPlateOriginDimensions(
                    data.ReadEnum<PlateSizeMethodTypes>(17)),
                BeamPlateData = new Plate
                {
                    Material = defaultPlateMaterial,
                    Thickness = data.ReadObject<PlateMprlData>(24).Thickness,
                    ShapeOperations = PlateConverter.ConvertShapeOperations(
                        data,
                        23)
                },
                BeamPlateTop = data.ReadDouble(19),
                BeamPlateLeft = data.ReadDouble(21),
                BeamPlateBottom = data.ReadDouble(20),
                BeamPlateRight = data.ReadDouble(22),

                // ========== Fasteners ==========
                BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(
                    BoltGridConverter.ConvertFromLibData(data, _fastenerProvider, 0),
                    data,
                    0),

                // ========== Welds ==========
                WebsWeld = WeldDataConverter.ConvertFromObject(
                    data.ReadObject<WeldDataCmdProp>(105),
                    _materialProvider),
                FlangesWeld = WeldDataConverter.ConvertFromObject(
                    data.ReadObject<WeldDataCmdProp>(14),
                    _materialProvider),
                PlateWeld = WeldDataConverter.ConvertFromObject(
                    data.ReadObject<WeldDataCmdProp>(106),
                    _materialProvider),
                StiffenerWeld = WeldDataConverter.ConvertFromObject(
                    data.ReadObject<WeldDataCmdProp>(15),
                    _materialProvider)
            };

            return operation;
        }

        /// <summary>
        /// FULL_STRENGTH maps to AaC and NON_FULL_STRENGTH maps to StatV. Any other code throws a
        /// SwitchExpressionException that carries the parameter name. SpliceOperationConverter
        /// holds an identical copy of this mapping, and the two copies are edited separately.
        /// </summary>
        private static ConnectionType ConvertConnectionType(SyneLin.Connections.Data.ConnectionType connectionType) =>
            connectionType switch
            {
                SyneLin.Connections.Data.ConnectionType.FULL_STRENGTH => ConnectionType.AaC,
                SyneLin.Connections.Data.ConnectionType.NON_FULL_STRENGTH => ConnectionType.StatV,
                _ => throw new SwitchExpressionException(nameof(connectionType))
            };

        /// <summary>
        /// Maps the end plate's size method onto an origin; for example, SMT_USE_CENTER becomes
        /// OriginCenter. SMT_USE_BOTTOM_OF_STEEL is not listed here, so it throws for the end plate
        /// even though ConvertBeamPlateOriginDimensions accepts it.
        /// </summary>
        private static OriginDimensions ConvertOriginDimensions(PlateSizeMethodTypes plateSizeMethod) =>
            plateSizeMethod switch
            {
                PlateSizeMethodTypes.SMT_USE_END_PLATE_DIMS => OriginDimensions.OriginBeamSide,
                PlateSizeMethodTypes.SMT_USE_LEFT_RIGHT => OriginDimensions.OriginFirstPoint,
                PlateSizeMethodTypes.SMT_USE_CENTER => OriginDimensions.OriginCenter,
                PlateSizeMethodTypes.SMT_USE_TOP_BOTTOM => OriginDimensions.OriginHeightCenter,
                _ => throw new SwitchExpressionException(nameof(plateSizeMethod))
            };

        /// <summary>
        /// EPS_NONE maps to None, but StiffenerPlateData, the chamfer values and StiffenerWeld are
        /// still built from their settings whatever type this returns.
        /// </summary>
        private static EndPlateStiffenerType ConvertStiffenerType(EndPlateStiffener stiffenerType) =>
            stiffenerType switch
            {
                EndPlateStiffener.EPS_NONE => EndPlateStiffenerType.None,
                EndPlateStiffener.EPS_A => EndPlateStiffenerType.ES1,
                EndPlateStiffener.EPS_B => EndPlateStiffenerType.ES2,
                _ => throw new SwitchExpressionException(nameof(stiffenerType))
            };

        /// <summary>
        /// Accepts the same four size methods as ConvertOriginDimensions plus
        /// SMT_USE_BOTTOM_OF_STEEL, which maps to OriginBottomOfSteel; any other code throws.
        /// </summary>
        private static BeamPlateOriginDimensions ConvertBeamPlateOriginDimensions(PlateSizeMethodTypes plateSizeMethod) =>
            plateSizeMethod switch
            {
                PlateSizeMethodTypes.SMT_USE_BOTTOM_OF_STEEL => BeamPlateOriginDimensions.OriginBottomOfSteel,
                PlateSizeMethodTypes.SMT_USE_END_PLATE_DIMS => BeamPlateOriginDimensions.OriginBeamSide,
                PlateSizeMethodTypes.SMT_USE_LEFT_RIGHT => BeamPlateOriginDimensions.OriginFirstPoint,
                PlateSizeMethodTypes.SMT_USE_CENTER => BeamPlateOriginDimensions.OriginCenter,
                PlateSizeMethodTypes.SMT_USE_TOP_BOTTOM => BeamPlateOriginDimensions.OriginHeightCenter,
                _ => throw new SwitchExpressionException(nameof(plateSizeMethod))
            };
    }
}
