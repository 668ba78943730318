using ConModeler.ConnectionPlugIn;
using PrideZa.Api.Connection.Model.Operations;

namespace PrideZa.ConnectionRestApi.Services.Operations
{
	/// <summary>
	/// Resolves bolt-assembly, pin, headed-stud, reinforcement and steel material quality requests to a resolved
	/// material id.
	/// </summary>
	public interface IMaterialResolver
	{
		/// <summary>
		/// Returns the resolved bolt-assembly material id for a requested bolt material.
		/// </summary>
		/// <param name="requestedId">The requested bolt material, or <c>null</c>.</param>
		/// <param name="wsData">The connection whose material to resolve.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <returns>The resolved bolt-assembly material id.</returns>
		int ResolveBoltAssemblyId(int? requestedId, ConnectionDataContract wsData, System.Guid projectId);

		/// <summary>
		/// Returns the resolved anchor-assembly material id for a requested anchor material.
		/// </summary>
		/// <param name="requestedId">The requested anchor material, or <c>null</c>.</param>
		/// <param name="wsData">The connection whose material to resolve.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <returns>The resolved anchor-assembly material id.</returns>
		int ResolveAnchorAssemblyId(int? requestedId, ConnectionDataContract wsData, System.Guid projectId);

		/// <summary>
		/// Returns the resolved pin material id for a requested pin quality.
		/// </summary>
		/// <param name="requestedId">The requested pin quality, or <c>null</c>.</param>
		/// <param name="wsData">The connection whose material to resolve.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <returns>The resolved pin material id.</returns>
		int ResolvePinId(int? requestedId, ConnectionDataContract wsData, System.Guid projectId);

		/// <summary>
		/// Returns the resolved headed-stud material id for a requested headed-stud material quality.
		/// </summary>
		/// <param name="requestedId">The requested headed-stud material quality, or <c>null</c>.</param>
		/// <param name="wsData">The connection whose material to resolve.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <returns>The resolved headed-stud material id.</returns>
		int ResolveHeadedStudMaterialId(int? requestedId, ConnectionDataContract wsData, System.Guid projectId);

		/// <summary>
		/// Returns the resolved reinforcement material id for a requested reinforcement quality.
		/// </summary>
		/// <param name="requestedId">The requested reinforcement quality, or <c>null</c>.</param>
		/// <param name="wsData">The connection whose material to resolve.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <returns>The resolved reinforcement material id.</returns>
		int ResolveReinforcementMaterialId(int? requestedId, ConnectionDataContract wsData, System.Guid projectId);

		/// <summary>
		/// Returns the resolved shared steel material id for a requested steel quality.
		/// </summary>
		/// <param name="requestedId">The requested steel quality, or <c>null</c>.</param>
		/// <param name="wsData">The connection whose material to resolve.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <returns>The resolved steel material id.</returns>
		int ResolveSteelMaterialId(int? requestedId, ConnectionDataContract wsData, System.Guid projectId);

		/// <summary>
		/// Returns the resolved shared concrete material id for a requested concrete quality.
		/// </summary>
		/// <param name="requestedId">The requested concrete quality, or <c>null</c>.</param>
		/// <param name="wsData">The connection whose material to resolve.</param>
		/// <param name="projectId">The project identifier.</param>
		/// <returns>The resolved concrete material id.</returns>
		int ResolveConcreteMaterialId(int? requestedId, ConnectionDataContract wsData, System.Guid projectId);

		/// <summary>
		/// Validates that <paramref name="requestedId"/> names an existing SteelWeldingMaterial.
		/// </summary>
		/// <param name="requestedId">The requested welding material id.</param>
		/// <param name="wsData">The connection to look in.</param>
		void ValidateWeldingMaterialId(int requestedId, ConnectionDataContract wsData);

		/// <summary>
		/// Validates that <paramref name="requestedId"/> names an existing ConCrossSection.
		/// </summary>
		/// <param name="requestedId">The requested cross-section id.</param>
		/// <param name="wsData">The connection to look in.</param>
		void ValidateCrossSectionId(int requestedId, ConnectionDataContract wsData);
	}
}
