using CI.StructModel;

namespace CI.Services.Common
{
	/// <summary>
	/// The project a service works on: its structural model, the directory the model's files are
	/// kept in and the project's name.
	/// </summary>
	public interface IServiceInputParam
	{
		/// <summary>The structural model of the project.</summary>
		IStructuralModel StructuralModel { get; }

		/// <summary>The directory of the model's files (analysis model, results).</summary>
		string StructModelWorkingDirectory { get; }

		/// <summary>The name of the project.</summary>
		string ProjectName { get; set; }
	}

	/// <summary>
	/// A project of a structural model.
	/// </summary>
	public class ServiceInputParam : IServiceInputParam
	{
		/// <summary>The project of <paramref name="structuralModel"/>; its files are kept in the model's working directory.</summary>
		public ServiceInputParam(IStructuralModel structuralModel, string projectName)
		{
			StructuralModel = structuralModel;
			ProjectName = projectName;
		}

		/// <inheritdoc/>
		public IStructuralModel StructuralModel { get; }

		/// <inheritdoc/>
		public string StructModelWorkingDirectory => StructuralModel.WorkingDirectory;

		/// <inheritdoc/>
		public string ProjectName { get; set; }
	}
}
