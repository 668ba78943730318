using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using PrideZa.Elteza.ConnectionsClient.Converters;

namespace PrideZa.Elteza.ConnectionsClient.Dtos;

internal sealed class SingleUiPropertyDto : UiPropertyDto
{
	//we must customize deserialization (type may be null), if we do not want
	//to map all types here in the DTO

	//enum candidate
	[System.Text.Json.Serialization.JsonConverter(typeof(NullableIntJsonConverter))]
	public int? Value { get; set; }

	public string CodelistName { get; set; } = "";

	/// <summary>
	/// Defaults to an empty array. When present in JSON, the serializer fills this
	/// IEnumerable&lt;int&gt; with a list.
	/// </summary>
	public IEnumerable<int> AllowedValues { get; set; } = Array.Empty<int>();
}
