using System.IO;
using System.Text.Json;
using ConModeler.Data;

namespace ConModeler.DataProviderService
{
	/// <summary>Writes, reads and copies the data of a connection project (as JSON).</summary>
	public static class ConProjectTools
	{
		private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { WriteIndented = false };

		/// <summary>A deep copy: the copy shares no object with <paramref name="data"/>.</summary>
		public static ConDataContract Clone(ConDataContract data)
			=> data == null ? null : JsonSerializer.Deserialize<ConDataContract>(JsonSerializer.SerializeToUtf8Bytes(data, Options), Options);

		public static void Save(ConDataContract data, Stream output) => JsonSerializer.Serialize(output, data, Options);

		/// <exception cref="InvalidDataException">The stream holds no project data.</exception>
		public static ConDataContract Load(Stream input)
		{
			try
			{
				return JsonSerializer.Deserialize<ConDataContract>(input, Options)
					?? throw new InvalidDataException("The project data is empty.");
			}
			catch (JsonException ex)
			{
				throw new InvalidDataException("The project data cannot be read: " + ex.Message, ex);
			}
		}
	}
}
