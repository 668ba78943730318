using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace PrideZa.SharedSettings.Converters
{
    /// <summary>
    /// The JSON converters registered in the container, one of each type: the container may hand
    /// the same converter type more than once (as the default and as a named registration).
    /// </summary>
    public class ConvertersProvider : IConvertersProvider
    {
        public ConvertersProvider(IEnumerable<JsonConverter> converters)
        {
            Converters = (converters ?? Enumerable.Empty<JsonConverter>())
                .Where(converter => converter != null)
                .GroupBy(converter => converter.GetType())
                .Select(group => group.First())
                .ToList();
        }

        public IReadOnlyList<JsonConverter> Converters { get; }

        public JsonSerializerSettings CreateSerializerSettings()
        {
            return new JsonSerializerSettings
            {
                Converters = Converters.ToList(),
                Formatting = Formatting.Indented,
                NullValueHandling = NullValueHandling.Include,
            };
        }
    }
}
