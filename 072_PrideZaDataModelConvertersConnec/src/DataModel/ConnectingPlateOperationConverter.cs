/*
 * Builds the editor command record for a connecting plate operation, which joins a member through
 * gusset, tongue and cap plates. Convert copies the command defaults and writes the member and the
 * target it connects to. It then writes the gusset, tongue and cap plate geometry, the welds and a
 * single bolt grid, using OperationTargetHelper, PlateConverter, WeldDataConverter,
 * BoltGridConverter and FastenerEditorConverter. Which target slots are written depends on the
 * ConnectedTo kind. Unlike the clip angle converter, most enum helpers here fall back to a default
 * code for unlisted values; only the connected-to and tongue type maps throw.
 */
namespace PrideZa.DataModel.Converters.Connection.DataModel
{
    using System;
    using System.Collections.Generic;
    using ConModeler.ConnectionPlugIn;
    using SyneLin.Connections;
    using SyneLin.Connections.Data;
    using SyneLin.Connections.Data.PlateEditor;
    using SyneLin.WsLib;
    using SyneLin.WsLibCssService;
    using PrideZa.DataModel.Connection.Geometry;
    using PrideZa.DataModel.Connection.Operations;
    using PrideZa.DataModel.Connection.Targets;

    /// <summary>
    /// Converts ConnectingPlateOperation to OpCommandData for TonguePlateCommand2.
    /// </summary>
    internal class ConnectingPlateOperationConverter : IOperationConverter
    {
        private ConnectingPlateOperation operation;

        /// <summary>
        /// Indexed directly for flange targets, so an unmapped member throws KeyNotFoundException.
        /// </summary>
        private IDictionary<Guid, int> memberIdMap;

        /// <summary>
        /// Passed to OperationTargetHelper to resolve member ids and recompose plate ids. No work
        /// plane map is held, so no composite targets are built here.
        /// </summary>
        private IDictionary<Guid, int> operationIdMap;

        private IDataContractMaterialProvider materialProvider;

        private IDataContractFastenerProvider fastenerProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectingPlateOperationConverter"/> class.
        /// </summary>
        /// <param name="operation">The connecting plate operation to convert.</param>
        /// <param name="memberIdMap">Member ID map.</param>
        /// <param name="operationIdMap">Operation ID map.</param>
        /// <param name="materialProvider">Material provider.</param>
        /// <param name="fastenerProvider">Fastener provider.</param>
        public ConnectingPlateOperationConverter(
            ConnectingPlateOperation operation,
            IDictionary<Guid, int> memberIdMap,
            IDictionary<Guid, int> operationIdMap,
            IDataContractMaterialProvider materialProvider,
            IDataContractFastenerProvider fastenerProvider)
        {
            // Only stores references and checks no argument; a null value fails later, inside
            // Convert.
            this.operation = operation;
            this.memberIdMap = memberIdMap;
            this.operationIdMap = operationIdMap;
            this.materialProvider = materialProvider;
            this.fastenerProvider = fastenerProvider;
        }

        /// <summary>
        /// A separate static cache for the tongue plate command, shared by all instances of this
        /// converter.
        /// </summary>
        private static readonly CommandDefaults Defaults = new CommandDefaults(() => new TonguePlateLibCmd2(new EmptyContextProvider()));

