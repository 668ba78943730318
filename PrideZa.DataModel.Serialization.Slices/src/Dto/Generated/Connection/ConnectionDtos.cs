/*
 * Lists the memberwise mappers for the connection domain types, pairing each domain type with its
 * version-1 DTO. Entity types get a MemberwiseEntityMapper and value types a
 * MemberwiseValueMapper. The two kinds come back from separate methods as IEntityDtoMapper and
 * IValueDtoMapper lists. A DTO declared in one of the Connection_*.cs files has no mapper in these
 * lists until it gets an entry in the matching one.
 */
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.Anchors;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Loading;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.PlateEditor;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Serialization.Dto.Connection;
using PrideZa.DataModel.Serialization.Dto.Connection.Anchors;
using PrideZa.DataModel.Serialization.Dto.Connection.FastenerGeometries;
using PrideZa.DataModel.Serialization.Dto.Connection.Fasteners;
using PrideZa.DataModel.Serialization.Dto.Connection.Geometry;
using PrideZa.DataModel.Serialization.Dto.Connection.Grids;
using PrideZa.DataModel.Serialization.Dto.Connection.Loading;
using PrideZa.DataModel.Serialization.Dto.Connection.Operations;
using PrideZa.DataModel.Serialization.Dto.Connection.PlateEditor;
using PrideZa.DataModel.Serialization.Dto.Connection.Positioning;
using PrideZa.DataModel.Serialization.Dto.Connection.Targets;

using PrideZa.DataModel.Serialization.Dto.Memberwise;

namespace PrideZa.DataModel.Serialization.Dto.Memberwise;

