/*
 * Exercises a record layer in which a DataRec holds a value as an id, a type name and serialized
 * bytes. DataWrapper<T> packs a value into such a record and unpacks it, and LibItemData keys
 * records by id and reads and writes typed values through them. DataSerializer writes objects to
 * XML or binary and reads them back, through files, streams, byte arrays and strings. Further
 * tests cover param equality, deep copies of WsLibData, value caches that must hand out copies,
 * and the clearing of BoundedCache when it is full.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using SyneLin.Common;
using SyneLin.WsBasicTypes.Data;
using SyneLin.WsLib;
using Xunit;

namespace Backend.Tests;

public class Part126SyneLinTests
{
    /// <summary>
    /// Only builds a random path in the temp folder and creates no file, so the same helper also
    /// serves as a missing path.
    /// </summary>
    private static string TempFile() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    /// <summary>
    /// Returns a new item on each call, so tests can change one and compare it with a fresh one.
    /// Ids 1 to 5 hold records of five param types, which the write and read calls below reuse.
    /// </summary>
    private static LibItemData Item() => new()
    {
        ShortName = "BP",
        AddData = new byte[] { 1, 2, 3 },
        Data = new Dictionary<int, DataRec>
        {
            [1] = new DataWrapper<DoubleParam>(1, new DoubleParam()).Data,
            [2] = new DataWrapper<StringParam>(2, new StringParam()).Data,
            [3] = new DataWrapper<GuidParam>(3, new GuidParam()).Data,
            [4] = new DataWrapper<BoolParam>(4, new BoolParam()).Data,
            [5] = new DataWrapper<IntParam>(5, new IntParam()).Data,
        },
    };

    [Fact]
    public void DataWrapper_reads_a_record_back_and_UpdateData_reencodes_it()
    {
        var id = Guid.NewGuid();
        DataRec rec = new DataWrapper<GuidParam>(3, new GuidParam { Value = id }).Data;
        Assert.Equal(3, rec.Id);
        // The record's type name is the param class name.
        Assert.Equal("GuidParam", rec.Type);
        // 015 hands the same bytes over through DataSerializer<GuidParam>.WriteBIN.
        Assert.Equal(DataSerializer<GuidParam>.WriteBIN(new GuidParam { Value = id }), rec.Data);

        // The copy constructor gives a record that compares equal to the source. The check at the
        // end of this test shows that editing the copy does not reach the source's bytes.
        var copy = new DataRec(rec);
        Assert.True(copy.Equals(rec));
        var wrapper = new DataWrapper<GuidParam>(copy);
        Assert.Equal(id, wrapper.Value.Value);

        // As WsCenterlineControl.SetValue: edit the value, UpdateData packs it into the same record.
        var other = Guid.NewGuid();
        wrapper.Value = new GuidParam { Value = other };
        // UpdateData repacks the edited value into the same DataRec object instead of a new one,
        // which is why the copy now decodes the new Guid.
        wrapper.UpdateData();
        Assert.Same(copy, wrapper.Data);
        Assert.Equal(other, new DataWrapper<GuidParam>(copy).Value.Value);
        Assert.Equal(id, new DataWrapper<GuidParam>(rec).Value.Value);
    }

    [Fact]
    public void LibItemData_writes_and_reads_values_as_the_converters_do()
    {
        // Each write below uses an id that Item already filled, so the write must replace the
        // record's content.
        LibItemData item = Item();
        var g = Guid.NewGuid();
        item.WriteDouble(1, 0.015);
        item.WriteEnum(2, DayOfWeek.Friday, TypeValue.CodeBase);
        item.WriteObject(3, new GuidParam { Value = g });
        item.WriteBool(4, true);
        item.WriteInt(5, -7);

        Assert.Equal(0.015, item.ReadDouble(1));
        Assert.Equal(DayOfWeek.Friday, item.ReadEnum<DayOfWeek>(2, (TypeValue)5));
        Assert.Equal(DayOfWeek.Friday, item.ReadEnumOrDefault(2, DayOfWeek.Monday));
        Assert.Equal(g, item.ReadObject<GuidParam>(3).Value);
        Assert.True(item.ReadBool(4));
        Assert.Equal(-7, item.ReadInt(5));
        // The untyped ReadObject overload takes the target Type and returns an object that must be
        // cast.
        Assert.Equal(g, ((GuidParam)item.ReadObject(3, typeof(GuidParam))).Value);
    }

    [Fact]
    public void LibItemData_missing_and_empty_records_give_defaults()
    {
        LibItemData item = Item();
        // Record 6 exists but has no bytes. Reading it yields 0, not the default of 42, so the
        // default applies only to a missing id.
        item.Data[6] = new DataRec { Id = 6, Type = "IntParam" };
        // An empty enum text is stored, which TryReadEnum must reject, so the OrDefault read falls
        // back to Monday.
        item.WriteEnum(2, "", TypeValue.Enum);

        // A missing id reads as 0.0 instead of throwing.
        Assert.Equal(0.0, item.ReadDouble(99));
        Assert.Equal(42, item.ReadIntOrDefault(99, 42));
        Assert.Equal(0, item.ReadIntOrDefault(6, 42));
        Assert.True(item.Clone().Equals(item));
        var fewer = item.Clone();
        fewer.Data.Remove(6);
        // Removing one record from a clone makes the items unequal in both directions. This shows
        // that Equals compares the record sets and that the clone has its own dictionary.
        Assert.False(fewer.Equals(item) || item.Equals(fewer));
        Assert.Equal(1.5, item.ReadDoubleOrDefault(99, 1.5));
        Assert.False(item.TryReadEnum(2, out DayOfWeek _));
        Assert.Equal(DayOfWeek.Monday, item.ReadEnumOrDefault(2, DayOfWeek.Monday));
        Assert.Equal(DayOfWeek.Monday, item.ReadEnumOrDefault(99, DayOfWeek.Monday));
        // A failed TryReadObject leaves the out value null.
        Assert.False(item.TryReadObject(99, out GuidParam none));
        Assert.Null(none);
    }

    [Fact]
    public async Task DataSerializer_round_trips_xml_files_and_strings()
    {
        var version = new VersionData { ID = "v1", Is = true, Name = "Lib", Vs = "24.1", Date = new DateTime(2024, 3, 1, 0, 0, 0, DateTimeKind.Utc) };
        string file = TempFile();
        // The finally block deletes the temp file even when an assert inside fails.
        try
        {
            DataSerializer.WriteXML(file, version, typeof(VersionData));
            var fromFile = (VersionData)DataSerializer.ReadXML(file, typeof(VersionData));
            Assert.Equal(("v1", true, "Lib", "24.1", version.Date), (fromFile.ID, fromFile.Is, fromFile.Name, fromFile.Vs, fromFile.Date));

            version.Name = "Async";
            await DataSerializer.WriteXMLAsync(file, version, typeof(VersionData));
            // Reads the rewritten file back through the byte-array overload.
            Assert.Equal("Async", ((VersionData)DataSerializer.ReadXML(File.ReadAllBytes(file), typeof(VersionData))).Name);
        }
        finally { File.Delete(file); }

        string xml = DataSerializer.WriteToXmlString(Item());
        // The string writer leaves out the XML declaration.
        Assert.DoesNotContain("<?xml", xml);
        var item = (LibItemData)DataSerializer.ReadXMLString(xml, typeof(LibItemData));
        // Compared with a fresh Item because LibItemData equality is by content.
        Assert.True(item.Equals(Item()));
    }

    [Fact]
    public void DataSerializer_round_trips_binary_files_and_bytes()
    {
        LibItemData source = Item();
        source.WriteDouble(1, 3.25);

        string file = TempFile();
        try
        {
            DataSerializer.WriteBIN(file, source, typeof(LibItemData));
            var fromFile = (LibItemData)DataSerializer.ReadBIN(file, typeof(LibItemData));
            Assert.Equal(3.25, fromFile.ReadDouble(1));
            Assert.Equal(new byte[] { 1, 2, 3 }, fromFile.AddData);
        }
        finally { File.Delete(file); }

        // The byte-array writer and the stream writer must give identical bytes for the same
        // object.
        byte[] bytes = DataSerializer.WriteBIN(source, typeof(LibItemData));
        using var stream = new MemoryStream();
        DataSerializer.WriteBIN(stream, source, typeof(LibItemData));
        Assert.Equal(stream.ToArray(), bytes);
        Assert.True(((LibItemData)DataSerializer.ReadBIN(bytes, typeof(LibItemData))).Equals(source));
    }

    [Fact]
    public void DataSerializer_missing_input_gives_null_and_a_foreign_contract_throws()
    {
        string missing = TempFile();
        // A missing file or null bytes give null instead of an exception.
        Assert.Null(DataSerializer.ReadXML(missing, typeof(VersionData)));
        Assert.Null(DataSerializer.ReadBIN(missing, typeof(VersionData)));
        Assert.Null(DataSerializer.ReadBIN((byte[])null, typeof(VersionData)));
        Assert.Null(DataSerializer<GuidParam>.ReadBIN(null));

        string xml = DataSerializer.WriteToXmlString(new VersionData { ID = "x" });
        // Data written for one contract and read as another throws SerializationException, both as
        // XML and as binary.
        Assert.Throws<SerializationException>(() => DataSerializer.ReadXMLString(xml, typeof(LibItemData)));
        byte[] bin = DataSerializer<GuidParam>.WriteBIN(new GuidParam());
        Assert.Throws<SerializationException>(() => DataSerializer<DoubleParam>.ReadBIN(bin));
    }

    [Fact]
    public void Params_compare_unequal_to_null_and_other_types_and_print_a_missing_text()
    {
        // Every param type is tried through IEquatable<object>, and none may equal null or a
        // string.
        IEquatable<object>[] values = { new DoubleParam(), new IntParam(), new InsignedLongParam(), new BoolParam(), new StringParam { Value = "a" }, new GuidParam(), new UnsignedLongParam(), new ObjectParam { Value = 1 } };
        foreach (IEquatable<object> value in values)
        {
            Assert.False(value.Equals(null));
            Assert.False(value.Equals("other"));
        }
        IEquatable<object> noText = new StringParam();
        // Two StringParams with no text are equal, while no text against "a" is not.
        Assert.True(noText.Equals(new StringParam()));
        Assert.False(noText.Equals(new StringParam { Value = "a" }));
        Assert.True(((IEquatable<object>)new ObjectParam()).Equals(new ObjectParam()));
        // A default EnumRec prints as null.
        Assert.Null(new EnumRec<int>().ToString());
    }

    [Fact]
    public void WsLibData_Clone_and_Copy_share_no_record_with_the_source()
    {
        var source = new WsLibData { TypeId = Guid.NewGuid(), LibData = Item() };
        source.LibData.WriteDouble(1, 2.0);

        // Clone and Copy are both checked by editing each target's LibData and AddData and then
        // confirming that the source kept 2.0 and byte 1.
        WsLibData clone = source.Clone();
        var copy = new WsLibData { LibData = Item() };
        WsLibData.Copy(source, copy);

        foreach (WsLibData target in new[] { clone, copy })
        {
            Assert.Equal(source.TypeId, target.TypeId);
            Assert.Equal("BP", target.LibData.ShortName);
            Assert.True(target.LibData.Equals(source.LibData));
            target.LibData.WriteDouble(1, 5.0);
            target.LibData.AddData[0] = 9;
        }
        Assert.Equal(2.0, source.LibData.ReadDouble(1));
        Assert.Equal(1, source.LibData.AddData[0]);

        // Copying from an empty WsLibData resets the target's TypeId to Guid.Empty and its LibData
        // to null. Cloning an empty one keeps LibData null.
        WsLibData.Copy(new WsLibData(), copy);
        Assert.Equal((Guid.Empty, (LibItemData)null), (copy.TypeId, copy.LibData));
        Assert.Null(new WsLibData().Clone().LibData);
    }

    [Theory]
    [InlineData(0, "DoubleParam", 2.5, 0, true, true)]
    [InlineData(1, "DoubleParam", 2.5, 0, false, false)]
    [InlineData(0, "IntParam", 2.5, 0, false, false)]
    [InlineData(0, "DoubleParam", 2.75, 0, false, false)]
    [InlineData(0, "DoubleParam", 2.5, 1, false, false)]
    public void DataRec_equality_compares_id_type_and_byte_content(int idShift, string type, double value, int extraBytes, bool empty, bool equal)
    {
        var a = new DataWrapper<DoubleParam>(4, new DoubleParam { Value = 2.5 }).Data;
        byte[] bytes = new DataWrapper<DoubleParam>(4, new DoubleParam { Value = value }).Data.Data;
        // Each row changes one thing in b: the id, the type name, the value bytes or one extra
        // zero byte, and each change must break equality. Only the first row sets Empty on b, and
        // it is expected equal.
        var b = new DataRec { Id = 4 + idShift, Type = type, Data = bytes.Concat(new byte[extraBytes]).ToArray(), Empty = empty };

        // The two byte arrays are separate objects, so equality must come from their content.
        Assert.NotSame(a.Data, b.Data);
        Assert.Equal(equal, a.Equals(b));
        Assert.Equal(equal, a.Equals((object)b));
        if (equal)
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
    }

    [Fact]
    public void Value_caches_hand_out_copies_and_keep_case_apart()
    {
        DataRec first = new DataWrapper<DoubleParam>(1, new DoubleParam { Value = 2.5 }).Data;
        // Flips every bit of the last byte in the first record. A second wrap of the same value
        // must still give the correct bytes, so any cache must hand out copies of its bytes.
        first.Data[^1] ^= 0xFF;
        DataRec second = new DataWrapper<DoubleParam>(1, new DoubleParam { Value = 2.5 }).Data;
        Assert.Equal(DataSerializer<DoubleParam>.WriteBIN(new DoubleParam { Value = 2.5 }), second.Data);

        var read = new DataWrapper<DoubleParam>(second);
        // Changing the decoded value must not alter what the next decode of the same bytes
        // returns.
        read.Value.Value = 9.0;
        Assert.Equal(2.5, new DataWrapper<DoubleParam>(new DataRec(second)).Value.Value);

        // Wraps "a" first so that "A" has to be kept apart from it and not served from the "a"
        // entry.
        new DataWrapper<StringParam>(1, new StringParam { Value = "a" });
        DataRec upper = new DataWrapper<StringParam>(1, new StringParam { Value = "A" }).Data;
        Assert.Equal("A", new DataWrapper<StringParam>(upper).Value.Value);
    }

    [Fact]
    public void BoundedCache_drops_everything_when_full_and_keeps_the_first_value_of_a_key()
    {
        var cache = new BoundedCache<int, string>(EqualityComparer<int>.Default);
        cache.Add(0, "first");
        // Adding a key that is already present keeps the first value.
        cache.Add(0, "second");
        Assert.True(cache.TryGet(0, out string kept));
        Assert.Equal("first", kept);

        // Keys 0 to 4095 fill the cache to 4096 entries, all still held.
        for (int i = 1; i < 4096; i++)
            cache.Add(i, "v");
        Assert.True(cache.TryGet(4095, out _));

        // The 4097th key clears every entry, then stores only the new one.
        cache.Add(4096, "new");
        Assert.False(cache.TryGet(0, out _));
        Assert.False(cache.TryGet(4095, out _));
        Assert.True(cache.TryGet(4096, out string fresh));
        Assert.Equal("new", fresh);
    }
}
