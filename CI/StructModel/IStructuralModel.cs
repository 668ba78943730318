using System;
using System.Linq;
using CI.DataModel;
using CI.ProjectData;
using CI.StructModel.CodeEditions;
using CI.StructModel.Structure;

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

		/// <summary>Makes the project data of the model.</summary>
		IProjectDataClassFactory ProjectDataClassFactory { get; }

		/// <summary>Makes the member data (beam, column) of the model.</summary>
		IMemberDataFactory MemberDataFactory { get; }

		/// <summary>
		/// Sets the design code and its editions of the model (in its project data, made when it has
		/// none) and the material and profile library (SyneLin.MPRL.IMprlManager) the model's items
		/// of that code are looked up in.
		/// </summary>
		void SetDesignCode(CountryCode code, object mprlManager, ICodeEditionData codeEditions);

		/// <summary>Hands the model's changes so far on to those who keep it (<see cref="Committed"/>).</summary>
		void Commit();

		/// <summary>Raised by <see cref="Commit"/>.</summary>
		event EventHandler Committed;
	}

	/// <summary>
	/// A structural model held in memory.
	/// </summary>
	public class StructuralModel : IStructuralModel, IAnalysisModelManagerProvider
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
			ProjectDataClassFactory = new ProjectDataClassFactory(containerStorage);
			MemberDataFactory = new MemberDataFactory(containerStorage);
		}

		/// <inheritdoc/>
		public IContainerStorage ContainerStorage { get; }

		/// <inheritdoc/>
		public string WorkingDirectory { get; }

		/// <inheritdoc/>
		public IProjectDataClassFactory ProjectDataClassFactory { get; }

		/// <inheritdoc/>
		public IMemberDataFactory MemberDataFactory { get; }

		/// <summary>The analysis models calculated for this model, by solver.</summary>
		public AnalysisModelManagerData AnalysisModelManagerData { get; } = new AnalysisModelManagerData();

		/// <summary>The material and profile library given by <see cref="SetDesignCode"/>; null before.</summary>
		public object MprlManager { get; private set; }

		/// <inheritdoc/>
		public event EventHandler Committed;

		/// <inheritdoc/>
		public void SetDesignCode(CountryCode code, object mprlManager, ICodeEditionData codeEditions)
		{
			IProjectData projectData = ContainerStorage.GetContainer<IProjectData>().FirstOrDefault()
				?? ProjectDataClassFactory.CreateProjectData();
			projectData.Code = code;
			projectData.CodeEditions = codeEditions ?? new CodeEditionData();
			projectData.Modify();
			MprlManager = mprlManager;
		}

		/// <inheritdoc/>
		public void Commit() => Committed?.Invoke(this, EventArgs.Empty);
	}
}
