/*
 * Builds the editor command record for a clip angle operation, and supplies command defaults
 * cached per UI culture that this converter and others use. A ClipAngleOperationConverter is
 * created with one operation, the GUID-to-integer id maps and the material, fastener and
 * cross-section providers. Convert then takes a cloned default data set from CommandDefaults and
 * overwrites numbered slots with the operation's targets, profile, geometry, welds and two bolt
 * grids. Targets, welds and bolt grids are handed to OperationTargetHelper, WeldDataConverter,
 * BoltGridConverter and FastenerEditorConverter, which all write into the same data object. The
 * private switch helpers map model enums to editor codes and throw on any value they do not list,
 * so one unmapped value stops the whole conversion.
 */
namespace PrideZa.DataModel.Converters.Connection.DataModel
{
    using System;
    using System.Collections.Generic;
    using SyneLin.Connections;
    using SyneLin.Connections.Data;
    using SyneLin.Connections.Data.PlateEditor;
    using SyneLin.OpenModel.Parameters;
    using SyneLin.WsLib;
    using SyneLin.WsLibCssService;
    using PrideZa.DataModel.Connection.Geometry;
    using PrideZa.DataModel.Connection.Operations;
    using PrideZa.DataModel.Connection.Targets;
    using ConModeler.ConnectionPlugIn;
    using BoltShearType = SyneLin.Connections.Data.BoltShearType;

    /// <summary>
    /// Converts ClipAngleOperation to OpCommandData for CleatCommand.
    /// </summary>
    internal class ClipAngleOperationConverter : IOperationConverter
    {
        private ClipAngleOperation operation;

        /// <summary>
        /// Maps member GUIDs to the integer ids the editor data uses. ResolvePlainMemberId indexes
        /// it directly, so a plate target whose member is missing here throws KeyNotFoundException.
        /// </summary>
        private IDictionary<Guid, int> memberIdMap;

        /// <summary>
        /// Only used when building the composite target for slot 31.
        /// </summary>
        private IDictionary<Guid, int> workPlaneIdMap;

        private IDictionary<Guid, int> operationIdMap;

        private IDataContractMaterialProvider materialProvider;

        private IDataContractFastenerProvider fastenerProvider;

        private IDataContractCrossSectionProvider crossSectionProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClipAngleOperationConverter"/> class.
        /// </summary>
        /// <param name="operation">The ClipAngle operation to convert.</param>
        /// <param name="memberIdMap">Member ID map.</param>
        /// <param name="workPlaneIdMap">Work plane ID map.</param>
        /// <param name="operationIdMap">Operation ID map.</param>
        /// <param name="materialProvider">Material provider.</param>
        /// <param name="fastenerProvider">Fastener provider.</param>
        /// <param name="crossSectionProvider">Cross-section provider.</param>
        public ClipAngleOperationConverter(
            ClipAngleOperation operation,
            IDictionary<Guid, int> memberIdMap,
            IDictionary<Guid, int> workPlaneIdMap,
            IDictionary<Guid, int> operationIdMap,
            IDataContractMaterialProvider materialProvider,
            IDataContractFastenerProvider fastenerProvider,
            IDataContractCrossSectionProvider crossSectionProvider)
        {
            // The constructor only stores references and checks no argument, so a null map or
            // provider fails later, when Convert uses it.
            this.operation = operation;
            this.memberIdMap = memberIdMap;
            this.workPlaneIdMap = workPlaneIdMap;
            this.operationIdMap = operationIdMap;
            this.materialProvider = materialProvider;
            this.fastenerProvider = fastenerProvider;
            this.crossSectionProvider = crossSectionProvider;
        }

        /// <summary>
        /// Offsets passed as the last argument to BoltGridConverter and FastenerEditorConverter.
        /// The first grid is written with 0 and 2000 and the second with 1000 and 3000, so each of
        /// the four write passes gets a different value.
        /// </summary>
        private const int ShiftIdBoltData3b = 1000;

        private const int ShiftIdBoltData3USa = 2000;

        private const int ShiftIdBoltData3USb = 3000;

        /// <summary>
        /// Static, so all converter instances share one cache. The cleat command is only built when
        /// Copy first runs for a given UI culture.
        /// </summary>
        private static readonly CommandDefaults Defaults = new CommandDefaults(() => new CleatLibCmd(new EmptyContextProvider()));

