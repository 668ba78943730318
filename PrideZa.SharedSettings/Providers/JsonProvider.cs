using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Services;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// Values kept as one JSON object whose properties are the keys, e.g.
    /// <c>{ "Graphics.Scene3d.EnableAntialiasing": true }</c>. <see cref="Json"/> gives and takes
    /// the whole text, for settings saved inside another document.
    /// </summary>
    public class JsonProvider : IProvider
    {
        private readonly object sync = new object();
        private JObject document = new JObject();

        public JsonProvider(ISerializerService serializer)
        {
            Serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        protected ISerializerService Serializer { get; }

        /// <summary>The values as JSON text; setting it replaces them all.</summary>
        public string Json
        {
            get
            {
                lock (sync)
                {
                    return document.ToString(Formatting.Indented);
                }
            }

            set
            {
                var parsed = Parse(value);
                lock (sync)
                {
                    document = parsed;
                }
            }
        }

        public virtual IDictionary<Key, object> Read(IReadOnlyCollection<KeyWithType> keys)
        {
            lock (sync)
            {
                return ReadFrom(Load(), keys);
            }
        }

        public virtual void Write(IDictionary<Key, object> values)
        {
            lock (sync)
            {
                var current = Load();
                foreach (var pair in values)
                {
                    current[pair.Key.Value] = Serializer.ToToken(pair.Value);
                }

                Save(current);
            }
        }

        public virtual void Remove(IEnumerable<Key> keys)
        {
            lock (sync)
            {
                var current = Load();
                foreach (var key in keys.ToList())
                {
                    current.Remove(key.Value);
                }

                Save(current);
            }
        }

        /// <summary>The document the values are read from; a file-backed provider reads its file.</summary>
        protected virtual JObject Load() => document;

        /// <summary>Keeps the document after a change; a file-backed provider writes its file.</summary>
        protected virtual void Save(JObject changed) => document = changed;

        protected static JObject Parse(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return new JObject();
            }

            return JToken.Parse(json) as JObject
                ?? throw new FormatException("Settings JSON must be an object of key and value pairs.");
        }

        protected IDictionary<Key, object> ReadFrom(JObject source, IReadOnlyCollection<KeyWithType> keys)
        {
            var found = new Dictionary<Key, object>();
            foreach (var key in keys)
            {
                if (source.TryGetValue(key.Key.Value, StringComparison.Ordinal, out var token))
                {
                    found[key.Key] = Serializer.FromToken(token, key.Type);
                }
            }

            return found;
        }
    }
}
