/*
 * Serializes settings values with Newtonsoft.Json, using settings that IConvertersProvider creates
 * once in the constructor. The string methods pass those settings to JsonConvert; the token
 * methods use a JsonSerializer built from the same settings, so both paths apply the same
 * converters.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrideZa.SharedSettings.Converters;

namespace PrideZa.SharedSettings.Services
{
    /// <summary>Newtonsoft.Json with the converters of <see cref="IConvertersProvider"/>.</summary>
    public class JsonSerializerService : ISerializerService
    {
        private readonly JsonSerializerSettings settings;
        private readonly JsonSerializer serializer;

        public JsonSerializerService(IConvertersProvider convertersProvider)
        {
            if (convertersProvider == null)
            {
                throw new ArgumentNullException(nameof(convertersProvider));
            }

            settings = convertersProvider.CreateSerializerSettings();
            serializer = JsonSerializer.Create(settings);
        }

        public string Serialize(object value) => JsonConvert.SerializeObject(value, settings);

        public object Deserialize(string json, Type type) => JsonConvert.DeserializeObject(json, type, settings);

        public T Deserialize<T>(string json) => JsonConvert.DeserializeObject<T>(json, settings);

        /// <summary>
        /// A null value becomes an explicit JSON null token rather than reaching JToken.FromObject.
        /// </summary>
        public JToken ToToken(object value) => value == null ? JValue.CreateNull() : JToken.FromObject(value, serializer);

        /// <summary>
        /// A null token gives null without a call; a JSON null token still goes to ToObject with
        /// the requested type.
        /// </summary>
        public object FromToken(JToken token, Type type) => token?.ToObject(type, serializer);
    }
}
