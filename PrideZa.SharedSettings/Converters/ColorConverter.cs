/*
 * Converts System.Drawing.Color and its nullable form to and from JSON for Json.NET. Writing
 * always gives eight hex digits with alpha first, so transparency survives a round trip. Reading
 * accepts that form, the six-digit form, a known color name or an object of channels. The text
 * rules live in the public Parse, so they can also be used outside a serializer.
 */
using System;
using System.Drawing;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PrideZa.SharedSettings.Converters
{
    /// <summary>
    /// Writes a <see cref="Color"/> as "#AARRGGBB"; reads that, "#RRGGBB", a known color name or
    /// an object with A, R, G and B.
    /// </summary>
    public class ColorConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Color) || objectType == typeof(Color?);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            var color = (Color)value;
            // Each channel is written as two uppercase hex digits. For example, half-transparent
            // red with A=128, R=255, G=0 and B=0 becomes "#80FF0000".
            writer.WriteValue($"#{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}");
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            if (token.Type == JTokenType.Null)
            {
                // Only the nullable form accepts a JSON null, because a plain Color has no null
                // value.
                if (objectType == typeof(Color?))
                {
                    return null;
                }

                throw new JsonSerializationException("A color can't be null.");
            }

            if (token is JObject obj)
            {
                // A missing A means opaque, 255. Color.FromArgb throws when any channel lies
                // outside 0 to 255.
                return Color.FromArgb(
                    obj.Value<int?>("A") ?? 255,
                    obj.Value<int>("R"),
                    obj.Value<int>("G"),
                    obj.Value<int>("B"));
            }

            return Parse(token.Value<string>());
        }

        /// <summary>Reads "#AARRGGBB", "#RRGGBB" or a known color name.</summary>
        public static Color Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                throw new JsonSerializationException("An empty text is no color.");
            }

            text = text.Trim();
            if (text[0] == '#')
            {
                string hex = text.Substring(1);
                if ((hex.Length == 6 || hex.Length == 8)
                    && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint argb))
                {
                    if (hex.Length == 6)
                    {
                        // Six digits carry no alpha, so the color is made opaque. For example,
                        // "#FF8000" parses to 0x00FF8000 and becomes 0xFFFF8000.
                        argb |= 0xFF000000;
                    }

                    // The cast is unchecked because an alpha of 0x80 or above sets the top bit,
                    // which makes the int negative instead of overflowing.
                    return Color.FromArgb(unchecked((int)argb));
                }

                throw new JsonSerializationException($"'{text}' is no color.");
            }

            var named = Color.FromName(text);
            if (!named.IsKnownColor)
            {
                throw new JsonSerializationException($"'{text}' is no color.");
            }

            return named;
        }
    }
}
