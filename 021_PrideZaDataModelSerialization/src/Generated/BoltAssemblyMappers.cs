using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Serialization.Json;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Generated codec mapper for <c>source-bolt-assembly-chn-by-name</c> v1.</summary>
    internal sealed class BoltAssemblyCHNByNameMapper : IEntityDtoMapper<global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByName, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByNameDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "source-bolt-assembly-chn-by-name";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public global::System.Type DomainType => typeof(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByName);

        /// <inheritdoc />
        public global::System.Type DtoType => typeof(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByNameDto_v1);

        /// <inheritdoc />
        public global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByNameDto_v1 ToDto(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByName source, IDtoCaptureContext context)
        {
            // The by-name record carries only identity and Name, with no dimensions and no
            // material link, which is why WireReferences below has nothing to restore.
            return new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
            };
        }

        /// <inheritdoc />
        public global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByName ToDomain(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByNameDto_v1 source, IDtoRestoreContext context)
        {
            var entity = new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByName()
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // A null Name ends the restore with DtoFormatException naming this type id, so no
                // partly filled entity is returned; SourceIdToken on the line above is copied without
                // any check.
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-assembly-chn-by-name' is missing the required member 'Name'."),
            };
            return entity;
        }

        /// <inheritdoc />
        public void WireReferences(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByName entity, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyCHNByNameDto_v1 source)
        {
            // No reference members.
        }
    }
}
namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Generated codec mapper for <c>source-bolt-assembly-en-by-name</c> v1.</summary>
    internal sealed class BoltAssemblyENByNameMapper : IEntityDtoMapper<global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyENByName, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyENByNameDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "source-bolt-assembly-en-by-name";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public global::System.Type DomainType => typeof(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyENByName);

        /// <inheritdoc />
        public global::System.Type DtoType => typeof(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyENByNameDto_v1);

        /// <inheritdoc />
        public global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyENByNameDto_v1 ToDto(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyENByName source, IDtoCaptureContext context)
        {
            // The record has the same three members as the other by-name mappers, but each mapper
            // has its own copy of this code, so a layout change made in one does not reach the
            // others.
            return new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyENByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
            };
        }

        /// <inheritdoc />
        public global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyENByName ToDomain(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyENByNameDto_v1 source, IDtoRestoreContext context)
        {
            var entity = new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyENByName()
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // The type id in the message tells a failed load which of the by-name record kinds
                // lacked its Name.
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-assembly-en-by-name' is missing the required member 'Name'."),
            };
            return entity;
        }

        /// <inheritdoc />
        public void WireReferences(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyENByName entity, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyENByNameDto_v1 source)
        {
            // No reference members.
        }
    }
}
namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Generated codec mapper for <c>source-bolt-assembly-hkg-by-name</c> v1.</summary>
    internal sealed class BoltAssemblyHKGByNameMapper : IEntityDtoMapper<global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByName, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByNameDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "source-bolt-assembly-hkg-by-name";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public global::System.Type DomainType => typeof(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByName);

        /// <inheritdoc />
        public global::System.Type DtoType => typeof(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByNameDto_v1);

        /// <inheritdoc />
        public global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByNameDto_v1 ToDto(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByName source, IDtoCaptureContext context)
        {
            // Only Id, SourceIdToken and Name are read from the entity; any other members it may
            // have are not written to this record.
            return new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
            };
        }

        /// <inheritdoc />
        public global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByName ToDomain(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByNameDto_v1 source, IDtoRestoreContext context)
        {
            var entity = new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByName()
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // Name is the only required member here, and a null value throws with this mapper's
                // type id in the message instead of producing an entity.
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-assembly-hkg-by-name' is missing the required member 'Name'."),
            };
            return entity;
        }

        /// <inheritdoc />
        public void WireReferences(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByName entity, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyHKGByNameDto_v1 source)
        {
            // No reference members.
        }
    }
}
namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Generated codec mapper for <c>source-bolt-assembly-ind-by-name</c> v1.</summary>
    internal sealed class BoltAssemblyINDByNameMapper : IEntityDtoMapper<global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyINDByName, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyINDByNameDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "source-bolt-assembly-ind-by-name";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public global::System.Type DomainType => typeof(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyINDByName);

        /// <inheritdoc />
        public global::System.Type DtoType => typeof(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyINDByNameDto_v1);

        /// <inheritdoc />
        public global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyINDByNameDto_v1 ToDto(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyINDByName source, IDtoCaptureContext context)
        {
            return new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyINDByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
            };
        }

        /// <inheritdoc />
        public global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyINDByName ToDomain(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyINDByNameDto_v1 source, IDtoRestoreContext context)
        {
            var entity = new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyINDByName()
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // Restoring stops at the first missing required member, and Name is the only one
                // checked, so a record with Id and SourceIdToken but no Name is rejected.
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-assembly-ind-by-name' is missing the required member 'Name'."),
            };
            return entity;
        }

        /// <inheritdoc />
        public void WireReferences(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyINDByName entity, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyINDByNameDto_v1 source)
        {
            // No reference members.
        }
    }
}
namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Generated codec mapper for <c>source-bolt-assembly</c> v1.</summary>
    internal sealed class BoltAssemblyMapper : IEntityDtoMapper<global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssembly, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "source-bolt-assembly";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public global::System.Type DomainType => typeof(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssembly);

        /// <inheritdoc />
        public global::System.Type DtoType => typeof(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyDto_v1);

        /// <inheritdoc />
        public global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyDto_v1 ToDto(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssembly source, IDtoCaptureContext context)
        {
            // The full assembly record carries the bolt dimensions and washer flags as plain
            // values, plus one link, the grade, which is stored as an id.
            return new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
                BoltGrade = source.BoltGrade?.Id,
                Diameter = source.Diameter,
                Borehole = source.Borehole,
                HeadDiameter = source.HeadDiameter,
                DiagonalHeadDiameter = source.DiagonalHeadDiameter,
                HeadHeight = source.HeadHeight,
                GrossArea = source.GrossArea,
                TensileStressArea = source.TensileStressArea,
                NutThickness = source.NutThickness,
                WasherThickness = source.WasherThickness,
                WasherAtHead = source.WasherAtHead,
                WasherAtNut = source.WasherAtNut,
            };
        }

        /// <inheritdoc />
        public global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssembly ToDomain(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyDto_v1 source, IDtoRestoreContext context)
        {
            var entity = new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssembly()
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                // Name is the only checked member of this record, and the numeric members below are
                // copied without validation.
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-assembly' is missing the required member 'Name'."),
                Diameter = source.Diameter,
                Borehole = source.Borehole,
                HeadDiameter = source.HeadDiameter,
                DiagonalHeadDiameter = source.DiagonalHeadDiameter,
                HeadHeight = source.HeadHeight,
                GrossArea = source.GrossArea,
                TensileStressArea = source.TensileStressArea,
                NutThickness = source.NutThickness,
                WasherThickness = source.WasherThickness,
                WasherAtHead = source.WasherAtHead,
                WasherAtNut = source.WasherAtNut,
            };
            return entity;
        }

        /// <inheritdoc />
        public void WireReferences(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssembly entity, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyDto_v1 source)
        {
            // The property pattern matches only a non-null id, so a record without a grade leaves
            // BoltGrade unset instead of failing.
            if (source.BoltGrade is { } __refBoltGrade)
            {
                // The link is set by the property name as a string and by the id, with
                // MaterialBase as the expected type, so renaming the BoltGrade property also means
                // changing this literal.
                global::PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "BoltGrade", __refBoltGrade, typeof(global::PrideZa.DataModel.Source.Materials.MaterialBase));
            }
        }
    }
}
namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Generated codec mapper for <c>source-bolt-assembly-rus-by-name</c> v1.</summary>
    internal sealed class BoltAssemblyRUSByNameMapper : IEntityDtoMapper<global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByName, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByNameDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "source-bolt-assembly-rus-by-name";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public global::System.Type DomainType => typeof(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByName);

        /// <inheritdoc />
        public global::System.Type DtoType => typeof(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByNameDto_v1);

        /// <inheritdoc />
        public global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByNameDto_v1 ToDto(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByName source, IDtoCaptureContext context)
        {
            return new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
            };
        }

        /// <inheritdoc />
        public global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByName ToDomain(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByNameDto_v1 source, IDtoRestoreContext context)
        {
            var entity = new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByName()
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-assembly-rus-by-name' is missing the required member 'Name'."),
            };
            return entity;
        }

        /// <inheritdoc />
        public void WireReferences(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByName entity, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyRUSByNameDto_v1 source)
        {
            // No reference members.
        }
    }
}
namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Generated codec mapper for <c>source-bolt-assembly-usa-by-name</c> v1.</summary>
    internal sealed class BoltAssemblyUSAByNameMapper : IEntityDtoMapper<global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByName, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByNameDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "source-bolt-assembly-usa-by-name";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public global::System.Type DomainType => typeof(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByName);

        /// <inheritdoc />
        public global::System.Type DtoType => typeof(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByNameDto_v1);

        /// <inheritdoc />
        public global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByNameDto_v1 ToDto(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByName source, IDtoCaptureContext context)
        {
            return new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByNameDto_v1
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name,
            };
        }

        /// <inheritdoc />
        public global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByName ToDomain(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByNameDto_v1 source, IDtoRestoreContext context)
        {
            var entity = new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByName()
            {
                Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-assembly-usa-by-name' is missing the required member 'Name'."),
            };
            return entity;
        }

        /// <inheritdoc />
        public void WireReferences(global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByName entity, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.BoltAssemblyUSAByNameDto_v1 source)
        {
            // No reference members.
        }
    }
}
namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Generated codec mapper for <c>source-bolt-grid</c> v1.</summary>
    internal sealed class BoltGridMapper : IEntityDtoMapper<global::PrideZa.DataModel.Source.Physical.Entities.BoltGrid, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.BoltGridDto_v1>
    {
        /// <inheritdoc />
        public string TypeId => "source-bolt-grid";

        /// <inheritdoc />
        public int Version => 1;

        /// <inheritdoc />
        public global::System.Type DomainType => typeof(global::PrideZa.DataModel.Source.Physical.Entities.BoltGrid);

        /// <inheritdoc />
        public global::System.Type DtoType => typeof(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.BoltGridDto_v1);

        /// <inheritdoc />
        public global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.BoltGridDto_v1 ToDto(global::PrideZa.DataModel.Source.Physical.Entities.BoltGrid source, IDtoCaptureContext context)
        {
            // The record is filled one statement at a time, with loops converting the two
            // collections below.
            var __dto = new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.BoltGridDto_v1();
            __dto.Id = source.Id;
            __dto.ShearInThread = source.ShearInThread;
            __dto.BoltInteraction = source.BoltInteraction;
            // Only the assembly's Id is stored, or null when the grid has none, and none of the
            // assembly's own values are written into the grid record.
            __dto.BoltAssembly = source.BoltAssembly?.Id;
            __dto.SourceId = source.SourceId;
            __dto.OriginalModelId = source.OriginalModelId;
            __dto.Name = source.Name;
            // The local coordinate system goes through context.ToValueDto, the same conversion
            // used for each position below, so the capture context decides the geometry format,
            // not this mapper.
            __dto.LCS = context.ToValueDto(source.LCS);
            System.Collections.Generic.List<global::PrideZa.DataModel.Serialization.ValueDto> __listPositions = new System.Collections.Generic.List<global::PrideZa.DataModel.Serialization.ValueDto>();
            foreach (var __item in source.Positions)
            {
                __listPositions.Add(context.ToValueDto(__item));
            }
            __dto.Positions = __listPositions;
            // Connected parts are reduced to their Guid ids in their existing order, and their own
            // data is not written here.
            System.Collections.Generic.List<global::System.Guid> __listConnectedParts = new System.Collections.Generic.List<global::System.Guid>();
            foreach (var __item in source.ConnectedParts)
            {
                __listConnectedParts.Add(__item.Id);
            }
            __dto.ConnectedParts = __listConnectedParts;
            __dto.Length = source.Length;
            return __dto;
        }

        /// <inheritdoc />
        public global::PrideZa.DataModel.Source.Physical.Entities.BoltGrid ToDomain(global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.BoltGridDto_v1 source, IDtoRestoreContext context)
        {
            // Positions are rebuilt into a Point3D list before the entity is created and are
            // attached to it further down.
            var __listMaterializedPositions = new System.Collections.Generic.List<global::PrideZa.DataModel.Common.Geometry3D.Point3D>();
            // A null Positions list in the record gives an empty list rather than an error, unlike
            // a null Name.
            if (source.Positions != null)
            {
                for (int __i = 0; __i < source.Positions.Count; __i++)
                {
                    // DtoRead.Element is given the type id, the member name and the index __i
                    // together with the value, which identifies the element being read; for the
                    // third point the index passed is 2.
                    __listMaterializedPositions.Add(DtoRead.Element<global::PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.Positions[__i], "source-bolt-grid", "Positions", __i));
                }
            }
            // Starting from EntityList.Empty means a record with no ConnectedParts still gives the
            // entity an empty list rather than null.
            var __setMaterializedConnectedParts = PrideZa.DataModel.Collections.EntityList<PrideZa.DataModel.Entity>.Empty;
            if (source.ConnectedParts != null)
            {
                foreach (var __itemId in source.ConnectedParts)
                {
                    // AddReference returns the list to keep, so the result is reassigned on each
                    // step and dropping that assignment would lose the id; each id is added as a
                    // reference typed as Entity, not as a looked-up entity.
                    __setMaterializedConnectedParts = __setMaterializedConnectedParts.AddReference(__itemId, typeof(global::PrideZa.DataModel.Entity));
                }
            }
            var entity = new global::PrideZa.DataModel.Source.Physical.Entities.BoltGrid()
            {
                Id = source.Id,
                ShearInThread = source.ShearInThread,
                BoltInteraction = source.BoltInteraction,
                SourceId = source.SourceId,
                OriginalModelId = source.OriginalModelId,
                // Name is checked before LCS is read, so a record that lacks both fails on Name first.
                Name = source.Name ?? throw new DtoFormatException("'source-bolt-grid' is missing the required member 'Name'."),
                // LCS is read through DtoRead.Value with the type id and member name, which is the
                // counterpart of context.ToValueDto in ToDto.
                LCS = DtoRead.Value<global::PrideZa.DataModel.Common.Geometry3D.LocalCoordinateSystem>(context, source.LCS, "source-bolt-grid", "LCS"),
                Positions = __listMaterializedPositions,
                ConnectedParts = __setMaterializedConnectedParts,
                Length = source.Length,
            };
            return entity;
        }

        /// <inheritdoc />
        public void WireReferences(global::PrideZa.DataModel.Source.Physical.Entities.BoltGrid entity, global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.BoltGridDto_v1 source)
        {
            // Only a non-null BoltAssembly id is wired, so a grid without an assembly keeps the
            // property unset and no error is raised.
            if (source.BoltAssembly is { } __refBoltAssembly)
            {
                // The expected type here is the general Entity rather than a bolt assembly class,
                // and the literal "BoltAssembly" has to match the entity's property name.
                global::PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "BoltAssembly", __refBoltAssembly, typeof(global::PrideZa.DataModel.Entity));
            }
        }
    }
}