        /// <inheritdoc/>
        public OpCommandData Convert(int operationId)
        {
            // Data starts as a fresh copy of the command defaults, so any slot not written below
            // keeps its default value, and the writes below do not change the cached instance.
            OpCommandData result = new OpCommandData
            {
                Id = operationId,
                Data = Defaults.Copy(),
                CommandId = ConnectionCmdTypes.CleatCommandGuid,
                Name = this.operation.Name,
                IsActive = this.operation.IsActive
            };

            var libData = result.Data;

            libData.WriteObject(31, OperationTargetHelper.ToComposite(this.operation.Member, this.memberIdMap, this.workPlaneIdMap, this.operationIdMap));
            // Slot 1 gets the member id without the plate: the owning member's id for a
            // MemberPlateTarget, the helper's result for other member targets, and 0 for anything
            // else.
            libData.WriteObject(1, new SelectOpCmdProp
            {
                ActualId = this.ResolvePlainMemberId(this.operation.Member)
            });
            // The plate index of a member plate is stored one-based, so PlateIndex 0 becomes 1 and
            // PlateIndex 2 becomes 3. Any other target writes 0, which therefore never matches a
            // real plate.
            libData.WriteObject(2, new SelectOpCmdProp
            {
                ActualId = this.operation.Member is MemberPlateTarget mpt ? mpt.PlateIndex + 1 : 0
            });
            // When the helper finds no remaining part for the target, Flange is used. The same
            // fallback applies to the second member at slot 26.
            libData.WriteEnum(24, ConvertRemainingPart(OperationTargetHelper.GetRemainingPart(this.operation.Member) ?? ConnectedBy.Flange), TypeValue.CodeBase);
            libData.WriteObject(25, new SelectOpCmdProp
            {
                ActualId = OperationTargetHelper.ResolveMemberId(this.operation.Member2, this.memberIdMap, this.operationIdMap)
            });
            libData.WriteEnum(26, ConvertRemainingPart(OperationTargetHelper.GetRemainingPart(this.operation.Member2) ?? ConnectedBy.Flange), TypeValue.CodeBase);
            libData.WriteObject(32, OperationTargetHelper.ToSimple(this.operation.ConnectedTo, this.memberIdMap, this.operationIdMap));
            // The as-cast passes null when ConnectedTo is not a member target. Slot 32 above still
            // receives the simple target form of it.
            libData.WriteObject(3, new SelectOpCmdProp
            {
                ActualId = OperationTargetHelper.ResolveMemberId(this.operation.ConnectedTo as MemberTargetBase, this.memberIdMap, this.operationIdMap)
            });
            libData.WriteObject(4, this.crossSectionProvider.GetCrossSection(this.operation.Profile));
            libData.WriteBool(9, this.operation.ProfileConversely);
            libData.WriteEnum(7, ConvertPosition(this.operation.Position), TypeValue.CodeBase);
            libData.WriteBool(33, this.operation.BehindMemberPlate);
            // Slots 38 and 432 both come from OriginDimensions: MemberPlate gives Workplane here
            // and Plate below, and every other origin gives Member in both.
            libData.WriteEnum(38, ConvertPositionRelatedTo(this.operation.OriginDimensions), TypeValue.CodeBase);
            libData.WriteDouble(39, this.operation.OffsetTop);
            libData.WriteDouble(5, this.operation.Length);
            libData.WriteDouble(6, this.operation.Shift);
            libData.WriteDouble(27, this.operation.Gap);
            libData.WriteEnum(8, ConvertConnectionType(this.operation.ConnectionType), TypeValue.CodeBase);
            libData.WriteBool(10, this.operation.Notch);
            libData.WriteDouble(11, this.operation.NotchOffset);
            // The helper writes MemberWeld straight into libData at slots it chooses, whereas
            // ConnectedToWeld is converted to an object and stored in slot 21.
            WeldDataConverter.ConvertToLibData(this.operation.MemberWeld, libData, this.materialProvider);
            libData.WriteObject(21, WeldDataConverter.ConvertToObject(this.operation.ConnectedToWeld, this.materialProvider));
            libData.WriteBool(12, this.operation.SameBoltsOnLegs);
            // The first grid is written twice, with WorkPlane at offset 0 and WorkPlane2 at offset
            // 2000. Each grid write is followed by the bolt editor write with the same offset.
            BoltGridConverter.ConvertToLibData(this.operation.BoltGrid, libData, this.fastenerProvider, OriginDimensions.WorkPlane, 0);
            BoltGridConverter.ConvertToLibData(this.operation.BoltGrid, libData, this.fastenerProvider, OriginDimensions.WorkPlane2, ShiftIdBoltData3USa);
            FastenerEditorConverter.ConvertBoltEditorToLibData(this.operation.BoltGrid, libData, 0);
            FastenerEditorConverter.ConvertBoltEditorToLibData(this.operation.BoltGrid, libData, ShiftIdBoltData3USa);
            // The second grid is written with WorkPlane at offset 1000 and WorkPlane2 at offset 3000.
            BoltGridConverter.ConvertToLibData(this.operation.BoltGrid2, libData, this.fastenerProvider, OriginDimensions.WorkPlane, ShiftIdBoltData3b);
            BoltGridConverter.ConvertToLibData(this.operation.BoltGrid2, libData, this.fastenerProvider, OriginDimensions.WorkPlane2, ShiftIdBoltData3USb);
            FastenerEditorConverter.ConvertBoltEditorToLibData(this.operation.BoltGrid2, libData, ShiftIdBoltData3b);
            FastenerEditorConverter.ConvertBoltEditorToLibData(this.operation.BoltGrid2, libData, ShiftIdBoltData3USb);
            // The shear settings come from the first grid only; BoltGrid2's values are not
            // written.
            libData.WriteBool(35, this.operation.BoltGrid.Geometry.ShearPlaneInThread);
            libData.WriteEnum(36, ConvertBoltShearType(this.operation.BoltGrid.ShearForceTransfer), TypeValue.CodeBase);
            UniqueType uniqueType = this.operation.OriginDimensions == OriginDimensions.MemberPlate ? UniqueType.Plate : UniqueType.Member;
            libData.WriteEnum(432, uniqueType, TypeValue.CodeBase);

            return result;
        }