/// <summary>The DTOs of the PrideZa.DataModel.Connection types, each mapped member by member; one version each.</summary>
internal static class ConnectionDtos
{
    /// <summary>
    /// Builds a new array of fresh mapper instances on each call, with entries sorted by domain
    /// type name. Each generic pair fixes both sides of one mapping: the domain type and the DTO
    /// whose TypeId names it in storage. Connection is written with global:: because the enclosing
    /// PrideZa.DataModel.Serialization.Dto namespace also holds a Connection namespace, and a bare
    /// Connection here would name that namespace instead of the domain class. Reinforcement is
    /// likewise spelled out in full.
    /// </summary>
    internal static IReadOnlyList<IEntityDtoMapper> EntityMappers() => new IEntityDtoMapper[]
    {
        new MemberwiseEntityMapper<AddedMemberJointPositioning, AddedMemberJointPositioningDto_v1>(),
        new MemberwiseEntityMapper<AddedMemberOnMemberPositioning, AddedMemberOnMemberPositioningDto_v1>(),
        new MemberwiseEntityMapper<AddedMemberOnPlatePositioning, AddedMemberOnPlatePositioningDto_v1>(),
        new MemberwiseEntityMapper<AnalysisLoadEffects, AnalysisLoadEffectsDto_v1>(),
        new MemberwiseEntityMapper<AnchorAssembly, AnchorAssemblyDto_v1>(),
        new MemberwiseEntityMapper<AnchorGrid, AnchorGridDto_v1>(),
        new MemberwiseEntityMapper<AnchorGridOperation, AnchorGridOperationDto_v1>(),
        new MemberwiseEntityMapper<BasePlateOperation, BasePlateOperationDto_v1>(),
        new MemberwiseEntityMapper<BoltAssembly, BoltAssemblyDto_v1>(),
        new MemberwiseEntityMapper<BoltGrid, BoltGridDto_v1>(),
        new MemberwiseEntityMapper<BoltGridOperation, BoltGridOperationDto_v1>(),
        new MemberwiseEntityMapper<ClipAngleOperation, ClipAngleOperationDto_v1>(),
        new MemberwiseEntityMapper<ConcreteBlockPositioning, ConcreteBlockPositioningDto_v1>(),
        new MemberwiseEntityMapper<ConcreteBlockTarget, ConcreteBlockTargetDto_v1>(),
        new MemberwiseEntityMapper<ConnectingPlateOperation, ConnectingPlateOperationDto_v1>(),
        new MemberwiseEntityMapper<global::PrideZa.DataModel.Connection.Connection, ConnectionDto_v1>(),
        new MemberwiseEntityMapper<ContactGridOperation, ContactGridOperationDto_v1>(),
        new MemberwiseEntityMapper<ContactOperation, ContactOperationDto_v1>(),
        new MemberwiseEntityMapper<ContinuousMemberLoad, ContinuousMemberLoadDto_v1>(),
        new MemberwiseEntityMapper<CoordinateSystemPositioning, CoordinateSystemPositioningDto_v1>(),
        new MemberwiseEntityMapper<EndPlateOperation, EndPlateOperationDto_v1>(),
        new MemberwiseEntityMapper<EndedMemberLoad, EndedMemberLoadDto_v1>(),
        new MemberwiseEntityMapper<FoundationBlock, FoundationBlockDto_v1>(),
        new MemberwiseEntityMapper<GeneralAnchor, GeneralAnchorDto_v1>(),
        new MemberwiseEntityMapper<GussetOperation, GussetOperationDto_v1>(),
        new MemberwiseEntityMapper<HeadedStud, HeadedStudDto_v1>(),
        new MemberwiseEntityMapper<HookedAnchor, HookedAnchorDto_v1>(),
        new MemberwiseEntityMapper<JointPositioning, JointPositioningDto_v1>(),
        new MemberwiseEntityMapper<LateralTorsionalRestraintOperation, LateralTorsionalRestraintOperationDto_v1>(),
        new MemberwiseEntityMapper<Load, LoadDto_v1>(),
        new MemberwiseEntityMapper<LoadEffect, LoadEffectDto_v1>(),
        new MemberwiseEntityMapper<Member, MemberDto_v1>(),
        new MemberwiseEntityMapper<MemberLcsPositioning, MemberLcsPositioningDto_v1>(),
        new MemberwiseEntityMapper<MemberPlateReference, MemberPlateReferenceDto_v1>(),
        new MemberwiseEntityMapper<MemberPlateTarget, MemberPlateTargetDto_v1>(),
        new MemberwiseEntityMapper<MemberPositioning, MemberPositioningDto_v1>(),
        new MemberwiseEntityMapper<MemberSpliceOperation, MemberSpliceOperationDto_v1>(),
        new MemberwiseEntityMapper<MemberTarget, MemberTargetDto_v1>(),
        new MemberwiseEntityMapper<NegativeVolumeMemberOperation, NegativeVolumeMemberOperationDto_v1>(),
        new MemberwiseEntityMapper<NegativeVolumeMemberPlateTarget, NegativeVolumeMemberPlateTargetDto_v1>(),
        new MemberwiseEntityMapper<NegativeVolumeMemberTarget, NegativeVolumeMemberTargetDto_v1>(),
        new MemberwiseEntityMapper<NegativeVolumePlateOperation, NegativeVolumePlateOperationDto_v1>(),
        new MemberwiseEntityMapper<OpeningOperation, OpeningOperationDto_v1>(),
        new MemberwiseEntityMapper<Pin, PinDto_v1>(),
        new MemberwiseEntityMapper<PinGrid, PinGridDto_v1>(),
        new MemberwiseEntityMapper<PinGridOperation, PinGridOperationDto_v1>(),
        new MemberwiseEntityMapper<Plate, PlateDto_v1>(),
        new MemberwiseEntityMapper<PlateCutOperation, PlateCutOperationDto_v1>(),
        new MemberwiseEntityMapper<PlateOnPlatePositioning, PlateOnPlatePositioningDto_v1>(),
        new MemberwiseEntityMapper<PlateTarget, PlateTargetDto_v1>(),
        new MemberwiseEntityMapper<Project, ProjectDto_v1>(),
        new MemberwiseEntityMapper<global::PrideZa.DataModel.Connection.Anchors.Reinforcement, ReinforcementDto_v1>(),
        new MemberwiseEntityMapper<RibOperation, RibOperationDto_v1>(),
        new MemberwiseEntityMapper<ShearLug, ShearLugDto_v1>(),
        new MemberwiseEntityMapper<ShearPlateOperation, ShearPlateOperationDto_v1>(),
        new MemberwiseEntityMapper<ShiftedEndPlateOperation, ShiftedEndPlateOperationDto_v1>(),
        new MemberwiseEntityMapper<SpliceOperation, SpliceOperationDto_v1>(),
        new MemberwiseEntityMapper<StiffenerOperation, StiffenerOperationDto_v1>(),
        new MemberwiseEntityMapper<StiffeningMemberOperation, StiffeningMemberOperationDto_v1>(),
        new MemberwiseEntityMapper<StiffeningMemberPlateTarget, StiffeningMemberPlateTargetDto_v1>(),
        new MemberwiseEntityMapper<StiffeningMemberTarget, StiffeningMemberTargetDto_v1>(),
        new MemberwiseEntityMapper<StiffeningPlateOperation, StiffeningPlateOperationDto_v1>(),
        new MemberwiseEntityMapper<StubMemberPlateTarget, StubMemberPlateTargetDto_v1>(),
        new MemberwiseEntityMapper<StubMemberTarget, StubMemberTargetDto_v1>(),
        new MemberwiseEntityMapper<StubOperation, StubOperationDto_v1>(),
        new MemberwiseEntityMapper<ThreadedRod, ThreadedRodDto_v1>(),
        new MemberwiseEntityMapper<TimberConnectingPlateOperation, TimberConnectingPlateOperationDto_v1>(),
        new MemberwiseEntityMapper<TimberGussetMember, TimberGussetMemberDto_v1>(),
        new MemberwiseEntityMapper<TimberGussetOperation, TimberGussetOperationDto_v1>(),
        new MemberwiseEntityMapper<WasherPlateCircular, WasherPlateCircularDto_v1>(),
        new MemberwiseEntityMapper<WasherPlateRectangular, WasherPlateRectangularDto_v1>(),
        new MemberwiseEntityMapper<WidenerOperation, WidenerOperationDto_v1>(),
        new MemberwiseEntityMapper<WorkPlaneOperation, WorkPlaneOperationDto_v1>(),
        new MemberwiseEntityMapper<WorkPlaneTarget, WorkPlaneTargetDto_v1>(),
    };

