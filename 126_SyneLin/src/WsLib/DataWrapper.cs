/*
 * Stores typed values in a LibItemData dictionary of DataRec records keyed by an int id. Each
 * record holds a type name and the value encoded as binary XML bytes. DataWrapper<V> decodes a
 * record into a V when it is constructed and re-encodes it through Write. Both directions go
 * through process-wide caches (DecodedValueCache per V, and EncodedValueCache) that skip the
 * serializer for small primitive parameter values; these rest on BoundedCache and
 * ByteContentComparer. LibItemData's typed helpers wrap each value in its parameter class, with
 * enums stored by name in a StringParam, before encoding.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using SyneLin.Common;

namespace SyneLin.WsLib
{
	public class LibValue
	{
		public int Id;
		public string Type;
		public Object Value;
	}

	/// <summary>
	/// Value and Data.Data stay in step only if UpdateData is called after Value changes; setting
	/// Value alone leaves the stored bytes as they were.
	/// </summary>
	public class DataWrapper<V> where V : class, new()
	{
        //-------------------------------------------------------------
		public DataRec Data { get; private set; }

        //-------------------------------------------------------------
        public V Value { get; set; }

        //-------------------------------------------------------------
        public DataWrapper(DataRec data)
        {
            // Data must be assigned before ReadValue, which decodes from it. A null record is
            // accepted and yields new V().
            this.Data = data;
            ReadValue();
        }

        //-------------------------------------------------------------
		public DataWrapper(int id, V value)
		{
            // Type is set to the simple class name, for example "DoubleParam". The Type property
            // below parses it back with Enum.Parse.
            Data = new DataRec() { Id = id, Type = typeof(V).Name };

            this.Value = value;
            // Encodes right away, so Data.Data matches value from construction on.
            UpdateData();
		}

        //-------------------------------------------------------------
		public void UpdateData()
		{
			Write(Data, Value);
		}

        //-------------------------------------------------------------
        internal static void Write(DataRec data, V value)
        {
            // Replaces the record's bytes in place. The record must be non-null, which is why
            // LibItemData's Write helpers need the id to exist already.
            data.Data = EncodedValueCache.Write(value);
        }

        //-------------------------------------------------------------
        private void ReadValue()
        {
            // Both a null record and a record without bytes produce new V(), never null, so
            // callers can read Value.Value directly.
            if (this.Data?.Data != null)
            {
                // Decoded-object cache: identical encoded bytes skip the decode.
                // Reads hand out a fresh copy so callers can never alias the
                // shared entry.
                this.Value = DecodedValueCache<V>.Read(this.Data.Data);
            }

            else
                this.Value = new V();
        }

        //-------------------------------------------------------------
        public TypeValue Type
        {
            // Enum.Parse throws for a name that TypeValue lacks, unlike DataRec.TypeValue, which
            // falls back to Object.
            get => (TypeValue)Enum.Parse(typeof(TypeValue), Data.Type);
            set => Data.Type = value.ToString();
        }

        //-------------------------------------------------------------
        public override string ToString()
        {
            return Value.ToString();
        }
    }

    /// <summary>
    /// Decoded-object cache for <see cref="DataWrapper{V}"/> reads, keyed by the
    /// encoded bytes. Only the primitive parameter types are cached; every other
    /// type is decoded directly.
    /// </summary>
    internal static class DecodedValueCache<V> where V : class, new()
    {
        /// <summary>
        /// Static fields of a generic class exist once per type argument, so each V has its own
        /// cache. Keys compare by byte content, not by array reference.
        /// </summary>
        private static readonly BoundedCache<byte[], V> Decoded =
            new(ByteContentComparer.Instance);

        // The largest byte buffer worth caching; larger payloads are decoded directly.
        private const int MaxCachedLength = 256;

        // Only the primitive parameter types may be cached: their encoding captures
        // the whole value, so byte-equal means value-equal. Null for every other
        // type — those decodes bypass the cache.
        private static readonly Func<V, V> Copy = CopierFor();

        public static V Read(byte[] data)
        {
            // A non-primitive V or a payload over 256 bytes is decoded on every call. For example,
            // a 300-byte StringParam encoding never enters the cache.
            if (Copy == null || data.Length > MaxCachedLength)
                return DataSerializer<V>.ReadBIN(data);

            if (!Decoded.TryGet(data, out V hit))
            {
                hit = DataSerializer<V>.ReadBIN(data);
                // The key is cloned so that later changes to the caller's array cannot alter a
                // stored key and strand it under a stale hash.
                Decoded.Add((byte[])data.Clone(), hit);
            }

            // A decode that produced null is cached as well and comes back as default(V).
            return hit != null ? Copy(hit) : default(V);
        }

        /// <summary>
        /// Runs once per V in the static initializer. DoubleParam, IntParam, BoolParam and
        /// StringParam get copiers; any other V, including the ulong and Guid wrappers, gets null.
        /// The (V)(object) casts let generic code build each concrete instance.
        /// </summary>
        private static Func<V, V> CopierFor()
        {
            if (typeof(V) == typeof(DoubleParam))
                return v => (V)(object)new DoubleParam { Value = ((DoubleParam)(object)v).Value };

            if (typeof(V) == typeof(IntParam))
                return v => (V)(object)new IntParam { Value = ((IntParam)(object)v).Value };

            if (typeof(V) == typeof(BoolParam))
                return v => (V)(object)new BoolParam { Value = ((BoolParam)(object)v).Value };

            if (typeof(V) == typeof(StringParam))
                return v => (V)(object)new StringParam { Value = ((StringParam)(object)v).Value };

            return null;
        }
    }

    internal sealed class ByteContentComparer : IEqualityComparer<byte[]>
    {
        public static readonly ByteContentComparer Instance = new();

        public bool Equals(byte[] x, byte[] y)
        {
            // The same reference, including two nulls, is equal before any length check.
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null || x.Length != y.Length)
                return false;

            for (int i = 0; i < x.Length; i++)
            {
                if (x[i] != y[i])
                    return false;
            }
            return true;
        }

        public int GetHashCode(byte[] bytes)
        {
            // Keep each lookup lightweight. Encoded CLR values are tiny in practice;
            // this only needs to be a stable value hash for the dictionary.
            unchecked
            {
                // FNV-1a over every byte: start from the offset basis, then for each byte xor it
                // in and multiply by the prime with wraparound. An empty array hashes to
                // (int)2166136261, which is -2128831035.
                uint hash = 2166136261;
                for (int i = 0; i < bytes.Length; i++)
                    hash = (hash ^ bytes[i]) * 16777619;
                return (int)hash;
            }
        }
    }

    /// <summary>
    /// Encoded-bytes memo for <see cref="DataWrapper{V}.Write"/>. Double, int, bool
    /// and short string parameter values are served from a cache keyed by the value
    /// instead of re-running the serializer; every other type is serialized directly.
    /// Callers always get a copy, so the cached bytes stay immutable.
    /// </summary>
    internal static class EncodedValueCache
    {
        /// <summary>
        /// Each primitive kind has its own cache, mapping a value to the bytes the serializer
        /// produced for it.
        /// </summary>
        private static readonly BoundedCache<long, byte[]> Doubles =
            new(EqualityComparer<long>.Default);
        private static readonly BoundedCache<int, byte[]> Ints =
            new(EqualityComparer<int>.Default);
        private static readonly BoundedCache<bool, byte[]> Bools =
            new(EqualityComparer<bool>.Default);

        private static readonly BoundedCache<string, byte[]> Texts =
            new(StringComparer.Ordinal);

        // Strings longer than this are serialized directly.
        private const int MaxCachedTextLength = 128;

        public static byte[] Write<V>(V value) where V : class
        {
            // One typeof check routes each primitive to its own dictionary.
            // All other types fall through to WriteBIN.
            switch (value)
            {
                // The typeof(V) guard ties each cache to the exact V whose serializer made the
                // bytes. If V is a base type such as object, the value falls through to WriteBIN
                // even when its runtime type matches.
                case DoubleParam typed when typeof(V) == typeof(DoubleParam):
                    // Doubles are keyed by their 64-bit pattern, so 0.0 and -0.0 get separate
                    // entries and each decodes back to exactly its own pattern.
                    return Encoded<long, V>(Doubles, BitConverter.DoubleToInt64Bits(typed.Value), value);

                case IntParam typed when typeof(V) == typeof(IntParam):
                    return Encoded<int, V>(Ints, typed.Value, value);

                case BoolParam typed when typeof(V) == typeof(BoolParam):
                    return Encoded<bool, V>(Bools, typed.Value, value);

                // Enum values are stored as StringParam.
                case StringParam typed when typeof(V) == typeof(StringParam) && typed.Value != null
                    && typed.Value.Length <= MaxCachedTextLength:
                    return Encoded<string, V>(Texts, typed.Value, value);
            }

            // Reached by every other V and by StringParam values that are null or longer than 128
            // characters. For example, a 200-character text is serialized on every write.
            return DataSerializer<V>.WriteBIN(value);
        }

        private static byte[] Encoded<TKey, V>(BoundedCache<TKey, byte[]> cache, TKey key, V value) where V : class
        {
            // Two threads missing on the same key may both serialize; TryAdd then keeps whichever
            // entry landed first.
            if (!cache.TryGet(key, out byte[] data))
            {
                data = DataSerializer<V>.WriteBIN(value);
                cache.Add(key, data);
            }

            // Return a copy so the caller can never mutate the cached encoding.
            return (byte[])data.Clone();
        }
    }

    [Serializable]
    [DataContract]
    public class DataRec
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public byte[] Data { get; set; }

        [DataMember]
        public bool Empty { set; get; }

        //-----------------------------
        public DataRec() { }

        public DataRec(DataRec src)
        {
            Id = src.Id;
            Type = src.Type;
            // Copies the byte array so the new record never shares Data with src; a null Data
            // stays null.
            Data = src.Data?.Clone() as byte[];
            Empty = src.Empty;
        }

        public TypeValue TypeValue
        {
            get => ParseType(Type);
            set => Type = value.ToString();
        }

        /// <summary>
        /// Unknown or null names fall back to TypeValue.Object instead of throwing.
        /// </summary>
        public static TypeValue ParseType(string type) =>
            Enum.TryParse<TypeValue>(type, out TypeValue result) ? result : TypeValue.Object;

        /// <summary>
        /// Empty is not compared, so records that differ only in Empty are equal. Data is compared
        /// byte by byte: two null arrays are equal, while null against non-null is not.
        /// </summary>
        public bool Equals(DataRec src)
        {
            if (Id != src.Id)
                return false;

            if (Type != src.Type)
                return false;

            if (Data == null || src.Data == null)
                return Data == src.Data;

            if (Data.Length != src.Data.Length)
                return false;

            for (int i = 0; i < Data.Length; i++)
            {
                if (Data[i] != src.Data[i])
                    return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return obj is DataRec rec && Equals(rec);
        }

        public override int GetHashCode()
        {
            // Hashes the byte content, as Equals compares it.
            return HashCode.Combine(Id, Type, Data == null ? 0 : ByteContentComparer.Instance.GetHashCode(Data));
        }
    }

    [Serializable]
    [DataContract]
    public class WsLibData
    {
        [DataMember]
        public Guid TypeId { get; set; }

        [DataMember]
        public LibItemData LibData { get; set; }

        public WsLibData()
        {
            TypeId = Guid.Empty;
            LibData = null;
        }

        /// <summary>
        /// Deep copy through LibItemData.Clone. Copy below does the same into an existing instance,
        /// overwriting both of its members.
        /// </summary>
        public WsLibData Clone()
        {
            WsLibData libData = new() { TypeId = TypeId };
            if (LibData != null)
                libData.LibData = LibData.Clone();

            return libData;
        }

        public static void Copy(WsLibData from, WsLibData to)
        {
            to.TypeId = from.TypeId;
            to.LibData = from.LibData != null ? (LibItemData)(from.LibData.Clone()) : null;
        }
    }

    [Serializable]
    [DataContract]
    public class LibItemData
    {
        [DataMember]
        public string ShortName { get; set; }

        [DataMember]
        public byte[] AddData { get; set; }

        [DataMember]
        public System.Collections.Generic.Dictionary<int, DataRec> Data { get; set; }

        public LibItemData Clone()
        {
            // MemberwiseClone shares ShortName, an immutable string. AddData and each DataRec are
            // then replaced with copies, so edits to the clone's bytes or records never reach the
            // original.
            LibItemData li = MemberwiseClone() as LibItemData;
            if (null != AddData)
                li.AddData = AddData.Clone() as byte[];
            if (null != Data)
            {
                li.Data = new System.Collections.Generic.Dictionary<int, DataRec>(Data.Count);
                foreach (var kv in Data)
                    li.Data.Add(kv.Key, new DataRec(kv.Value));
            }

            return li;
        }

        /// <summary>
        /// Compares only the Data dictionaries, by key and by DataRec.Equals; ShortName and AddData
        /// are ignored. Both dictionaries must be non-null.
        /// </summary>
        public bool Equals(LibItemData src)
        {
            if (Data.Count != src.Data.Count)
                return false;

            foreach (var value in this.Data)
            {
                if (!src.Data.ContainsKey(value.Key))
                    return false;
                if (!value.Value.Equals(src.Data[value.Key]))
                    return false;
            }

            return true;
        }

        private DataRec ReadData(int id, TypeValue type, bool btry = false)
        {
            // A missing id gives null instead of throwing.
            Data.TryGetValue(id, out DataRec val);
            return val;
        }

        /// <summary>
        /// value is left unchanged when the id is missing, which ReadDoubleOrDefault relies on to
        /// return its default.
        /// </summary>
        public bool TryReadDouble(int id, ref double value)
        {
            DataRec val = ReadData(id, TypeValue.Double, true);
            if (val != null)
            {
                DataWrapper<DoubleParam> data = new(val);
                value = data.Value.Value;
            }
            return val != null;
        }

        /// <summary>
        /// A missing id passes a null record to DataWrapper, which supplies new DoubleParam(). The
        /// result is 0.0, not an exception. ReadBool and ReadInt behave the same way, giving false
        /// and 0.
        /// </summary>
        public double ReadDouble(int id)
        {
            DataWrapper<DoubleParam> val = new(ReadData(id, TypeValue.Double));
            return val.Value.Value;
        }

        public bool TryReadBool(int id, ref bool value)
        {
            DataRec val = ReadData(id, TypeValue.Bool, true);
            if (val != null)
            {
                DataWrapper<BoolParam> data = new(val);
                value = data.Value.Value;
            }
            return val != null;
        }

        public bool ReadBool(int id)
        {
            DataWrapper<BoolParam> val = new(ReadData(id, TypeValue.Bool));
            return val.Value.Value;
        }

        public int ReadInt(int id)
        {
            DataWrapper<IntParam> val = new(ReadData(id, TypeValue.Int));
            return val.Value.Value;
        }

        /// <summary>
        /// For a missing id this returns null, the Value of a new StringParam.
        /// </summary>
        public string ReadString(int id)
        {
            DataWrapper<StringParam> val = new(ReadData(id, TypeValue.String));
            return val.Value.Value;
        }

        public T ReadObject<T>(int id) where T : class, new()
        {
            DataWrapper<T> val = new(ReadData(id, TypeValue.Object));
            return val.Value;
        }

        public bool TryReadObject<T>(int id, out T value) where T : class, new()
        {
            DataRec data = ReadData(id, TypeValue.Object, true);
            value = data != null ? new DataWrapper<T>(data).Value : default;
            return data != null;
        }

        /// <summary>
        /// Enums are stored by name in a StringParam. Enum.Parse throws if the stored name is not a
        /// member of T.
        /// </summary>
        public T ReadEnum<T>(int id, TypeValue typeValue = TypeValue.Enum)
        {
            DataWrapper<StringParam> val = new(ReadData(id, typeValue));
            return (T)Enum.Parse(typeof(T), val.Value.Value);
        }

        public Object ReadEnum(int id, Type enumType)
        {
            DataWrapper<StringParam> val = new(ReadData(id, TypeValue.Enum));
            return Enum.Parse(enumType, val.Value.Value);
        }

        /// <summary>
        /// Returns the stored name without parsing it.
        /// </summary>
        public String ReadEnum(int id)
        {
            DataWrapper<StringParam> val = new(ReadData(id, TypeValue.Enum));
            return val.Value.Value;
        }

        //--------------------------------------------
        // Missing ids return the given default value.
        public bool ReadBoolOrDefault(int id, bool defaultValue)
        {
            // TryReadBool leaves defaultValue untouched when the id is missing, so the default is
            // returned.
            TryReadBool(id, ref defaultValue);
            return defaultValue;
        }

        public int ReadIntOrDefault(int id, int defaultValue)
        {
            return Data.ContainsKey(id) ? ReadInt(id) : defaultValue;
        }

        public string ReadStringOrDefault(int id, string defaultValue)
        {
            return Data.ContainsKey(id) ? ReadString(id) : defaultValue;
        }

        public double ReadDoubleOrDefault(int id, double defaultValue)
        {
            TryReadDouble(id, ref defaultValue);
            return defaultValue;
        }

        public T ReadEnumOrDefault<T>(int id, T defaultValue)
        {
            return TryReadEnum(id, out T value) ? value : defaultValue;
        }

        public bool TryReadEnum<T>(int id, out T value)
        {
            value = default;
            DataRec val = ReadData(id, TypeValue.Enum, true);

            if (val != null)
            {
                DataWrapper<StringParam> data = new(val);
                // An empty or null stored name returns false with value left at default, even
                // though the id exists.
                if (String.IsNullOrEmpty(data.Value.Value))
                    return false;

                value = (T)Enum.Parse(typeof(T), data.Value.Value);
            }
            return val != null;
        }

        public T ReadSpecialEnum<T>(int id)
        {
            DataWrapper<StringParam> val = new(ReadData(id, TypeValue.Object));
            return (T)Enum.Parse(typeof(T), val.Value.Value);
        }

        public void WriteDouble(int id, double value)
        {
            // Only an existing record is updated, because ReadData returns null for a missing id
            // and Write needs a record. The DataRec must therefore be placed under the id first.
            DataWrapper<DoubleParam>.Write(ReadData(id, TypeValue.Double), new() { Value = value });
        }

        public void WriteBool(int id, bool value)
        {
            DataWrapper<BoolParam>.Write(ReadData(id, TypeValue.Bool), new() { Value = value });
        }

        public void WriteInt(int id, int value)
        {
            DataWrapper<IntParam>.Write(ReadData(id, TypeValue.Int), new() { Value = value });
        }

        public void WriteString(int id, string value)
        {
            DataWrapper<StringParam>.Write(ReadData(id, TypeValue.String), new() { Value = value });
        }

        public void WriteEnum<T>(int id, T value, TypeValue typeValue = TypeValue.Enum)
        {
            // Stores value.ToString(), which for an enum is the member name that ReadEnum parses
            // back.
            DataWrapper<StringParam>.Write(ReadData(id, typeValue), new() { Value = value.ToString() });
        }

        public void WriteEnum(int id, Object value)
        {
            DataWrapper<StringParam>.Write(ReadData(id, TypeValue.Enum), new() { Value = value.ToString() });
        }

        public void WriteEnum(int id, int value, Type enumType)
        {
            // Enum.ToObject followed by ToString gives the member name for a defined value, or the
            // digits themselves, such as "5", when no member has that value.
            DataWrapper<StringParam>.Write(ReadData(id, TypeValue.Enum), new() { Value = Enum.ToObject (enumType, value).ToString() });
        }

        public void WriteSpecialEnum<T>(int id, T value)
        {
            DataWrapper<StringParam>.Write(ReadData(id, TypeValue.Object), new() { Value = value.ToString() });
        }

        public void WriteObject<T>(int id, T value) where T : class, new()
        {
            // A non-primitive T skips the encode cache and is serialized on every write.
            DataWrapper<T>.Write(ReadData(id, TypeValue.Object), value);
        }

        public bool ContainsId(int id)
        {
            return Data.ContainsKey(id) ? true : false;
        }

        public DataRec FindData(int id)
        {
            Data.TryGetValue(id, out DataRec val);
            return val;
        }

        public Object ReadObject(int id, Type t)
        {
            // Decodes the stored bytes as binary XML for the runtime type t, bypassing
            // DecodedValueCache.
            return DataSerializer.ReadBIN(FindData(id).Data, t);
        }

        /// <summary>
        /// [Conditional("DEBUG")] removes calls to this method from non-DEBUG builds. It rejects
        /// any type whose direct base type is not System.Enum.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void TestEnum(Type t)
        {
            if (t.BaseType != typeof(Enum))
                throw new TypeAccessException(t.FullName);
        }
    }
}
