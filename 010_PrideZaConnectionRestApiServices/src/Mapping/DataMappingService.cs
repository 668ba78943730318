using ConModeler.ConnectionPlugIn;
using PrideZa.Api.Connection.Model.Operations;

namespace PrideZa.ConnectionRestApi.Mapping.Models
{
	/// <summary>Maps the connection's stored data to the shapes the API hands its clients.</summary>
	public interface IDataMappingService
	{
		/// <summary>The stored command <paramref name="opCommandData"/>, kept under <paramref name="operationId"/>, as the client sees it.</summary>
		ConOperation MapConOperation(OpCommandData opCommandData, int operationId);
	}

	/// <inheritdoc cref="IDataMappingService"/>
	public class DataMappingService : IDataMappingService
	{
		public ConOperation MapConOperation(OpCommandData opCommandData, int operationId)
			=> new ConOperation { Id = operationId, Name = opCommandData.Name };
	}
}
