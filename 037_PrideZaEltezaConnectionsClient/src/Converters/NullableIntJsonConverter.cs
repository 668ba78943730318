/*
 * Converts nullable integers from JSON: null stays null, numbers become integers, true becomes 1
 * and false 0, and any other token throws a JsonException. Writing emits either null or a plain
 * number.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PrideZa.Elteza.ConnectionsClient.Converters
{
	internal sealed class NullableIntJsonConverter : JsonConverter<int?>
	{
		public override int? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			switch (reader.TokenType)
			{
				case JsonTokenType.Null:
					return null;

				case JsonTokenType.Number:
					// Casting the double truncates toward zero, so 2.9 reads as 2.
					return (int)reader.GetDouble(); // handles 1 and 1.0

				case JsonTokenType.True:
					return 1;

				case JsonTokenType.False:
					return 0;

				default:
					throw new JsonException($"Cannot convert {reader.TokenType} to int?");
			}
		}

		public override void Write(Utf8JsonWriter writer, int? value, JsonSerializerOptions options)
		{
			if (value == null)
			{
				writer.WriteNullValue();
				return;
			}

			writer.WriteNumberValue((int)value.Value);
		}
	}
}
