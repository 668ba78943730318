using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using FieldType = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type;
using Label = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Label;

namespace Zennefen.Api;

/// <summary>
/// Writes the schema files whose generated reflection data the part does not hold: the common
/// types, the application services and the objects the link reads beside the generated ones.
/// Their packages sit in the same family as the generated files (the first package segment is read
/// from one of those), so that the generated files find the common types they import, and the
/// server finds the same full names in both.
/// </summary>
internal static class SchemaFile
{
    /// <summary>The first package segment of the generated schema files.</summary>
    private static readonly string Root = Rfem.StructureCore.MemberReflection.Descriptor.Package.Split('.')[0];

    /// <summary>A proto3 file at <c>root/path</c> in package <c>root.package</c>.</summary>
    public static FileDescriptorProto Create(string path, string package, params FileDescriptor[] dependencies)
    {
        var file = new FileDescriptorProto { Name = $"{Root}/{path}", Package = $"{Root}.{package}", Syntax = "proto3" };
        file.Dependency.AddRange(dependencies.Select(d => d.Name));
        return file;
    }

    /// <summary>The file, linked with its dependencies and the generated classes.</summary>
    public static FileDescriptor Build(FileDescriptorProto file, FileDescriptor[] dependencies, GeneratedClrTypeInfo types) =>
        FileDescriptor.FromGeneratedCode(file.ToByteArray(), dependencies, types);

    /// <summary>The full name of one of these types, as a field or method names it: "api.common.TableRow".</summary>
    public static string TypeName(string name) => $".{Root}.{name}";

    /// <summary>
    /// A message with its fields. Each proto3 optional field gets the synthetic oneof that carries
    /// its presence, after the message's own oneofs.
    /// </summary>
    public static DescriptorProto Message(string name, params FieldDescriptorProto[] fields)
    {
        var message = new DescriptorProto { Name = name };
        message.Field.AddRange(fields);
        return message;
    }

    /// <summary>Adds the synthetic oneofs of the optional fields; call once the message's own oneofs are in.</summary>
    private static DescriptorProto WithPresence(DescriptorProto message)
    {
        foreach (var field in message.Field.Where(f => f.Proto3Optional))
        {
            field.OneofIndex = message.OneofDecl.Count;
            message.OneofDecl.Add(new OneofDescriptorProto { Name = "_" + field.Name });
        }

        foreach (var nested in message.NestedType)
        {
            WithPresence(nested);
        }

        return message;
    }

    /// <summary>Adds the messages to the file, with the presence oneofs of their optional fields.</summary>
    public static void Add(FileDescriptorProto file, params DescriptorProto[] messages) =>
        file.MessageType.AddRange(messages.Select(WithPresence));

    /// <summary>A singular field without presence: zero is left off the wire.</summary>
    public static FieldDescriptorProto Field(string name, int number, FieldType type, string typeName = "") =>
        Typed(new() { Name = name, Number = number, Label = Label.Optional, Type = type }, typeName);

    /// <summary>A singular field that tracks presence (proto3 <c>optional</c>).</summary>
    public static FieldDescriptorProto Optional(string name, int number, FieldType type, string typeName = "")
    {
        var field = Field(name, number, type, typeName);
        field.Proto3Optional = true;
        return field;
    }

    public static FieldDescriptorProto Repeated(string name, int number, FieldType type, string typeName = "") =>
        Typed(new() { Name = name, Number = number, Label = Label.Repeated, Type = type }, typeName);

    /// <summary>Names the message or enum type of a field; a scalar field carries no type name at all.</summary>
    private static FieldDescriptorProto Typed(FieldDescriptorProto field, string typeName)
    {
        if (typeName.Length > 0)
        {
            field.TypeName = typeName;
        }

        return field;
    }

    /// <summary>An enum whose values are numbered from zero in the order given.</summary>
    public static EnumDescriptorProto Enum(string name, params string[] values)
    {
        var @enum = new EnumDescriptorProto { Name = name };
        @enum.Value.AddRange(values.Select((value, number) => new EnumValueDescriptorProto { Name = value, Number = number }));
        return @enum;
    }

