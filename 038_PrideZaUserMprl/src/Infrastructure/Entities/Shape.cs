/*
 * Owned value that stores a shape as a type id plus JSON text. It turns the text back into an
 * ICssShape by looking up the concrete type from that id.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using PrideZa.CssData.Shapes;
using Microsoft.EntityFrameworkCore;

namespace PrideZa.UserMprl.Infrastructure.Entities
{
	[Owned]
	public class Shape
	{
		public Guid TypeId { get; set; }
		public required string Data { get; set; }

		/// <summary>
		/// Parameterless constructor, which EF Core uses when it reads rows.
		/// </summary>
		public Shape() { }

		[SetsRequiredMembers]
		public Shape(Guid typeId, string data)
		{
			TypeId = typeId;
			Data = data;
		}

		[SetsRequiredMembers]
		public Shape(ICssShape shape)
		{
			TypeId = ShapeId.GetId(shape);
			var options = new JsonSerializerOptions
			{
				PropertyNameCaseInsensitive = true,
				WriteIndented = true
			};

			// Serializing with the runtime type writes the concrete shape's properties rather than
			// only the interface's.
			Data = JsonSerializer.Serialize(shape, shape.GetType(), options);
		}

		public ICssShape Get()
		{
			// Throws if the JSON is the literal null or does not yield an ICssShape.
			return JsonSerializer.Deserialize(Data, ShapeId.GetType(TypeId)) as ICssShape
				?? throw new InvalidOperationException("Could not deserialize data");
		}
	}
}