        /// <inheritdoc/>
        public OpCommandData Convert(int operationId)
        {
            // A fresh copy, so slots not written below keep their defaults.
            OpCommandData result = new OpCommandData
            {
                Id = operationId,
                Data = Defaults.Copy(),
                CommandId = ConnectionCmdTypes.TonguePlateCommand2Guid,
                Name = this.operation.Name,
                IsActive = this.operation.IsActive
            };

            var libData = result.Data;

            libData.WriteObject(1, new SelectOpCmdProp
            {
                ActualId = OperationTargetHelper.ResolveMemberId(this.operation.Member, this.memberIdMap, this.operationIdMap)
            });

            // The remaining part comes from the target when it has one, and otherwise from the
            // operation's own RemainingPart, not from a fixed Flange.
            libData.WriteEnum(42, ConvertRemainingPart(OperationTargetHelper.GetRemainingPart(this.operation.Member) ?? this.operation.RemainingPart), TypeValue.CodeBase);
            // ConvertConnectedToType throws for unlisted kinds before the switch below runs, so
            // the switch only ever sees the four listed kinds.
            libData.WriteEnum(2, ConvertConnectedToType(this.operation.ConnectedTo), TypeValue.CodeBase);

            // Each kind writes only its own target slots; the slots of the other kinds keep their
            // default values.
            switch (this.operation.ConnectedTo)
            {
                // FlangeWeb and Substructure share the bottom and side target pair in slots 43 and
                // 44.
                case PrideZa.DataModel.Connection.Operations.ConnectedToType.FlangeWeb:
                case PrideZa.DataModel.Connection.Operations.ConnectedToType.Substructure:
                    libData.WriteObject(43, OperationTargetHelper.ToSimple(this.operation.BottomTarget, this.memberIdMap, this.operationIdMap));
                    libData.WriteObject(44, OperationTargetHelper.ToSimple(this.operation.SideTarget, this.memberIdMap, this.operationIdMap));
                    break;
                case PrideZa.DataModel.Connection.Operations.ConnectedToType.Plate:
                    // Slot 3 is written only when PlateTarget is a PlateTarget; otherwise, null
                    // included, it keeps its default.
                    if (this.operation.PlateTarget is PrideZa.DataModel.Connection.Targets.PlateTarget plateTarget)
                    {
                        libData.WriteObject(3, new SelectOpCmdProp
                        {
                            ActualId = OperationTargetHelper.RecomposePlateId(plateTarget, this.operationIdMap),
                        });
                    }

                    break;
                case PrideZa.DataModel.Connection.Operations.ConnectedToType.Flange:
                    // Slots 4 and 5 are written only when FlangeTarget is a MemberPlateTarget;
                    // otherwise they keep their defaults.
                    if (this.operation.FlangeTarget is PrideZa.DataModel.Connection.Targets.MemberPlateTarget memberPlateTarget)
                    {
                        libData.WriteObject(4, new SelectOpCmdProp { ActualId = this.memberIdMap[memberPlateTarget.Member.Id] });
                        // The plate index is stored as it is, so 0 stays 0, whereas the clip angle
                        // converter stores it plus one.
                        libData.WriteObject(5, new SelectOpCmdProp { ActualId = memberPlateTarget.PlateIndex });
                    }

                    break;
            }

            // The gusset material is resolved through the provider, and its thickness is wrapped
            // in PlateMprlData, the same wrapper used for the cap plate thickness in slot 30.
            libData.WriteObject(13, this.materialProvider.GetSteelMaterial(this.operation.GussetPlate.Material));
            libData.WriteObject(14, new PlateMprlData { Thickness = this.operation.GussetPlate.Thickness });
            libData.WriteDouble(15, this.operation.GussetWidth);
            libData.WriteDouble(16, this.operation.GussetHeight);
            libData.WriteDouble(17, this.operation.GussetPositionX);
            libData.WriteDouble(18, this.operation.GussetAngle);
            // Unlisted gusset shapes fall back to Rectangular, and the two shape parameters are
            // written whatever the shape.
            libData.WriteEnum(19, ConvertPlateShape(this.operation.GussetShape), TypeValue.CodeBase);
            libData.WriteDouble(20, this.operation.GussetShapeParam1);
            libData.WriteDouble(21, this.operation.GussetShapeParam2);
            // The gusset's shape operations go through PlateConverter with base slot 39 and the
            // gusset part type. The tongue plate is then written by PlateConverter at slots it
            // chooses.
            PlateConverter.WriteShapeOperations(libData, 39, this.operation.GussetPlate.ShapeOperations, PartType.GussetPlate);
            PlateConverter.ConvertToLibData(this.operation.TonguePlate, libData, this.materialProvider);
            libData.WriteDouble(23, this.operation.XPosition);
            // Top, Bottom, Right and Left map directly; any other location gives Top.
            libData.WriteEnum(27, ConvertAlignment(this.operation.Alignment), TypeValue.CodeBase);
            libData.WriteEnum(28, ConvertTongueType(this.operation.TongueType), TypeValue.CodeBase);
            libData.WriteDouble(24, this.operation.TongueLength);
            libData.WriteDouble(25, this.operation.TongueWidth);
            libData.WriteDouble(26, this.operation.TongueEccentricity);
            libData.WriteDouble(29, this.operation.Overlap);
            libData.WriteObject(30, new PlateMprlData { Thickness = this.operation.CapPlateThickness });
            // The cap plate offset is stored as text formatted by FoundationBlockConverter, not as
            // a number.
            libData.WriteString(31, FoundationBlockConverter.FormatCapPlateOffset(this.operation.CapPlateOffset));
            libData.WriteEnum(32, ConvertCapPlateShape(this.operation.CapPlateShape), TypeValue.CodeBase);
            // Unlisted connection types default to Bolts. InsideWeldLength and the bolt grid below
            // are written whichever type is chosen.
            libData.WriteEnum(33, ConvertConnectionType(this.operation.ConnectionType), TypeValue.CodeBase);
            libData.WriteDouble(34, this.operation.InsideWeldLength);
            // Three welds are stored as objects in slots 36 to 38, while the helper writes
            // TongueWeld directly into libData.
            libData.WriteObject(36, WeldDataConverter.ConvertToObject(this.operation.GussetPlateWeld, this.materialProvider));
            libData.WriteObject(37, WeldDataConverter.ConvertToObject(this.operation.CapPlateWeld, this.materialProvider));
            libData.WriteObject(38, WeldDataConverter.ConvertToObject(this.operation.TonguePlateWeld, this.materialProvider));
            WeldDataConverter.ConvertToLibData(this.operation.TongueWeld, libData, this.materialProvider);
            // Only one bolt grid is written, with WorkPlane origin and offset 0, followed by its
            // bolt editor data at the same offset.
            BoltGridConverter.ConvertToLibData(this.operation.BoltGrid, libData, this.fastenerProvider, OriginDimensions.WorkPlane, 0);
            FastenerEditorConverter.ConvertBoltEditorToLibData(this.operation.BoltGrid, libData, 0);

            return result;
        }