        private static CleatConnectionType ConvertConnectionType(ClipAngleConnectionType connectionType) => connectionType switch
        {
            ClipAngleConnectionType.Single => CleatConnectionType.Single,
            ClipAngleConnectionType.Symetric => CleatConnectionType.Symetric,
            ClipAngleConnectionType.Double => CleatConnectionType.Double,
            ClipAngleConnectionType.DoubleStaggered => CleatConnectionType.DoubleStaggered,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectionType)),
        };

        private static PositionCode ConvertPosition(Location location) => location switch
        {
            Location.Top => PositionCode.Top,
            Location.Bottom => PositionCode.Bottom,
            Location.Left => PositionCode.Left,
            Location.Right => PositionCode.Right,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(location)),
        };

        /// <summary>
        /// Only MemberPlate maps to Workplane. Every other origin, including WorkPlane and
        /// WorkPlane2, maps to Member.
        /// </summary>
        private static PositionRelatedTo ConvertPositionRelatedTo(OriginDimensions originDimensions)
        {
            if (originDimensions == OriginDimensions.MemberPlate)
            {
                return PositionRelatedTo.Workplane;
            }

            return PositionRelatedTo.Member;
        }

        private static AddedMemberPartCode ConvertRemainingPart(ConnectedBy connectedBy) => connectedBy switch
        {
            ConnectedBy.Web => AddedMemberPartCode.Web,
            ConnectedBy.Flange => AddedMemberPartCode.Flange,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectedBy)),
        };

        /// <summary>
        /// Returns the id of the member that owns a plate target, or resolves a plain member target
        /// through the helper. Any other target, null included, gives 0, because both type patterns
        /// fail on null.
        /// </summary>
        private int ResolvePlainMemberId(TargetBase target)
        {
            if (target is MemberPlateTarget mpt)
            {
                return this.memberIdMap[mpt.Member.Id];
            }

            if (target is MemberTargetBase memberTarget)
            {
                return OperationTargetHelper.ResolveMemberId(memberTarget, this.memberIdMap, this.operationIdMap);
            }

            return 0;
        }

        /// <summary>
        /// Only the two shear transfer kinds are mapped; any other value throws and stops Convert.
        /// </summary>
        private static BoltShearType ConvertBoltShearType(PrideZa.DataModel.Connection.Grids.BoltShearTransfer shearTransfer) => shearTransfer switch
        {
            PrideZa.DataModel.Connection.Grids.BoltShearTransfer.ThroughFlange => BoltShearType.ThroughFlange,
            PrideZa.DataModel.Connection.Grids.BoltShearTransfer.ThroughPlate => BoltShearType.ThroughPlate,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(shearTransfer)),
        };
    }

    /// <summary>
    /// Wraps a command's default <see cref="SyneLin.WsLib.LibItemData"/> (<c>CreateDefine().InitData</c>),
    /// caches it per UI culture and hands out a deep-cloned copy per call.
    /// </summary>
    internal sealed class CommandDefaults
    {
        /// <summary>
        /// Not called in the constructor but inside GetOrAdd, once per UI culture, to get the
        /// command whose definition supplies the initial data.
        /// </summary>
        private readonly Func<ConModeler.ConnectionPlugIn.ILibCmdItem> _createCommand;
        /// <summary>
        /// Keyed by CultureInfo.CurrentUICulture at the time Copy is called, so each UI culture
        /// keeps its own defaults. If several threads make the first call at once, GetOrAdd may run
        /// the factory more than once, but it keeps only one result.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<System.Globalization.CultureInfo, SyneLin.WsLib.LibItemData> _byUiCulture;

        public CommandDefaults(Func<ConModeler.ConnectionPlugIn.ILibCmdItem> createCommand)
        {
            _createCommand = createCommand;
            _byUiCulture = new System.Collections.Concurrent.ConcurrentDictionary<System.Globalization.CultureInfo, SyneLin.WsLib.LibItemData>();
        }

        /// <summary>
        /// Deep-cloned copy of the default <c>LibItemData</c> for this command, created once per
        /// current UI culture.
        /// </summary>
        public SyneLin.WsLib.LibItemData Copy() =>
            _byUiCulture.GetOrAdd(
                System.Globalization.CultureInfo.CurrentUICulture,
                _ => _createCommand().CreateDefine().InitData)
            .Clone();

        /// <summary>Defaults of the fastener grid command.</summary>
        public static CommandDefaults FastenerGrid { get; } = new CommandDefaults(() => new FastenerGridCmd(new EmptyContextProvider()));

        /// <summary>
        /// Defaults of the general weld command.
        /// </summary>
        public static CommandDefaults GeneralWeld { get; } = new CommandDefaults(() => new GeneralWeldLibCmd2(new EmptyContextProvider()));
    }
}
