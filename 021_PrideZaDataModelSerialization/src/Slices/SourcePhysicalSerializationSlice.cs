/*
 * Bundles the physical-model serialization pieces into one ISerializationSlice. Its registrations,
 * entity mappers and value mappers come straight from GeneratedDtos, and SliceAssembly reports the
 * assembly that contains this class.
 */
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Migrations;
using System.Collections.Generic;
using System.Reflection;

namespace PrideZa.DataModel.Serialization.Slices
{
    public sealed class SourcePhysicalSerializationSlice : ISerializationSlice
    {
        public Assembly SliceAssembly => typeof(SourcePhysicalSerializationSlice).Assembly;

        public IReadOnlyList<DtoTypeRegistration> Registrations()
        {
            return GeneratedDtos.Registrations();
        }

        public IReadOnlyList<IEntityDtoMapper> EntityMappers()
        {
            return GeneratedDtos.EntityMappers();
        }

        public IReadOnlyList<IValueDtoMapper> ValueMappers()
        {
            return GeneratedDtos.ValueMappers();
        }

        /// <summary>
        /// Both migrations start from version 1, matching the two type ids registered with false at
        /// version 1 in GeneratedDtos.
        /// </summary>
        public IReadOnlyList<IDtoMigration> Migrations()
        {
            return new IDtoMigration[] {
                new SourceModelPhysicalDtoV1ToV2Migration(),
                new WeldDtoV1ToV2Migration(),
            };
        }
    }
}
