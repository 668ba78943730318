namespace PrideZa.ConnectionChecks.Service
{
	/// <summary>
	/// Makes the connection data models (PrideZa.Models.Connection.IConnectionDataModel) of a project. The
	/// design dialog factory (063) hands it to its viewers; the converter of old projects (072) creates each
	/// connection's model with it. Members are added as their callers are built.
	/// </summary>
	public interface IConnectionDataModelService
	{
		/// <summary>The data model of the connection <paramref name="connectionId"/> of <paramref name="projectModel"/>.</summary>
		PrideZa.Models.Connection.IConnectionDataModel CreateConnectionDataModel(System.Guid connectionId, PrideZa.ConnectionChecks.Models.IIdeaProjectModel projectModel);
	}
}
