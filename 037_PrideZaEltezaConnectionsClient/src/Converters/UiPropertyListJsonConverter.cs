/*
 * Turns a JSON array of UI properties into a list whose items take the subtype named by each
 * element's PropertyType, and writes such a list back as an array. Reading first parses the whole
 * array into a JsonDocument, then deserializes each element again from its raw text with the same
 * options. Writing serializes each item under its matched subtype, so subtype fields are kept.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using PrideZa.Elteza.ConnectionsClient.Dtos;

namespace PrideZa.Elteza.ConnectionsClient.Converters
{
	internal class UiPropertyListJsonConverter : JsonConverter<List<UiPropertyDto>>
	{
		public override List<UiPropertyDto> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			var result = new List<UiPropertyDto>();

			JsonElement root = JsonDocument.ParseValue(ref reader).RootElement;

			foreach (JsonElement element in root.EnumerateArray())
			{
				// GetProperty throws when an element lacks PropertyType, and EnumerateArray throws
				// if the root is not an array; unknown type names fall back to the base property
				// type.
				string? type = element.GetProperty("PropertyType").GetString();

				UiPropertyDto item =
					type switch
					{
						"Unit" => JsonSerializer.Deserialize<UnitUiPropertyDto>(element.GetRawText(), options)!,
						"Single" => JsonSerializer.Deserialize<SingleUiPropertyDto>(element.GetRawText(), options)!,
						"Selected" => JsonSerializer.Deserialize<SelectedUiPropertyDto>(element.GetRawText(), options)!,
						_ => JsonSerializer.Deserialize<UiPropertyDto>(element.GetRawText(), options)!
					};

				result.Add(item);
			}

			return result;
		}

		public override void Write(Utf8JsonWriter writer, List<UiPropertyDto> value, JsonSerializerOptions options)
		{
			writer.WriteStartArray();

			foreach (UiPropertyDto item in value)
			{
				if (item is UnitUiPropertyDto unit)
					JsonSerializer.Serialize(writer, unit, options);
				else if (item is SingleUiPropertyDto single)
					JsonSerializer.Serialize(writer, single, options);
				else if (item is SelectedUiPropertyDto selected)
					JsonSerializer.Serialize(writer, selected, options);
				else
					JsonSerializer.Serialize(writer, item, options);
			}

			writer.WriteEndArray();
		}
	}
}
