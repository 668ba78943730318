using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.Api.Connection.Model.Operations;

namespace PrideZa.ConnectionRestApi.Services.Operations
{
	/// <summary>
	/// Reads, adds and updates single operations in a connection.
	/// </summary>
	public interface IOperationService
	{
		#region WorkPlane

		/// <summary>
		/// Gets one work-plane operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the work plane.</param>
		Task<ConWorkPlaneOperation> GetWorkPlaneAsync(Guid apiClientId, Guid projectId, int connectionId, int operationId);

		/// <summary>
		/// Lists all work-plane operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConWorkPlaneOperation>> GetWorkPlanesAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a work plane (shifted coordinate axes) to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The work-plane operation to add.</param>
		Task<ConAddOperationResult> AddWorkPlaneAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConWorkPlaneOperation request);

		/// <summary>
		/// Replaces the content of a work plane in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The work plane to update.</param>
		Task<ConAddOperationResult> UpdateWorkPlaneAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConWorkPlaneOperation request);

		#endregion

		#region BoltGrid

		/// <summary>
		/// Gets one bolt grid operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the bolt grid.</param>
		Task<ConBoltGridOperation> GetBoltGridAsync(Guid apiClientId, Guid projectId, int connectionId, int operationId);

		/// <summary>
		/// Lists all bolt grid operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConBoltGridOperation>> GetBoltGridsAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a bolt grid to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The bolt grid operation to add.</param>
		Task<ConAddOperationResult> AddBoltGridAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConBoltGridOperation request);

		/// <summary>
		/// Replaces the content of a bolt grid in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The bolt grid to update.</param>
		Task<ConAddOperationResult> UpdateBoltGridAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConBoltGridOperation request);

		#endregion

		#region AnchorGrid

		/// <summary>
		/// Gets one anchor grid operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the anchor grid.</param>
		Task<ConAnchorGridOperation> GetAnchorGridAsync(Guid apiClientId, Guid projectId, int connectionId, int operationId);

		/// <summary>
		/// Lists all anchor grid operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConAnchorGridOperation>> GetAnchorGridsAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds an anchor grid to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The anchor grid operation to add.</param>
		Task<ConAddOperationResult> AddAnchorGridAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConAnchorGridOperation request);

		/// <summary>
		/// Replaces the content of an anchor grid in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The anchor grid to update.</param>
		Task<ConAddOperationResult> UpdateAnchorGridAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConAnchorGridOperation request);

		#endregion

		#region PinGrid

		/// <summary>
		/// Gets one pin grid operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the pin grid.</param>
		Task<ConPinGridOperation> GetPinGridAsync(Guid apiClientId, Guid projectId, int connectionId, int operationId);

		/// <summary>
		/// Lists all pin grid operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConPinGridOperation>> GetPinGridsAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a pin grid to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The pin grid operation to add.</param>
		Task<ConAddOperationResult> AddPinGridAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConPinGridOperation request);

		/// <summary>
		/// Replaces the content of a pin grid in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The pin grid to update.</param>
		Task<ConAddOperationResult> UpdatePinGridAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConPinGridOperation request);

		#endregion

		#region ContactGrid

		/// <summary>
		/// Gets one contact grid operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the contact grid.</param>
		Task<ConContactGridOperation> GetContactGridAsync(Guid apiClientId, Guid projectId, int connectionId,
			int operationId);

		/// <summary>
		/// Lists all contact grid operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConContactGridOperation>> GetContactGridsAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a contact grid to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The contact grid operation to add.</param>
		Task<ConAddOperationResult> AddContactGridAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConContactGridOperation request);

		/// <summary>
		/// Replaces the content of a contact grid in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The contact grid to update.</param>
		Task<ConAddOperationResult> UpdateContactGridAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConContactGridOperation request);

		#endregion

		#region StiffeningPlate

		/// <summary>
		/// Gets one stiffening plate operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the stiffening plate.</param>
		Task<ConStiffeningPlateOperation> GetStiffeningPlateAsync(Guid apiClientId, Guid projectId, int connectionId,
			int operationId);

		/// <summary>
		/// Lists all stiffening plate operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConStiffeningPlateOperation>> GetStiffeningPlatesAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a stiffening plate to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The stiffening plate operation to add.</param>
		Task<ConAddOperationResult> AddStiffeningPlateAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConStiffeningPlateOperation request);

		/// <summary>
		/// Replaces the content of a stiffening plate in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The stiffening plate to update.</param>
		Task<ConAddOperationResult> UpdateStiffeningPlateAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConStiffeningPlateOperation request);

		#endregion

		#region StiffeningMember

		/// <summary>
		/// Gets one stiffening member operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the stiffening member.</param>
		Task<ConStiffeningMemberOperation> GetStiffeningMemberAsync(Guid apiClientId, Guid projectId, int connectionId,
			int operationId);

		/// <summary>
		/// Lists all stiffening member operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConStiffeningMemberOperation>> GetStiffeningMembersAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a stiffening member to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The stiffening member operation to add.</param>
		Task<ConAddOperationResult> AddStiffeningMemberAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConStiffeningMemberOperation request);

		/// <summary>
		/// Replaces the content of a stiffening member in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The stiffening member to update.</param>
		Task<ConAddOperationResult> UpdateStiffeningMemberAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConStiffeningMemberOperation request);

		#endregion

		#region Weld

		/// <summary>
		/// Gets one weld operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the weld.</param>
		Task<ConWeldOperation> GetWeldAsync(Guid apiClientId, Guid projectId, int connectionId, int operationId);

		/// <summary>
		/// Lists all weld operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConWeldOperation>> GetWeldsAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a weld to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The weld operation to add.</param>
		Task<ConAddOperationResult> AddWeldAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConWeldOperation request);

		/// <summary>
		/// Replaces the content of a weld in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The weld to update.</param>
		Task<ConAddOperationResult> UpdateWeldAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConWeldOperation request);

		#endregion

		#region Contact

		/// <summary>
		/// Gets one contact operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the contact.</param>
		Task<ConContactOperation> GetContactAsync(Guid apiClientId, Guid projectId, int connectionId, int operationId);

		/// <summary>
		/// Lists all contact operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConContactOperation>> GetContactsAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a contact to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The contact operation to add.</param>
		Task<ConAddOperationResult> AddContactAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConContactOperation request);

		/// <summary>
		/// Replaces the content of a contact in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The contact to update.</param>
		Task<ConAddOperationResult> UpdateContactAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConContactOperation request);

		#endregion

		#region NegativePlate

		/// <summary>
		/// Gets one negative plate operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the negative plate.</param>
		Task<ConNegativePlateOperation> GetNegativePlateAsync(Guid apiClientId, Guid projectId, int connectionId,
			int operationId);

		/// <summary>
		/// Lists all negative plate operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConNegativePlateOperation>> GetNegativePlatesAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a negative plate operation to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The negative plate operation to add.</param>
		Task<ConAddOperationResult> AddNegativePlateAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConNegativePlateOperation request);

		/// <summary>
		/// Updates a negative plate in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The negative plate operation to update.</param>
		Task<ConAddOperationResult> UpdateNegativePlateAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConNegativePlateOperation request);

		#endregion

		#region NegativeMember

		/// <summary>
		/// Gets one negative member operation by id.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The connection identifier of the negative member.</param>
		Task<ConNegativeMemberOperation> GetNegativeMemberAsync(Guid apiClientId, Guid projectId, int connectionId,
			int operationId);

		/// <summary>
		/// Lists all negative member operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConNegativeMemberOperation>> GetNegativeMembersAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Adds a negative member operation to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The negative member operation to add.</param>
		Task<ConAddOperationResult> AddNegativeMemberAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConNegativeMemberOperation request);

		/// <summary>
		/// Updates a negative member in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The negative member operation to update.</param>
		Task<ConAddOperationResult> UpdateNegativeMemberAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConNegativeMemberOperation request);

		#endregion

		#region Cut

		/// <summary>
		/// Gets all cut operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConCutOperation>> GetCutsAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Gets a cut operation in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The operation identifier.</param>
		Task<ConCutOperation> GetCutAsync(Guid apiClientId, Guid projectId, int connectionId, int operationId);

		/// <summary>
		/// Adds a cut operation to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The cut operation to add.</param>
		Task<ConAddOperationResult> AddCutAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConCutOperation request);

		/// <summary>
		/// Updates a cut in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The cut operation to update.</param>
		Task<ConAddOperationResult> UpdateCutAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConCutOperation request);

		#endregion

		#region PlateCut

		/// <summary>
		/// Gets all plate cut operations in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		Task<List<ConPlateCutOperation>> GetPlateCutsAsync(Guid apiClientId, Guid projectId, int connectionId);

		/// <summary>
		/// Gets a plate cut operation in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="operationId">The operation identifier.</param>
		Task<ConPlateCutOperation> GetPlateCutAsync(Guid apiClientId, Guid projectId, int connectionId, int operationId);

		/// <summary>
		/// Adds a plate cut operation to a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The plate cut operation to add.</param>
		Task<ConAddOperationResult> AddPlateCutAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConPlateCutOperation request);

		/// <summary>
		/// Updates a plate cut operation in a connection.
		/// </summary>
		/// <param name="apiClientId">The API client identifier.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="request">The plate cut operation to update.</param>
		Task<ConAddOperationResult> UpdatePlateCutAsync(Guid apiClientId, Guid projectId, int connectionId,
			ConPlateCutOperation request);

		#endregion
	}
}
