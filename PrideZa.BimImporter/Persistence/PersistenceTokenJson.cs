using System;
using System.Text.Json;
using System.Text.Json.Nodes;
using PrideZa.BimApi;

namespace PrideZa.BimImporter.Persistence
{
	/// <summary>
	/// A persistence token as JSON that names its type, so any token class whose public properties
	/// its constructor takes back (identifiers, host tokens) reads back as the same class.
	/// </summary>
	public static class PersistenceTokenJson
	{
		public static JsonNode Write(IIdeaPersistenceToken token)
		{
			if (token == null)
			{
				return null;
			}

			return new JsonObject
			{
				["Type"] = token.GetType().AssemblyQualifiedName,
				["Value"] = JsonSerializer.SerializeToNode(token, token.GetType()),
			};
		}

		public static IIdeaPersistenceToken Read(JsonNode node)
		{
			if (node == null)
			{
				return null;
			}

			string typeName = (string)node["Type"];
			Type type = Type.GetType(typeName, throwOnError: false)
				?? throw new InvalidDataException($"The persisted token type '{typeName}' is not known.");
			return (IIdeaPersistenceToken)node["Value"].Deserialize(type);
		}
	}

	/// <summary>The data the persistence reads was written by another build or damaged.</summary>
	public class InvalidDataException : Exception
	{
		public InvalidDataException(string message)
			: base(message)
		{
		}
	}
}
