using System;
using Newtonsoft.Json.Linq;

namespace PrideZa.SharedSettings.Services
{
    /// <summary>Writes settings values to JSON and reads them back, with the settings' converters.</summary>
    public interface ISerializerService
    {
        string Serialize(object value);

        object Deserialize(string json, Type type);

        T Deserialize<T>(string json);

        JToken ToToken(object value);

        object FromToken(JToken token, Type type);
    }
}
