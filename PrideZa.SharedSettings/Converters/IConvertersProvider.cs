using System.Collections.Generic;
using Newtonsoft.Json;

namespace PrideZa.SharedSettings.Converters
{
    /// <summary>The JSON converters settings values are written and read with.</summary>
    public interface IConvertersProvider
    {
        IReadOnlyList<JsonConverter> Converters { get; }

        /// <summary>Serializer settings that use <see cref="Converters"/>.</summary>
        JsonSerializerSettings CreateSerializerSettings();
    }
}
