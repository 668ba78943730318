/*
 * Builds the runtime descriptors of the RFEM product file, its results file and the RFEM object
 * files. Each has its own static class whose static constructor writes the file through the
 * SchemaFile helpers and links it to the message classes with FileDescriptor.FromGeneratedCode.
 * The product file imports the results file, so reading RfemReflection.Descriptor first
 * initializes ResultsReflection; the member eccentricity file imports the common file for its
 * coordinate system message. The object files use proto3 optional fields, so each field gets a
 * presence oneof whose property name appears in the type info.
 */
using Google.Protobuf.Reflection;
using static Zennefen.Api.SchemaFile;
using FieldType = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type;

// The RFEM schema files whose generated reflection data the part does not hold. The message
// classes are in the files named after each schema file, ResultsType in ProtoEnums.cs.

namespace Zennefen.Api.Rfem
{
    /// <summary>Base data, the has-results request and the RFEM application service.</summary>
    public static partial class RfemReflection
    {
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        /// <summary>
        /// Product adds BaseData with its nested GeneralSettings, then HasResultsRequest, then the
        /// seven-method Application service. The type info follows the same message order, with
        /// GeneralSettings as BaseData's nested entry.
        /// </summary>
        static RfemReflection()
        {
            // Reading the results descriptor here runs that class's static constructor first; the
            // product file needs it because get_results takes the results query.
            var dependencies = ProductDependencies(Results.ResultsReflection.Descriptor);
            // BaseData's field is not optional, so no oneof names are given. HasResultsRequest has
            // no fields, so its entry names none. The service gets no entry, since the type info
            // has no place for services.
            descriptor = Build(Product("rfem", dependencies), dependencies,
                new GeneratedClrTypeInfo(null, null, new GeneratedClrTypeInfo[] {
                    new(typeof(BaseData), BaseData.Parser, new[] { "GeneralSettings" }, null, null, null, new GeneratedClrTypeInfo[] {
                        new(typeof(BaseData.Types.GeneralSettings), BaseData.Types.GeneralSettings.Parser, new[] { "GlobalAxesOrientation", "LocalAxesOrientation" }, null,
                            new[] { typeof(BaseData.Types.GeneralSettings.Types.GlobalAxesOrientation), typeof(BaseData.Types.GeneralSettings.Types.LocalAxesOrientation) }, null, null) }),
                    new(typeof(HasResultsRequest), HasResultsRequest.Parser, null, null, null, null, null),
                }));
        }
    }
}

namespace Zennefen.Api.Rfem.Results
{
    public static partial class ResultsReflection
    {
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static ResultsReflection()
        {
            // Imports nothing. ResultsType is the one file-level enum, with INVALID_RESULTS_TYPE
            // as 0 and STATIC_ANALYSIS_MEMBERS_INTERNAL_FORCES as 1, and it is paired with the
            // ResultsType class listed first.
            descriptor = Build(SchemaFile.Results("rfem"), [],
                new GeneratedClrTypeInfo(new[] { typeof(ResultsType) }, null, new GeneratedClrTypeInfo[] {
                    new(typeof(ResultsQuery), ResultsQuery.Parser, new[] { "ResultsType", "Filters" }, null, null, null, null),
                    new(typeof(ResultsFilter), ResultsFilter.Parser, new[] { "ColumnId", "FilterExpression" }, null, null, null, null),
                }));
        }
    }
}

namespace Zennefen.Api.Rfem.StructureCore
{
    public static partial class NodeReflection
    {
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static NodeReflection()
        {
            // Global coordinates X, Y and Z.
            var file = Create("api/rfem/structure_core/node.proto", "api.rfem.structure_core");
            // Four optional fields, so Add gives the message four presence oneofs, "_no" through
            // "_coordinate_3", at indices 0 to 3.
            Add(file, Message("Node",
                Optional("no", 1, FieldType.Int32),
                Optional("coordinate_1", 2, FieldType.Double),
                Optional("coordinate_2", 3, FieldType.Double),
                Optional("coordinate_3", 4, FieldType.Double)));
            // The second name list pairs those oneofs with their properties in the same order; it
            // repeats the field names because each oneof wraps a single field.
            descriptor = Build(file, [],
                new GeneratedClrTypeInfo(null, null, new GeneratedClrTypeInfo[] {
                    new(typeof(Node), Node.Parser, new[] { "No", "Coordinate1", "Coordinate2", "Coordinate3" }, new[] { "No", "Coordinate1", "Coordinate2", "Coordinate3" }, null, null, null),
                }));
        }
    }

    public static partial class MaterialReflection
    {
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static MaterialReflection()
        {
            var file = Create("api/rfem/structure_core/material.proto", "api.rfem.structure_core");
            // The enum is nested in Material, so the field's type name runs through the message
            // name.
            var material = Message("Material",
                Optional("no", 1, FieldType.Int32),
                Optional("name", 2, FieldType.String),
                Optional("material_type", 3, FieldType.Enum, TypeName("api.rfem.structure_core.Material.MaterialType")));
            // Numbered 0 to 2 in the order given, so MATERIAL_TYPE_UNKNOWN is the proto3 zero
            // default.
            material.EnumType.Add(Enum("MaterialType", "MATERIAL_TYPE_UNKNOWN", "MATERIAL_TYPE_CONCRETE", "MATERIAL_TYPE_STEEL"));
            Add(file, material);
            descriptor = Build(file, [],
                new GeneratedClrTypeInfo(null, null, new GeneratedClrTypeInfo[] {
                    new(typeof(Material), Material.Parser, new[] { "No", "Name", "MaterialType" }, new[] { "No", "Name", "MaterialType" }, new[] { typeof(Material.Types.MaterialType) }, null, null),
                }));
        }
    }
}

