using CI.Services.Common;
using CI.StructModel;
using SyneLin.MPRL;

namespace SyneLin.IdeaProject
{
	/// <summary>
	/// Opens the projects of structural models.
	/// </summary>
	public static class IdeaProjectTools
	{
		/// <summary>
		/// The project of a new structural model whose files are kept in <paramref name="directory"/>,
		/// made by <paramref name="factory"/> (the in-memory <see cref="StructModelFactory"/> when null)
		/// with the library <paramref name="mprl"/>, and named <paramref name="projectName"/> (after the
		/// directory when null). The directory is made when <paramref name="createDirectory"/> is set;
		/// otherwise it must exist.
		/// </summary>
		public static IServiceInputParam OpenProjectFromDir(string directory, IMprlManager mprl, string projectName,
			IStructModelFactory factory, bool createDirectory)
		{
			IServiceInputParam project = (factory ?? new StructModelFactory()).Create(directory, mprl, createDirectory);
			if (projectName != null)
			{
				project.ProjectName = projectName;
			}

			return project;
		}
	}
}
