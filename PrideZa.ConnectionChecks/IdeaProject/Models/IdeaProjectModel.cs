/*
 * Wraps a project's name and data in a model, and a factory that builds one per call; the manager
 * uses it after giving an unnamed header the passed name.
 */
using ConModeler.Data;
using PrideZa.ConnectionChecks.Models;

namespace PrideZa.ConnectionChecks.IdeaProject.Models
{
	/// <summary>A connection project over its data.</summary>
	public class IdeaProjectModel : IIdeaProjectModel
	{
		/// <summary>
		/// Neither argument is checked, so a null name or data is kept as given.
		/// </summary>
		public IdeaProjectModel(string name, ConDataContract dataContract)
		{
			Name = name;
			DataContract = dataContract;
		}

		public string Name { get; }

		public ConDataContract DataContract { get; }
	}

	/// <summary>Creates the project models.</summary>
	public interface IIdeaProjectModelFactory
	{
		IIdeaProjectModel Create(string name, ConDataContract dataContract);
	}

	/// <summary>Creates <see cref="IdeaProjectModel"/>s.</summary>
	public class IdeaProjectModelFactory : IIdeaProjectModelFactory
	{
		/// <summary>
		/// Each call builds a new model; nothing is cached between calls.
		/// </summary>
		public IIdeaProjectModel Create(string name, ConDataContract dataContract) => new IdeaProjectModel(name, dataContract);
	}
}