    /// <summary>
    /// The file of one product ("rfem", "rstab"): its base data, the has-results request and the
    /// service the application serves. Both products have the same shape.
    /// </summary>
    public static FileDescriptorProto Product(string product, FileDescriptor[] dependencies)
    {
        var file = Create($"api/{product}/{product}.proto", $"api.{product}", dependencies);
        var settings = Message("GeneralSettings",
            Field("global_axes_orientation", 1, FieldType.Enum, TypeName($"api.{product}.BaseData.GeneralSettings.GlobalAxesOrientation")),
            Field("local_axes_orientation", 2, FieldType.Enum, TypeName($"api.{product}.BaseData.GeneralSettings.LocalAxesOrientation")));
        settings.EnumType.Add(Enum("GlobalAxesOrientation",
            "GLOBAL_AXES_ORIENTATION_UNKNOWN", "GLOBAL_AXES_ORIENTATION_Z_DOWN", "GLOBAL_AXES_ORIENTATION_Z_UP"));
        settings.EnumType.Add(Enum("LocalAxesOrientation",
            "LOCAL_AXES_ORIENTATION_UNKNOWN", "LOCAL_AXES_ORIENTATION_Y_UP_X_DIRECTION", "LOCAL_AXES_ORIENTATION_Y_UP_Z_DIRECTION",
            "LOCAL_AXES_ORIENTATION_Z_DOWN", "LOCAL_AXES_ORIENTATION_Z_UP"));
        var baseData = Message("BaseData", Field("general_settings", 1, FieldType.Message, TypeName($"api.{product}.BaseData.GeneralSettings")));
        baseData.NestedType.Add(settings);
        Add(file, baseData, Message("HasResultsRequest"));

        const string empty = ".google.protobuf.Empty";
        var service = new ServiceDescriptorProto { Name = "Application" };
        service.Method.Add(Method("get_application_info", empty, TypeName("api.common.ApplicationInfo")));
        service.Method.Add(Method("close_connection", empty, empty));
        service.Method.Add(Method("get_model_main_parameters", empty, TypeName("api.common.ModelMainParameters")));
        service.Method.Add(Method("get_base_data", empty, TypeName($"api.{product}.BaseData")));
        service.Method.Add(Method("has_results", TypeName($"api.{product}.HasResultsRequest"), ".google.protobuf.BoolValue"));
        service.Method.Add(Method("get_object_list", TypeName("api.common.GetObjectListRequest"), TypeName("api.common.ObjectList")));
        service.Method.Add(Method("get_results", TypeName($"api.{product}.results.ResultsQuery"), TypeName("api.common.TableData")));
        file.Service.Add(service);
        return file;
    }

    /// <summary>The results file of one product: the results types, a query and its filters.</summary>
    public static FileDescriptorProto Results(string product)
    {
        var file = Create($"api/{product}/results/results.proto", $"api.{product}.results");
        file.EnumType.Add(Enum("ResultsType", "INVALID_RESULTS_TYPE", "STATIC_ANALYSIS_MEMBERS_INTERNAL_FORCES"));
        Add(file,
            Message("ResultsQuery",
                Field("results_type", 1, FieldType.Enum, TypeName($"api.{product}.results.ResultsType")),
                Repeated("filters", 2, FieldType.Message, TypeName($"api.{product}.results.ResultsFilter"))),
            Message("ResultsFilter",
                Field("column_id", 1, FieldType.String),
                Field("filter_expression", 2, FieldType.String)));
        return file;
    }

    /// <summary>The dependencies of a product file.</summary>
    public static FileDescriptor[] ProductDependencies(FileDescriptor results) =>
        [EmptyReflection.Descriptor, WrappersReflection.Descriptor, Common.CommonReflection.Descriptor, results];

    private static MethodDescriptorProto Method(string name, string input, string output) =>
        new() { Name = name, InputType = input, OutputType = output };
}