namespace Zennefen.Api.Rfem.Loading
{
    public static partial class LoadCombinationReflection
    {
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static LoadCombinationReflection()
        {
            var file = Create("api/rfem/loading/load_combination.proto", "api.rfem.loading");
            // Two optional fields give two presence oneofs, which is why "No" and "Name" appear a
            // second time in the type info.
            Add(file, Message("LoadCombination", Optional("no", 1, FieldType.Int32), Optional("name", 2, FieldType.String)));
            descriptor = Build(file, [],
                new GeneratedClrTypeInfo(null, null, new GeneratedClrTypeInfo[] {
                    new(typeof(LoadCombination), LoadCombination.Parser, new[] { "No", "Name" }, new[] { "No", "Name" }, null, null, null),
                }));
        }
    }

    public static partial class ResultCombinationReflection
    {
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static ResultCombinationReflection()
        {
            var file = Create("api/rfem/loading/result_combination.proto", "api.rfem.loading");
            // Same shape as LoadCombination: a number and a name, both with presence.
            Add(file, Message("ResultCombination", Optional("no", 1, FieldType.Int32), Optional("name", 2, FieldType.String)));
            descriptor = Build(file, [],
                new GeneratedClrTypeInfo(null, null, new GeneratedClrTypeInfo[] {
                    new(typeof(ResultCombination), ResultCombination.Parser, new[] { "No", "Name" }, new[] { "No", "Name" }, null, null, null),
                }));
        }
    }
}

namespace Zennefen.Api.Rfem.TypesForMembers
{
    /// <summary>The RFEM member eccentricity: the same schema as the RSTAB one.</summary>
    public static partial class MemberEccentricityReflection
    {
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static MemberEccentricityReflection()
        {
            // Imported for CoordinateSystemRepresentation and passed to both Create and Build, so
            // the declared and supplied dependency lists match.
            FileDescriptor[] dependencies = [Common.CommonReflection.Descriptor];
            var file = Create("api/rfem/types_for_members/member_eccentricity.proto", "api.rfem.types_for_members", dependencies);
            // Prefix of the three nested enum names; TypeName then adds the leading dot and the
            // root package segment.
            const string eccentricity = "api.rfem.types_for_members.MemberEccentricity.";
            var message = Message("MemberEccentricity",
                Optional("no", 1, FieldType.Int32),
                Optional("specification_type", 2, FieldType.Enum, TypeName(eccentricity + "SpecificationType")),
                Optional("coordinate_system", 3, FieldType.Message, TypeName("api.common.CoordinateSystemRepresentation")),
                Optional("offset_x", 4, FieldType.Double),
                Optional("offset_y", 5, FieldType.Double),
                Optional("offset_z", 6, FieldType.Double),
                Optional("transverse_offset_active", 7, FieldType.Bool),
                Optional("axial_offset_active", 8, FieldType.Bool),
                Optional("horizontal_cross_section_alignment", 9, FieldType.Enum, TypeName(eccentricity + "HorizontalCrossSectionAlignment")),
                Optional("vertical_cross_section_alignment", 10, FieldType.Enum, TypeName(eccentricity + "VerticalCrossSectionAlignment")));
            // The three nested enums are added in the order their classes are listed in the type
            // info, since they are paired by position.
            message.EnumType.Add(Enum("SpecificationType",
                "SPECIFICATION_TYPE_RELATIVE_TO_SECTION", "SPECIFICATION_TYPE_ABSOLUTE", "SPECIFICATION_TYPE_RELATIVE_AND_ABSOLUTE"));
            message.EnumType.Add(Enum("HorizontalCrossSectionAlignment",
                "HORIZONTAL_CROSS_SECTION_ALIGNMENT_LEFT", "HORIZONTAL_CROSS_SECTION_ALIGNMENT_CENTER", "HORIZONTAL_CROSS_SECTION_ALIGNMENT_RIGHT"));
            message.EnumType.Add(Enum("VerticalCrossSectionAlignment",
                "VERTICAL_CROSS_SECTION_ALIGNMENT_TOP", "VERTICAL_CROSS_SECTION_ALIGNMENT_BOTTOM", "VERTICAL_CROSS_SECTION_ALIGNMENT_CENTER"));
            Add(file, message);
            // One list serves twice: all ten fields are optional, so each has a presence oneof
            // whose property name is the field's own.
            string[] names = ["No", "SpecificationType", "CoordinateSystem", "OffsetX", "OffsetY", "OffsetZ", "TransverseOffsetActive", "AxialOffsetActive", "HorizontalCrossSectionAlignment", "VerticalCrossSectionAlignment"];
            descriptor = Build(file, dependencies,
                new GeneratedClrTypeInfo(null, null, new GeneratedClrTypeInfo[] {
                    new(typeof(MemberEccentricity), MemberEccentricity.Parser, names, names,
                        new[] { typeof(MemberEccentricity.Types.SpecificationType), typeof(MemberEccentricity.Types.HorizontalCrossSectionAlignment), typeof(MemberEccentricity.Types.VerticalCrossSectionAlignment) }, null, null),
                }));
        }
    }
}
