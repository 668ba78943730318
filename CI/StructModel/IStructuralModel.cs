using CI.DataModel;

namespace CI.StructModel
{
	/// <summary>
	/// A structural model: its items, held by id in a container storage, and the directory its
	/// files (analysis model, solver results) are kept in.
	/// </summary>
	public interface IStructuralModel
	{
		/// <summary>The items of the model.</summary>
		IContainerStorage ContainerStorage { get; }

		/// <summary>The directory of the model's files.</summary>
		string WorkingDirectory { get; }
	}

	/// <summary>
	/// A structural model held in memory.
	/// </summary>
	public class StructuralModel : IStructuralModel
	{
		/// <summary>An empty model whose files are kept in <paramref name="workingDirectory"/>.</summary>
		public StructuralModel(string workingDirectory)
			: this(new ContainerStorage(), workingDirectory)
		{
		}

		/// <summary>A model of the items in <paramref name="containerStorage"/>.</summary>
		public StructuralModel(IContainerStorage containerStorage, string workingDirectory)
		{
			ContainerStorage = containerStorage;
			WorkingDirectory = workingDirectory;
		}

		/// <inheritdoc/>
		public IContainerStorage ContainerStorage { get; }

		/// <inheritdoc/>
		public string WorkingDirectory { get; }
	}
}
