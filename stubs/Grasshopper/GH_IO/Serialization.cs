// Stand-in for GH_IO.dll (GH_IO.Serialization): the reader/writer interfaces that document objects use
// to store their state in a .gh file, with an in-memory chunk that holds the named values.
using System;
using System.Collections.Generic;

namespace GH_IO.Serialization
{
    /// <summary>
    /// Only five value kinds can be written here; the GH_IO writer interface also has chunk methods
    /// such as CreateChunk and setters for many more types.
    /// </summary>
    public interface GH_IWriter
    {
        void SetString(string itemName, string itemValue);
        void SetInt32(string itemName, int itemValue);
        void SetBoolean(string itemName, bool itemValue);
        void SetDouble(string itemName, double itemValue);
        void SetGuid(string itemName, Guid itemValue);
    }

    /// <summary>
    /// Only the matching five getters are here; the GH_IO reader interface also has FindChunk and
    /// getters for many more types.
    /// </summary>
    public interface GH_IReader
    {
        bool ItemExists(string itemName);
        string GetString(string itemName);
        int GetInt32(string itemName);
        bool GetBoolean(string itemName);
        double GetDouble(string itemName);
        Guid GetGuid(string itemName);
    }

    /// <summary>A chunk of named values; reading a missing item throws, as in GH_IO.</summary>
    public class GH_LooseChunk : GH_IWriter, GH_IReader
    {
        readonly Dictionary<string, object> items = new Dictionary<string, object>();
        public GH_LooseChunk(string name) { Name = name; }
        public string Name { get; }
        public int ItemCount => items.Count;

        public void SetString(string itemName, string itemValue) => items[itemName] = itemValue;
        public void SetInt32(string itemName, int itemValue) => items[itemName] = itemValue;
        public void SetBoolean(string itemName, bool itemValue) => items[itemName] = itemValue;
        public void SetDouble(string itemName, double itemValue) => items[itemName] = itemValue;
        public void SetGuid(string itemName, Guid itemValue) => items[itemName] = itemValue;

        public bool ItemExists(string itemName) => items.ContainsKey(itemName);
        T Get<T>(string itemName)
        {
            if (!items.TryGetValue(itemName, out object v) || !(v is T t))
                throw new KeyNotFoundException($"Item {itemName} of type {typeof(T).Name} does not exist in chunk {Name}");
            return t;
        }
        public string GetString(string itemName) => Get<string>(itemName);
        public int GetInt32(string itemName) => Get<int>(itemName);
        public bool GetBoolean(string itemName) => Get<bool>(itemName);
        public double GetDouble(string itemName) => Get<double>(itemName);
        public Guid GetGuid(string itemName) => Get<Guid>(itemName);
    }
}
