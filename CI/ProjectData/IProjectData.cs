using CI.DataModel;
using CI.StructModel.CodeEditions;

namespace CI.ProjectData
{
	/// <summary>
	/// The data of a project held in its structural model: the design code and its editions.
	/// </summary>
	public interface IProjectData : IModelItem
	{
		/// <summary>The design code of the project.</summary>
		CountryCode Code { get; set; }

		/// <summary>The editions of the design codes.</summary>
		ICodeEditionData CodeEditions { get; set; }
	}

	/// <summary>
	/// The data of a project.
	/// </summary>
	public class ProjectDataItem : ModelItem, IProjectData
	{
		/// <inheritdoc/>
		public CountryCode Code { get; set; }

		/// <inheritdoc/>
		public ICodeEditionData CodeEditions { get; set; } = new CodeEditionData();
	}

	/// <summary>
	/// Makes the project data of a structural model.
	/// </summary>
	public interface IProjectDataClassFactory
	{
		/// <summary>New project data, held in the model.</summary>
		IProjectData CreateProjectData();
	}

	/// <summary>
	/// Makes the project data of the model whose items are held in a container storage.
	/// </summary>
	public class ProjectDataClassFactory : IProjectDataClassFactory
	{
		private readonly IContainerStorage storage;

		/// <summary>A factory adding the project data to <paramref name="storage"/>.</summary>
		public ProjectDataClassFactory(IContainerStorage storage)
		{
			this.storage = storage;
		}

		/// <inheritdoc/>
		public IProjectData CreateProjectData()
		{
			var projectData = new ProjectDataItem { Code = CountryCode.DEFAULT };
			storage.GetContainer<IProjectData>().Add(projectData);
			return projectData;
		}
	}
}
