/*
 * Tests SchemaMap, which rewrites protobuf bytes between the contract's descriptors and a server
 * layout that uses the same names but other field and enum numbers, and ContractService, which
 * looks up declared methods. The contract is built once from descriptor protos. Each test takes a
 * fresh server layout from Server(), edits it, and turns it into a ServerSchema through Parse.
 * Wire bytes for both sides are written by hand through Bytes, with the same writer calls and only
 * the numbers changed, so the tests can compare whole byte arrays in both directions.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using PrideZa.ZensaRel;
using Xunit;
using FieldType = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type;
using Label = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Label;

namespace Backend.Tests;

/// <summary>
/// Ours and Server() give the same names different numbers: no 1→7, kind 2→3, section 3→1, extra
/// 4→20 and kinds 5→9. Section's width and name swap 1 and 2, and KIND_STEEL and KIND_TIMBER swap 1
/// and 2. Server() is a method so that each test gets its own proto to change.
/// </summary>
public class Part065ZensaRelTests
{
    // Our contract: Beam { int32 no = 1; Kind kind = 2; Section section = 3; Any extra = 4; repeated Kind kinds = 5; }
    //               Section { double width = 1; string name = 2; }  Kind { NONE, STEEL, TIMBER }
    private static readonly FileDescriptor Ours = Build(File(
        Message("Beam", F("no", 1, FieldType.Int32), F("kind", 2, FieldType.Enum, ".t.Kind"), F("section", 3, FieldType.Message, ".t.Section"),
            F("extra", 4, FieldType.Message, ".google.protobuf.Any"), F("kinds", 5, FieldType.Enum, ".t.Kind", repeated: true)),
        Message("Section", F("width", 1, FieldType.Double), F("name", 2, FieldType.String)),
        Enum("Kind", ("KIND_NONE", 0), ("KIND_STEEL", 1), ("KIND_TIMBER", 2))));

    // The server's layout of the same names: other field numbers, other enum numbers, a field and a value of its own.
    private static FileDescriptorProto Server() => File(
        Message("Beam", F("section", 1, FieldType.Message, ".t.Section"), F("server_only", 2, FieldType.Int32), F("kind", 3, FieldType.Enum, ".t.Kind"),
            F("no", 7, FieldType.Int32), F("kinds", 9, FieldType.Enum, ".t.Kind", repeated: true), F("extra", 20, FieldType.Message, ".google.protobuf.Any")),
        Message("Section", F("name", 1, FieldType.String), F("width", 2, FieldType.Double)),
        Enum("Kind", ("KIND_NONE", 0), ("KIND_TIMBER", 1), ("KIND_STEEL", 2), ("KIND_CONCRETE", 3)));

    /// <summary>
    /// Index 0 is Beam because File keeps the order of the messages it is given.
    /// </summary>
    private static MessageDescriptor Beam => Ours.MessageTypes[0];

    [Fact]
    public void SchemaMap_translates_fields_enums_and_packed_messages_both_ways()
    {
        // Only Beam is passed as a root, yet the assertions below need Section and Kind translated
        // too, so they are reached through Beam's fields.
        var map = SchemaMap.Build([Beam], Parse(Server()), new SchemaCompatibility());

        // The arguments are the field numbers for width and name: section(1, 2) is the contract's
        // layout and section(2, 1) is the server's.
        byte[] section(int widthField, int nameField) => Bytes(o =>
        {
            // Written in the order of our fields, as translation keeps the order of the input.
            o.WriteTag(widthField, WireFormat.WireType.Fixed64); o.WriteDouble(2.5);
            o.WriteTag(nameField, WireFormat.WireType.LengthDelimited); o.WriteString("IPE");
        });
        // The Any names t.Section, and the server bytes below hold section(2, 1) inside it, so
        // translation also rewrites the packed Section inside the Any value.
        byte[] any(byte[] value) => new Any { TypeUrl = "type.googleapis.com/t.Section", Value = ByteString.CopyFrom(value) }.ToByteArray();
        // The first five arguments are field numbers. steel and timber are the two packed kinds
        // values, and steelValue is what the single kind field carries.
        byte[] beam(int no, int kind, int sectionField, byte[] sectionBytes, int extra, int kinds, int steel, int timber, int steelValue, int timberValue) => Bytes(o =>
        {
            o.WriteTag(no, WireFormat.WireType.Varint); o.WriteInt32(5);
            o.WriteTag(kind, WireFormat.WireType.Varint); o.WriteEnum(steelValue);
            o.WriteTag(sectionField, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(sectionBytes));
            o.WriteTag(extra, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(any(sectionBytes)));
            // The kinds field is written packed: one length-delimited record holding the two enum
            // varints back to back.
            o.WriteTag(kinds, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(Bytes(p => { p.WriteEnum(steel); p.WriteEnum(timber); })));
        });

        // Contract side: no=1, kind=2 carrying STEEL as 1, section=3 with width 1 and name 2,
        // extra=4, and kinds=5 carrying STEEL 1 then TIMBER 2.
        var ours = beam(1, 2, 3, section(1, 2), 4, 5, 1, 2, 1, 2);
        // The same beam in server numbers: no=7, kind=3 carrying STEEL as 2, section=1 with name 1
        // and width 2, extra=20, and kinds=9 carrying 2 then 1.
        var server = beam(7, 3, 1, section(2, 1), 20, 9, 2, 1, 2, 1);

        // Byte-for-byte equality means the output keeps the input's field order and the packed
        // encoding as it was.
        Assert.Equal(server, map.ToServer(Beam, ours));
        Assert.Equal(ours, map.FromServer(Beam, server));

        // A value only the server has comes back as UnknownEnumValue; a field only it has is dropped.
        var concrete = Bytes(o => { o.WriteTag(3, WireFormat.WireType.Varint); o.WriteEnum(3); o.WriteTag(2, WireFormat.WireType.Varint); o.WriteInt32(9); });
        // Input in server numbers: field 3 (kind) holding 3, which is KIND_CONCRETE, then field 2,
        // which is server_only, holding 9.
        var read = new CodedInputStream(map.FromServer(Beam, concrete));
        // Tag 2 here is the contract's kind field, not the server's server_only field that also
        // used number 2.
        Assert.Equal(WireFormat.MakeTag(2, WireFormat.WireType.Varint), read.ReadTag());
        Assert.Equal(SchemaMap.UnknownEnumValue, read.ReadEnum());
        // Nothing follows kind, which shows that server_only was dropped.
        Assert.True(read.IsAtEnd);
    }

    /// <summary>
    /// Each case changes one thing in the server layout and expects its exact message among the
    /// collected Problems.
    /// </summary>
    [Theory]
    [InlineData("no field", "field t.Beam.no is missing")]
    [InlineData("other type", "field t.Beam.no is Int64 on the server, Int32 in the contract")]
    [InlineData("not repeated", "field t.Beam.kinds is not repeated on the server")]
    [InlineData("no enum value", "enum value t.Kind.KIND_TIMBER is missing")]
    [InlineData("other zero", "field t.Beam.kind leaves out value 0, and t.Kind has a different value 0 on the server")]
    [InlineData("no message", "message t.Section is missing")]
    public void SchemaMap_reports_each_mismatch(string change, string problem)
    {
        // A fresh proto per case keeps one case's edits out of the next.
        var server = Server();
        var beam = server.MessageType[0];
        var kind = server.EnumType[0];
        switch (change)
        {
            case "no field": beam.Field.Remove(beam.Field.Single(f => f.Name == "no")); break;
            case "other type": beam.Field.Single(f => f.Name == "no").Type = FieldType.Int64; break;
            case "not repeated": beam.Field.Single(f => f.Name == "kinds").Label = Label.Optional; break;
            case "no enum value": kind.Value.Remove(kind.Value.Single(v => v.Name == "KIND_TIMBER")); break;
            // KIND_NONE moves to 4 and KIND_TIMBER takes 0. A proto3 enum field left at 0 is not
            // written, so the server would read it as its own 0, KIND_TIMBER.
            case "other zero": kind.Value.Single(v => v.Name == "KIND_NONE").Number = 4; kind.Value.Single(v => v.Name == "KIND_TIMBER").Number = 0; break;
            // Index 1 is Section, the second message passed to File.
            case "no message": server.MessageType.RemoveAt(1); break;
        }

        // Build throws instead of returning a map when any problem is found.
        var error = Assert.Throws<SchemaMismatchException>(() => SchemaMap.Build([Beam], Parse(server), new SchemaCompatibility()));
        Assert.Contains(problem, error.Problems);
    }

    [Fact]
    public void SchemaMap_lets_listed_optional_fields_and_values_be_missing()
    {
        var server = Server();
        server.MessageType[0].Field.Remove(server.MessageType[0].Field.Single(f => f.Name == "no"));
        server.EnumType[0].Value.Remove(server.EnumType[0].Value.Single(v => v.Name == "KIND_TIMBER"));
        var compatibility = new SchemaCompatibility();
        // The path is the full name t.Beam.no, which comes from package t in File.
        compatibility.OptionalFields.Add("t.Beam.no");
        compatibility.OptionalEnumValues.Add(("t.Kind", "KIND_TIMBER"));

        // With both gaps listed, Build succeeds where SchemaMap_reports_each_mismatch throws.
        var map = SchemaMap.Build([Beam], Parse(server), compatibility);

        // The missing field is dropped on the way out; the missing value cannot be sent.
        var no = Bytes(o => { o.WriteTag(1, WireFormat.WireType.Varint); o.WriteInt32(5); });
        // Contract field 1 is no, which has no server number, so nothing is left to write.
        Assert.Empty(map.ToServer(Beam, no));
        // Enum value 2 in the contract is KIND_TIMBER, which the server lacks.
        var timber = Bytes(o => { o.WriteTag(2, WireFormat.WireType.Varint); o.WriteEnum(2); });
        // Unlike the missing field, the missing value makes ToServer throw at translation time.
        Assert.Throws<InvalidOperationException>(() => map.ToServer(Beam, timber));
    }

    [Fact]
    public void SchemaMap_checks_the_message_inside_a_group_field()
    {
        // proto2: Holder { optional group part = 1 of Part }  Part { int32 x = 1; }
        static FileDescriptorProto holder(int x, string partType)
        {
            // x's number and the group's message type are the two things varied. Piece is an empty
            // message that the last check points the group at.
            var file = File(Message("Holder", F("part", 1, FieldType.Group, partType)), Message("Part", F("x", x, FieldType.Int32)), Message("Piece"));
            // Group fields exist only in proto2, so File's proto3 default is overridden.
            file.Syntax = "proto2";
            return file;
        }

        var ours = Build(holder(1, ".t.Part")).MessageTypes[0];
        var group = Bytes(o =>
        {
            // The group is written as a start tag on field 1, x (field 1) as varint 5, and an end
            // tag on field 1.
            o.WriteTag(1, WireFormat.WireType.StartGroup); o.WriteTag(1, WireFormat.WireType.Varint); o.WriteInt32(5); o.WriteTag(1, WireFormat.WireType.EndGroup);
        });

        // A renumbered field inside the group is refused rather than sent under the old number.
        var map = SchemaMap.Build([ours], Parse(holder(2, ".t.Part")), new SchemaCompatibility());
        // Build accepts a Part with x renumbered to 2. The throw comes only when ToServer meets
        // the group's contents.
        Assert.Throws<InvalidDataException>(() => map.ToServer(ours, group));

        // Pointing the group at Piece is a type mismatch, so it is rejected already at Build.
        var error = Assert.Throws<SchemaMismatchException>(() => SchemaMap.Build([ours], Parse(holder(1, ".t.Piece")), new SchemaCompatibility()));
        Assert.Contains("field t.Holder.part is t.Piece on the server, t.Part in the contract", error.Problems);
    }

    [Fact]
    public void ContractService_refuses_undeclared_methods_and_other_message_types()
    {
        // The service declares one method, get, taking Empty and returning Beam.
        var service = new ContractService("t.Service", [new ContractMethod("get", Empty.Descriptor, Beam)]);

        // Get hands back the same descriptor instance it was built with.
        Assert.Same(Beam, service.Get("get", Empty.Descriptor, Beam).Response);
        Assert.Throws<InvalidOperationException>(() => service.Get("put", Empty.Descriptor, Beam));
        // The name matches, but a Beam request instead of Empty is refused.
        Assert.Throws<InvalidOperationException>(() => service.Get("get", Beam, Beam));
    }

    private static ServerSchema Parse(FileDescriptorProto server)
    {
        var set = new FileDescriptorSet();
        // Any's file goes first so that the server file's dependency on it can be resolved when
        // the set is parsed.
        set.File.Add(FileDescriptorProto.Parser.ParseFrom(AnyReflection.Descriptor.SerializedData));
        set.File.Add(server);
        // The schema is read from serialized FileDescriptorSet bytes, not from descriptor objects.
        return ServerSchema.Parse(set.ToByteArray());
    }

    private static byte[] Bytes(Action<CodedOutputStream> write)
    {
        var stream = new MemoryStream();
        var output = new CodedOutputStream(stream);
        write(output);
        // CodedOutputStream buffers its writes, so without Flush the MemoryStream could be short
        // or empty.
        output.Flush();
        return stream.ToArray();
    }

    /// <summary>
    /// Any's bytes are supplied alongside the file because t.proto depends on it. Index 1 picks
    /// t.proto out of the two built files.
    /// </summary>
    private static FileDescriptor Build(FileDescriptorProto file) =>
        FileDescriptor.BuildFromByteStrings([AnyReflection.Descriptor.SerializedData, file.ToByteString()])[1];

    private static FileDescriptorProto File(params object[] types)
    {
        // Package t makes every full name start with t., which matches type names such as .t.Kind
        // and the paths in the problem messages.
        var file = new FileDescriptorProto { Name = "t.proto", Package = "t", Syntax = "proto3" };
        // Every file declares the Any dependency, whether or not it uses Any.
        file.Dependency.Add(AnyReflection.Descriptor.Name);
        file.MessageType.AddRange(types.OfType<DescriptorProto>());
        file.EnumType.AddRange(types.OfType<EnumDescriptorProto>());
        return file;
    }

    private static DescriptorProto Message(string name, params FieldDescriptorProto[] fields)
    {
        var message = new DescriptorProto { Name = name };
        message.Field.AddRange(fields);
        return message;
    }

    /// <summary>
    /// Singular fields get Label.Optional and repeated ones Label.Repeated.
    /// </summary>
    private static FieldDescriptorProto F(string name, int number, FieldType type, string typeName = "", bool repeated = false) =>
        typeName.Length == 0
            ? new() { Name = name, Number = number, Type = type, Label = repeated ? Label.Repeated : Label.Optional }
            : new() { Name = name, Number = number, Type = type, TypeName = typeName, Label = repeated ? Label.Repeated : Label.Optional };

    private static EnumDescriptorProto Enum(string name, params (string Name, int Number)[] values)
    {
        var @enum = new EnumDescriptorProto { Name = name };
        // Values keep the order given, and every Enum call here lists its 0 value first.
        @enum.Value.AddRange(values.Select(v => new EnumValueDescriptorProto { Name = v.Name, Number = v.Number }));
        return @enum;
    }
}
