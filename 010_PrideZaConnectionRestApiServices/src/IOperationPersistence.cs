using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.Api.Connection.Model.Operations;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Connection;
using PrideZa.DataModel.Converters.Connection.DataModel;

namespace PrideZa.ConnectionRestApi.Services.Operations
{
	/// <summary>
	/// Persists one operation into a live connection and returns its identity.
	/// </summary>
	public interface IOperationPersistence
	{
		/// <summary>
		/// Applies <paramref name="operation"/> to the live connection, persists it, and returns the per-item identity.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operation">The overlay <see cref="Operation"/> to apply.</param>
		/// <param name="operationId">The connection identifier of the operation.</param>
		/// <param name="memberIdMap">
		/// Caller identifier to connection identifier mapping for the members already in the connection that the
		/// overlay references.
		/// </param>
		/// <param name="operationIdMap">
		/// Caller identifier to connection identifier mapping for the operations already in the connection that the
		/// overlay references by operation id, or <c>null</c> when there are none.
		/// </param>
		/// <param name="library">
		/// The active libraries providing materials and cross-sections, or <c>null</c> when the operation references none.
		/// </param>
		/// <param name="materialProvider">The material provider, or <c>null</c>.</param>
		/// <param name="crossSectionProvider">The cross-section provider, or <c>null</c>.</param>
		/// <param name="workPlaneIdMap">
		/// Caller identifier to connection identifier mapping for the <see cref="WorkPlaneOperation"/>s already in the
		/// connection that the overlay references by operation id, or <c>null</c> when there are none.
		/// </param>
		Task<ConAddOperationResult> AddOperationAsync(Guid apiClientId, Guid projectId, int connectionId,
			Operation operation, int operationId, IDictionary<Guid, int> memberIdMap,
			IDictionary<Guid, int> operationIdMap = null, LibraryDataMock library = null,
			IDataContractMaterialProvider materialProvider = null,
			IDataContractCrossSectionProvider crossSectionProvider = null,
			IDictionary<Guid, int> workPlaneIdMap = null);
	}
}
