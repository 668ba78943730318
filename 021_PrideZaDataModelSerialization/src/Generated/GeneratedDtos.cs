#pragma warning disable CS8618
#pragma warning disable RS0016
#pragma warning disable format
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.Source.Physical;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Holds the three tables the slice hands out. Every call allocates new arrays, so nothing is
    /// shared between calls.
    /// </summary>
    internal static class GeneratedDtos
    {
        /// <summary>
        /// Pairs each stored type id and version with its DTO class. Ids are unique except
        /// "source-model-physical" and "weld", which each appear at versions 1 and 2. Their version
        /// 1 entries are the only ones passing false as the last argument, and those are the
        /// versions the slice's migrations upgrade from. Every other id has only version 1, passing
        /// true.
        /// </summary>
        internal static IReadOnlyList<DtoTypeRegistration> Registrations()
        {
            // Entries are sorted by type id and then by version. The "source-weld-intermittent"
            // and "source-weld-line" entries are registered here like the rest, but their mappers
            // come from ValueMappers, not EntityMappers.
            return new DtoTypeRegistration[] {
                new DtoTypeRegistration("cut-by-member", 1, typeof(CutByMemberDto_v1), true),
                new DtoTypeRegistration("cut-by-plate", 1, typeof(CutByPlateDto_v1), true),
                new DtoTypeRegistration("cut-by-work-plane", 1, typeof(CutByWorkPlaneDto_v1), true),
                new DtoTypeRegistration("reinforcement-cast-in-place", 1, typeof(ReinforcementCastInPlaceDto_v1), true),
                new DtoTypeRegistration("reinforcement-post-installed", 1, typeof(ReinforcementPostInstalledDto_v1), true),
                new DtoTypeRegistration("solid-block-general", 1, typeof(SolidBlockGeneralDto_v1), true),
                new DtoTypeRegistration("solid-block-parametric", 1, typeof(SolidBlockParametricDto_v1), true),
                new DtoTypeRegistration("source-anchor-grid", 1, typeof(AnchorGridDto_v1), true),
                new DtoTypeRegistration("source-bolt-assembly", 1, typeof(BoltAssemblyDto_v1), true),
                new DtoTypeRegistration("source-bolt-assembly-aus-by-name", 1, typeof(BoltAssemblyAUSByNameDto_v1), true),
                new DtoTypeRegistration("source-bolt-assembly-can-by-name", 1, typeof(BoltAssemblyCANByNameDto_v1), true),
                new DtoTypeRegistration("source-bolt-assembly-chn-by-name", 1, typeof(BoltAssemblyCHNByNameDto_v1), true),
                new DtoTypeRegistration("source-bolt-assembly-en-by-name", 1, typeof(BoltAssemblyENByNameDto_v1), true),
                new DtoTypeRegistration("source-bolt-assembly-hkg-by-name", 1, typeof(BoltAssemblyHKGByNameDto_v1), true),
                new DtoTypeRegistration("source-bolt-assembly-ind-by-name", 1, typeof(BoltAssemblyINDByNameDto_v1), true),
                new DtoTypeRegistration("source-bolt-assembly-rus-by-name", 1, typeof(BoltAssemblyRUSByNameDto_v1), true),
                new DtoTypeRegistration("source-bolt-assembly-usa-by-name", 1, typeof(BoltAssemblyUSAByNameDto_v1), true),
                new DtoTypeRegistration("source-bolt-grid", 1, typeof(BoltGridDto_v1), true),
                new DtoTypeRegistration("source-connection-point", 1, typeof(SourceConnectionPointDto_v1), true),
                new DtoTypeRegistration("source-headed-stud", 1, typeof(HeadedStudDto_v1), true),
                new DtoTypeRegistration("source-member", 1, typeof(MemberDto_v1), true),
                new DtoTypeRegistration("source-member-segment", 1, typeof(MemberSegmentDto_v1), true),
                new DtoTypeRegistration("source-model-physical", 1, typeof(SourceModelPhysicalDto_v1), false),
                new DtoTypeRegistration("source-model-physical", 2, typeof(SourceModelPhysicalDto_v2), true),
                new DtoTypeRegistration("source-pin", 1, typeof(PinDto_v1), true),
                new DtoTypeRegistration("source-pin-aus-by-name", 1, typeof(PinAUSByNameDto_v1), true),
                new DtoTypeRegistration("source-pin-can-by-name", 1, typeof(PinCANByNameDto_v1), true),
                new DtoTypeRegistration("source-pin-chn-by-name", 1, typeof(PinCHNByNameDto_v1), true),
                new DtoTypeRegistration("source-pin-en-by-name", 1, typeof(PinENByNameDto_v1), true),
                new DtoTypeRegistration("source-pin-grid", 1, typeof(PinGridDto_v1), true),
                new DtoTypeRegistration("source-pin-hkg-by-name", 1, typeof(PinHKGByNameDto_v1), true),
                new DtoTypeRegistration("source-pin-ind-by-name", 1, typeof(PinINDByNameDto_v1), true),
                new DtoTypeRegistration("source-pin-rus-by-name", 1, typeof(PinRUSByNameDto_v1), true),
                new DtoTypeRegistration("source-pin-usa-by-name", 1, typeof(PinUSAByNameDto_v1), true),
                new DtoTypeRegistration("source-plate", 1, typeof(PlateDto_v1), true),
                new DtoTypeRegistration("source-threaded-rod", 1, typeof(ThreadedRodDto_v1), true),
                new DtoTypeRegistration("source-threaded-rod-aus-by-name", 1, typeof(ThreadedRodAUSByNameDto_v1), true),
                new DtoTypeRegistration("source-threaded-rod-can-by-name", 1, typeof(ThreadedRodCANByNameDto_v1), true),
                new DtoTypeRegistration("source-threaded-rod-chn-by-name", 1, typeof(ThreadedRodCHNByNameDto_v1), true),
                new DtoTypeRegistration("source-threaded-rod-en-by-name", 1, typeof(ThreadedRodENByNameDto_v1), true),
                new DtoTypeRegistration("source-threaded-rod-hkg-by-name", 1, typeof(ThreadedRodHKGByNameDto_v1), true),
                new DtoTypeRegistration("source-threaded-rod-ind-by-name", 1, typeof(ThreadedRodINDByNameDto_v1), true),
                new DtoTypeRegistration("source-threaded-rod-rus-by-name", 1, typeof(ThreadedRodRUSByNameDto_v1), true),
                new DtoTypeRegistration("source-threaded-rod-usa-by-name", 1, typeof(ThreadedRodUSAByNameDto_v1), true),
                new DtoTypeRegistration("source-weld-intermittent", 1, typeof(WeldIntermittentDto_v1), true),
                new DtoTypeRegistration("source-weld-line", 1, typeof(WeldLineDto_v1), true),
                new DtoTypeRegistration("washer-plate", 1, typeof(WasherPlateDto_v1), true),
                new DtoTypeRegistration("washer-plate-aus-by-name", 1, typeof(WasherPlateAUSByNameDto_v1), true),
                new DtoTypeRegistration("washer-plate-can-by-name", 1, typeof(WasherPlateCANByNameDto_v1), true),
                new DtoTypeRegistration("washer-plate-chn-by-name", 1, typeof(WasherPlateCHNByNameDto_v1), true),
                new DtoTypeRegistration("washer-plate-en-by-name", 1, typeof(WasherPlateENByNameDto_v1), true),
                new DtoTypeRegistration("washer-plate-hkg-by-name", 1, typeof(WasherPlateHKGByNameDto_v1), true),
                new DtoTypeRegistration("washer-plate-ind-by-name", 1, typeof(WasherPlateINDByNameDto_v1), true),
                new DtoTypeRegistration("washer-plate-rus-by-name", 1, typeof(WasherPlateRUSByNameDto_v1), true),
                new DtoTypeRegistration("washer-plate-usa-by-name", 1, typeof(WasherPlateUSAByNameDto_v1), true),
                new DtoTypeRegistration("weld", 1, typeof(WeldDto_v1), false),
                new DtoTypeRegistration("weld", 2, typeof(WeldDto_v2), true),
                new DtoTypeRegistration("work-plane", 1, typeof(WorkPlaneDto_v1), true),
            };
        }

        /// <summary>
        /// Lists one entity mapper per stored entity type, in the same order as Registrations.
        /// "source-model-physical" and "weld" get a single mapper each although both are registered
        /// at two versions. The two weld value types are absent here because ValueMappers covers
        /// them.
        /// </summary>
        internal static IReadOnlyList<IEntityDtoMapper> EntityMappers()
        {
            return new IEntityDtoMapper[] {
                new CutByMemberMapper(),
                new CutByPlateMapper(),
                new CutByWorkPlaneMapper(),
                new ReinforcementCastInPlaceMapper(),
                new ReinforcementPostInstalledMapper(),
                new SolidBlockGeneralMapper(),
                new SolidBlockParametricMapper(),
                new AnchorGridMapper(),
                new BoltAssemblyMapper(),
                new BoltAssemblyAUSByNameMapper(),
                new BoltAssemblyCANByNameMapper(),
                new BoltAssemblyCHNByNameMapper(),
                new BoltAssemblyENByNameMapper(),
                new BoltAssemblyHKGByNameMapper(),
                new BoltAssemblyINDByNameMapper(),
                new BoltAssemblyRUSByNameMapper(),
                new BoltAssemblyUSAByNameMapper(),
                new BoltGridMapper(),
                new SourceConnectionPointMapper(),
                new HeadedStudMapper(),
                new MemberMapper(),
                new MemberSegmentMapper(),
                new SourceModelPhysicalMapper(),
                new PinMapper(),
                new PinAUSByNameMapper(),
                new PinCANByNameMapper(),
                new PinCHNByNameMapper(),
                new PinENByNameMapper(),
                new PinGridMapper(),
                new PinHKGByNameMapper(),
                new PinINDByNameMapper(),
                new PinRUSByNameMapper(),
                new PinUSAByNameMapper(),
                new PlateMapper(),
                new ThreadedRodMapper(),
                new ThreadedRodAUSByNameMapper(),
                new ThreadedRodCANByNameMapper(),
                new ThreadedRodCHNByNameMapper(),
                new ThreadedRodENByNameMapper(),
                new ThreadedRodHKGByNameMapper(),
                new ThreadedRodINDByNameMapper(),
                new ThreadedRodRUSByNameMapper(),
                new ThreadedRodUSAByNameMapper(),
                new WasherPlateMapper(),
                new WasherPlateAUSByNameMapper(),
                new WasherPlateCANByNameMapper(),
                new WasherPlateCHNByNameMapper(),
                new WasherPlateENByNameMapper(),
                new WasherPlateHKGByNameMapper(),
                new WasherPlateINDByNameMapper(),
                new WasherPlateRUSByNameMapper(),
                new WasherPlateUSAByNameMapper(),
                new WeldMapper(),
                new WorkPlaneMapper(),
            };
        }

        /// <summary>
        /// Lists mappers for the two weld registrations that are handled as value DTOs rather than
        /// entity DTOs.
        /// </summary>
        internal static IReadOnlyList<IValueDtoMapper> ValueMappers()
        {
            return new IValueDtoMapper[] {
                new WeldIntermittentMapper(),
                new WeldLineMapper(),
            };
        }
    }

    /// <summary>
    /// TypeId, Version, DomainType and DtoType repeat the "source-anchor-grid" entry in
    /// Registrations.
    /// </summary>
    internal sealed class AnchorGridMapper : IEntityDtoMapper<AnchorGrid, AnchorGridDto_v1>
    {
        public string TypeId => "source-anchor-grid";
        public int Version => 1;
        public Type DomainType => typeof(AnchorGrid);
        public Type DtoType => typeof(AnchorGridDto_v1);

        /// <summary>
        /// Plain members are copied as they are. SolidBlock and AnchorAssembly are stored as their
        /// Guid ids, or null when unset, and LCS is converted to a value DTO through the capture
        /// context.
        /// </summary>
        public AnchorGridDto_v1 ToDto(AnchorGrid source, IDtoCaptureContext context)
        {
            var dto = new AnchorGridDto_v1 {
                Id = source.Id,
                ShearInThread = source.ShearInThread,
                SolidBlock = source.SolidBlock?.Id,
                AnchoringLength = source.AnchoringLength,
                AnchorAssembly = source.AnchorAssembly?.Id,
                SourceId = source.SourceId,
                OriginalModelId = source.OriginalModelId,
                Name = source.Name,
                LCS = context.ToValueDto(source.LCS),
            };
            // Each position becomes its own value DTO in list order, so on load index 2 reads back
            // the third point.
            var positions__0 = new List<ValueDto>();
            foreach (var item__1 in source.Positions) {
                positions__0.Add(context.ToValueDto(item__1));
            }
            dto.Positions = positions__0;
            // Only the id of each connected part is written, not the part itself.
            var connectedParts__2 = new List<Guid>();
            foreach (var item__3 in source.ConnectedParts) {
                connectedParts__2.Add(item__3.Id);
            }
            dto.ConnectedParts = connectedParts__2;
            dto.Length = source.Length;
            return dto;
        }

        /// <summary>
        /// Builds the grid from its DTO alone and leaves SolidBlock and AnchorAssembly unset.
        /// WireReferences fills those in afterwards on the returned entity.
        /// </summary>
        public AnchorGrid ToDomain(AnchorGridDto_v1 source, IDtoRestoreContext context)
        {
            // A null Positions list gives an empty list rather than an error. Each element is read
            // together with the type id, member name and index, so the third point is read as
            // ("source-anchor-grid", "Positions", 2).
            var positions__4 = new List<Point3D>();
            if (source.Positions != null) {
                for (int i__5 = 0; i__5 < source.Positions.Count; i__5++) {
                    positions__4.Add(DtoRead.Element<Point3D>(context, source.Positions[i__5], "source-anchor-grid", "Positions", i__5));
                }
            }
            // Starts from Empty and stays Empty when ConnectedParts is null.
            var connectedParts__6 = EntityList<Entity>.Empty;
            if (source.ConnectedParts != null) {
                foreach (var id in source.ConnectedParts) {
                    // The list returned by AddReference is assigned back each time, so the list
                    // grows by one id per stored entry. Each id is added with the base type
                    // Entity.
                    connectedParts__6 = connectedParts__6.AddReference(id, typeof(Entity));
                }
            }
            // Neither reference property is assigned anywhere in this method.
            var domain = new AnchorGrid {
                Id = source.Id,
                ShearInThread = source.ShearInThread,
                AnchoringLength = source.AnchoringLength,
                SourceId = source.SourceId,
                OriginalModelId = source.OriginalModelId,
                // Name is the only member checked for presence. A null Name throws DtoFormatException
                // that names the type id, and no other member is checked this way.
                Name = source.Name ?? throw new DtoFormatException("'source-anchor-grid' is missing the required member 'Name'."),
                // LCS is read through the restore context as one value under the same type id, with
                // "LCS" as the member name, unlike Positions, which is read element by element.
                LCS = DtoRead.Value<LocalCoordinateSystem>(context, source.LCS, "source-anchor-grid", "LCS"),
                Positions = positions__4,
                ConnectedParts = connectedParts__6,
                Length = source.Length,
            };
            return domain;
        }

        public void WireReferences(AnchorGrid entity, AnchorGridDto_v1 source)
        {
            if (source.SolidBlock.HasValue) {
                var id = source.SolidBlock.Value;
                EntityRestore.SetReferenceById(entity, "SolidBlock", id, typeof(SolidBlock));
            }
            // The expected type passed for AnchorAssembly is AnchorAssemblyBase rather than a
            // concrete assembly class.
            if (source.AnchorAssembly.HasValue) {
                var id = source.AnchorAssembly.Value;
                EntityRestore.SetReferenceById(entity, "AnchorAssembly", id, typeof(AnchorAssemblyBase));
            }
        }
    }

    /// <summary>
    /// Stores only Id, SourceIdToken and Name. The DTO holds no reference ids, so WireReferences
    /// has nothing to do.
    /// </summary>
    internal sealed class BoltAssemblyAUSByNameMapper : IEntityDtoMapper<BoltAssemblyAUSByName, BoltAssemblyAUSByNameDto_v1>
    {
        public string TypeId => "source-bolt-assembly-aus-by-name";
        public int Version => 1;
        public Type DomainType => typeof(BoltAssemblyAUSByName);
        public Type DtoType => typeof(BoltAssemblyAUSByNameDto_v1);

        public BoltAssemblyAUSByNameDto_v1 ToDto(BoltAssemblyAUSByName source, IDtoCaptureContext context)
        {
            // Nothing here goes through the capture context, because every stored member is a
            // plain property.
            return new BoltAssemblyAUSByNameDto_v1 {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
            };
        }

        /// <summary>
        /// Sets Id in the initializer and copies SourceIdToken without any check.
        /// </summary>
        public BoltAssemblyAUSByName ToDomain(BoltAssemblyAUSByNameDto_v1 source, IDtoRestoreContext context)
        {
            var domain = new BoltAssemblyAUSByName {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // A null Name throws DtoFormatException naming "source-bolt-assembly-aus-by-name". No
                // other member is validated.
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-assembly-aus-by-name' is missing the required member 'Name'."),
            };
            return domain;
        }

        public void WireReferences(BoltAssemblyAUSByName entity, BoltAssemblyAUSByNameDto_v1 source)
        {
        }
    }

    /// <summary>
    /// Has the same shape as BoltAssemblyAUSByNameMapper. Only the domain and DTO types differ,
    /// along with the "source-bolt-assembly-can-by-name" id used as TypeId and in the missing-Name
    /// message.
    /// </summary>
    internal sealed class BoltAssemblyCANByNameMapper : IEntityDtoMapper<BoltAssemblyCANByName, BoltAssemblyCANByNameDto_v1>
    {
        public string TypeId => "source-bolt-assembly-can-by-name";
        public int Version => 1;
        public Type DomainType => typeof(BoltAssemblyCANByName);
        public Type DtoType => typeof(BoltAssemblyCANByNameDto_v1);

        public BoltAssemblyCANByNameDto_v1 ToDto(BoltAssemblyCANByName source, IDtoCaptureContext context)
        {
            return new BoltAssemblyCANByNameDto_v1 {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
            };
        }

        public BoltAssemblyCANByName ToDomain(BoltAssemblyCANByNameDto_v1 source, IDtoRestoreContext context)
        {
            var domain = new BoltAssemblyCANByName {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // A null Name is rejected the same way as in the AUS mapper, with this type's id in
                // the message.
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-assembly-can-by-name' is missing the required member 'Name'."),
            };
            return domain;
        }

        /// <summary>
        /// Left empty because BoltAssemblyCANByNameDto_v1 carries no reference ids to resolve.
        /// </summary>
        public void WireReferences(BoltAssemblyCANByName entity, BoltAssemblyCANByNameDto_v1 source)
        {
        }
    }
}