    /// <summary>
    /// Works the same way for value types: each call returns a fresh array of MemberwiseValueMapper
    /// pairs, sorted by type name. The 3D geometry values are not in this list; they have
    /// hand-written mappers in Geometry3DMappers.
    /// </summary>
    internal static IReadOnlyList<IValueDtoMapper> ValueMappers() => new IValueDtoMapper[]
    {
        new MemberwiseValueMapper<ArcOperation, ArcOperationDto_v1>(),
        new MemberwiseValueMapper<BevelOperation, BevelOperationDto_v1>(),
        new MemberwiseValueMapper<ChamferOperation, ChamferOperationDto_v1>(),
        new MemberwiseValueMapper<FastenerPosition, FastenerPositionDto_v1>(),
        new MemberwiseValueMapper<FastenerPositionWithSlottedHoles, FastenerPositionWithSlottedHolesDto_v1>(),
        new MemberwiseValueMapper<GridPositions, GridPositionsDto_v1>(),
        new MemberwiseValueMapper<HoleOperation, HoleOperationDto_v1>(),
        new MemberwiseValueMapper<NotchOperation, NotchOperationDto_v1>(),
        new MemberwiseValueMapper<OffsetOperation, OffsetOperationDto_v1>(),
        new MemberwiseValueMapper<OrthogonalGeometry, OrthogonalGeometryDto_v1>(),
        new MemberwiseValueMapper<PolarBoltCounts, PolarBoltCountsDto_v1>(),
        new MemberwiseValueMapper<RadialGeometry, RadialGeometryDto_v1>(),
        new MemberwiseValueMapper<ReinforcementPosition, ReinforcementPositionDto_v1>(),
        new MemberwiseValueMapper<RepeatedValue, RepeatedValueDto_v1>(),
        new MemberwiseValueMapper<RoundingOperation, RoundingOperationDto_v1>(),
        new MemberwiseValueMapper<SideOffsets, SideOffsetsDto_v1>(),
        new MemberwiseValueMapper<SlottedHole, SlottedHoleDto_v1>(),
    };
}