        private static SyneLin.Connections.Data.ConnectedToType ConvertConnectedToType(PrideZa.DataModel.Connection.Operations.ConnectedToType connectedToType) => connectedToType switch
        {
            PrideZa.DataModel.Connection.Operations.ConnectedToType.FlangeWeb => SyneLin.Connections.Data.ConnectedToType.FlangeWeb,
            PrideZa.DataModel.Connection.Operations.ConnectedToType.Plate => SyneLin.Connections.Data.ConnectedToType.Plate,
            PrideZa.DataModel.Connection.Operations.ConnectedToType.Flange => SyneLin.Connections.Data.ConnectedToType.Flange,
            PrideZa.DataModel.Connection.Operations.ConnectedToType.Substructure => SyneLin.Connections.Data.ConnectedToType.Substructure,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectedToType)),
        };

        /// <summary>
        /// The horizontal types map to Left, Right and Middle and the vertical ones to Up and Down;
        /// any other value throws and stops Convert.
        /// </summary>
        private static SyneLin.Connections.Data.TongueType ConvertTongueType(PrideZa.DataModel.Connection.Operations.TongueType tongueType) => tongueType switch
        {
            PrideZa.DataModel.Connection.Operations.TongueType.LeftHorizontal => SyneLin.Connections.Data.TongueType.Left,
            PrideZa.DataModel.Connection.Operations.TongueType.RightHorizontal => SyneLin.Connections.Data.TongueType.Right,
            PrideZa.DataModel.Connection.Operations.TongueType.CentralHorizontal => SyneLin.Connections.Data.TongueType.Middle,
            PrideZa.DataModel.Connection.Operations.TongueType.TopVertical => SyneLin.Connections.Data.TongueType.Up,
            PrideZa.DataModel.Connection.Operations.TongueType.BottomVertical => SyneLin.Connections.Data.TongueType.Down,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(tongueType)),
        };

        private static PositionCode ConvertAlignment(Location location) => location switch
        {
            Location.Top => PositionCode.Top,
            Location.Bottom => PositionCode.Bottom,
            Location.Right => PositionCode.Right,
            Location.Left => PositionCode.Left,
            _ => PositionCode.Top,
        };

        private static PlateShapeCode ConvertPlateShape(GussetPlateShape plateShape) => plateShape switch
        {
            GussetPlateShape.Rectangular => PlateShapeCode.Rectangular,
            GussetPlateShape.RightangledTriangle => PlateShapeCode.RightTriangle,
            GussetPlateShape.Trapezoid => PlateShapeCode.Trapezoid,
            _ => PlateShapeCode.Rectangular,
        };

        private static PlateShapeCode ConvertCapPlateShape(PrideZa.DataModel.Connection.Operations.PlateShape plateShape) => plateShape switch
        {
            PrideZa.DataModel.Connection.Operations.PlateShape.Rectangular => PlateShapeCode.Rectangular,
            PrideZa.DataModel.Connection.Operations.PlateShape.Trapezoid => PlateShapeCode.Trapezoid,
            _ => PlateShapeCode.Rectangular,
        };

        private static SyneLin.Connections.Data.ConnectionType ConvertConnectionType(PrideZa.DataModel.Connection.Operations.ConnectionType connectionType) => connectionType switch
        {
            PrideZa.DataModel.Connection.Operations.ConnectionType.Bolts => SyneLin.Connections.Data.ConnectionType.Bolts,
            PrideZa.DataModel.Connection.Operations.ConnectionType.Weld => SyneLin.Connections.Data.ConnectionType.Weld,
            _ => SyneLin.Connections.Data.ConnectionType.Bolts,
        };

        /// <summary>
        /// Unlisted values give Flange, so this mapping never throws.
        /// </summary>
        private static AddedMemberPartCode ConvertRemainingPart(ConnectedBy connectedBy) => connectedBy switch
        {
            ConnectedBy.Web => AddedMemberPartCode.Web,
            ConnectedBy.Flange => AddedMemberPartCode.Flange,
            _ => AddedMemberPartCode.Flange,
        };
    }
}
