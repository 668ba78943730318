/*
 * Builds at runtime the descriptor of the shared common schema file and links it to the message
 * classes written for it. The static constructor assembles a FileDescriptorProto through the
 * SchemaFile helpers and adds one file-level enum and the shared messages. It then hands the bytes
 * to FileDescriptor.FromGeneratedCode, with a type-info tree naming each class, parser and
 * property. Reading Descriptor first runs that constructor, which in turn reads the Any descriptor
 * it depends on.
 */
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using static Zennefen.Api.SchemaFile;
using FieldType = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type;

namespace Zennefen.Api.Common
{
    /// <summary>
    /// The common schema file that the member eccentricity files import, with the messages every
    /// product's service shares: application info, model parameters, object lists and results tables.
    /// The message classes are in Common.cs, NullValue in ProtoEnums.cs.
    /// </summary>
    public static partial class CommonReflection
    {
        /// <summary>
        /// Set once by the static constructor, so every read through Descriptor sees the finished
        /// file.
        /// </summary>
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static CommonReflection()
        {
            // The same array names the dependencies in the file and is passed to Build, so the
            // declared and supplied dependency lists match name for name and in order.
            FileDescriptor[] dependencies = [AnyReflection.Descriptor];
            var file = Create("api/common/common.proto", "api.common", dependencies);
            // File-level enums are paired by position with the enum classes listed first in the
            // type info below, here only NullValue.
            file.EnumType.Add(Enum("NullValue", "NULL_VALUE"));

            // An optional field whose enum is nested in its own message, so the type name spells
            // out the message path.
            var coordinateSystem = Message("CoordinateSystemRepresentation",
                Optional("type", 1, FieldType.Enum, TypeName("api.common.CoordinateSystemRepresentation.CoordinateSystemType")));
            coordinateSystem.EnumType.Add(Enum("CoordinateSystemType",
                "COORDINATE_SYSTEM_TYPE_UNKNOWN", "COORDINATE_SYSTEM_TYPE_GLOBAL", "COORDINATE_SYSTEM_TYPE_MEMBER_LOCAL"));

            // Objects travel packed in Any. An object sent with no number asks for all of its type.
            const string any = ".google.protobuf.Any";

            // A results table holds its column ids, rows of values and numbered columns, as
            // TableDataReader reads them from the wire; a value is one of these kinds.
            var value = Message("Value",
                Field("null_value", 1, FieldType.Enum, TypeName("api.common.NullValue")),
                Field("int_value", 2, FieldType.Int64),
                Field("double_value", 3, FieldType.Double),
                Field("string_value", 4, FieldType.String),
                Field("bool_value", 5, FieldType.Bool),
                Field("enum_value", 6, FieldType.Message, TypeName("api.common.EnumerationId")));
            // All six fields join one oneof, so a Value carries at most one of them; index 0
            // refers to the "kind" declaration added next.
            foreach (var field in value.Field)
            {
                field.OneofIndex = 0;
            }

            // Declared before Add runs, so "kind" holds index 0 and is not shifted by the presence
            // oneofs Add appends; Value has no optional fields, so none are appended to it.
            value.OneofDecl.Add(new OneofDescriptorProto { Name = "kind" });

            // Order matters here: FromGeneratedCode pairs the type-info entries passed to Build
            // with these messages by position.
            Add(file,
                coordinateSystem,
                Message("ApplicationInfo", Field("name", 1, FieldType.String), Field("version", 2, FieldType.String)),
                Message("ModelMainParameters", Field("model_name", 1, FieldType.String), Field("model_path", 2, FieldType.String)),
                Message("GetObjectListRequest", Repeated("objects", 1, FieldType.Message, any), Field("only_selected", 2, FieldType.Bool)),
                Message("ObjectList", Repeated("objects", 1, FieldType.Message, any)),
                Message("TableData",
                    Repeated("column_ids", 1, FieldType.String),
                    Repeated("rows", 2, FieldType.Message, TypeName("api.common.TableRow")),
                    Repeated("columns", 3, FieldType.Message, TypeName("api.common.TableColumn"))),
                Message("TableRow", Repeated("values", 1, FieldType.Message, TypeName("api.common.Value"))),
                Message("TableColumn", Field("id", 1, FieldType.String)),
                value,
                Message("EnumerationId",
                    Field("value", 2, FieldType.Int32), Field("name", 3, FieldType.String), Field("display_text", 4, FieldType.String)));

            // Each entry gives class, parser, field property names and oneof property names.
            // CoordinateSystemRepresentation lists "Type" for its presence oneof and Value lists
            // "Kind" for its declared oneof. The type arrays name the nested enum classes, in the
            // order the enums were added.
            descriptor = Build(file, dependencies,
                new GeneratedClrTypeInfo(new[] { typeof(NullValue) }, null, new GeneratedClrTypeInfo[] {
                    new(typeof(CoordinateSystemRepresentation), CoordinateSystemRepresentation.Parser, new[] { "Type" }, new[] { "Type" }, new[] { typeof(CoordinateSystemRepresentation.Types.CoordinateSystemType) }, null, null),
                    new(typeof(ApplicationInfo), ApplicationInfo.Parser, new[] { "Name", "Version" }, null, null, null, null),
                    new(typeof(ModelMainParameters), ModelMainParameters.Parser, new[] { "ModelName", "ModelPath" }, null, null, null, null),
                    new(typeof(GetObjectListRequest), GetObjectListRequest.Parser, new[] { "Objects", "OnlySelected" }, null, null, null, null),
                    new(typeof(ObjectList), ObjectList.Parser, new[] { "Objects" }, null, null, null, null),
                    new(typeof(TableData), TableData.Parser, new[] { "ColumnIds", "Rows", "Columns" }, null, null, null, null),
                    new(typeof(TableRow), TableRow.Parser, new[] { "Values" }, null, null, null, null),
                    new(typeof(TableColumn), TableColumn.Parser, new[] { "Id" }, null, null, null, null),
                    new(typeof(Value), Value.Parser, new[] { "NullValue", "IntValue", "DoubleValue", "StringValue", "BoolValue", "EnumValue" }, new[] { "Kind" }, null, null, null),
                    new(typeof(EnumerationId), EnumerationId.Parser, new[] { "Value", "Name", "DisplayText" }, null, null, null, null),
                }));
        }
    }
}
