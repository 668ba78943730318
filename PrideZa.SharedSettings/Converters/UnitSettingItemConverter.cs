/*
 * Converts UnitSettingItem and its nullable form for Json.NET. Writing relies on the item's
 * ToString. Reading accepts either the text form or an object with Unit and Decimals fields. Any
 * malformed text becomes a JsonSerializationException that quotes the text.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Converters
{
    /// <summary>
    /// Writes a <see cref="UnitSettingItem"/> as "unit|decimals" (e.g. "mm|1"); reads that or an
    /// object with Unit and Decimals.
    /// </summary>
    public class UnitSettingItemConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(UnitSettingItem) || objectType == typeof(UnitSettingItem?);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            writer.WriteValue(((UnitSettingItem)value).ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            switch (token.Type)
            {
                case JTokenType.Null:
                    if (objectType == typeof(UnitSettingItem?))
                    {
                        return null;
                    }

                    throw new JsonSerializationException("A unit setting can't be null.");
                case JTokenType.Object:
                    // A missing Decimals reads as 0. Unit is taken as it comes, null included.
                    // This path does not apply the non-negative check that Parse applies to the
                    // text form.
                    return new UnitSettingItem(token.Value<string>("Unit"), token.Value<int?>("Decimals") ?? 0);
                default:
                    return Parse(token.Value<string>());
            }
        }

        private static UnitSettingItem Parse(string text)
        {
            // The split is at the last bar, so the unit may itself hold bars. For example,
            // "kN|m|2" gives the unit "kN|m" and 2 decimals.
            int separator = text?.LastIndexOf('|') ?? -1;
            // Refused cases are a null text, a text with no bar, a non-integer after the bar, and
            // a negative count. For example, "mm|" fails because an empty string is not an
            // integer.
            if (separator < 0
                || !int.TryParse(text.Substring(separator + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out int decimals)
                || decimals < 0)
            {
                throw new JsonSerializationException($"'{text}' is no unit setting; expected 'unit|decimals'.");
            }

            return new UnitSettingItem(text.Substring(0, separator), decimals);
        }
    }
}
