using System.Collections.Generic;
using System.Linq;
using GALVENO.Results;

namespace CI.StructModel
{
	/// <summary>
	/// A structural model whose analysis models are recorded.
	/// </summary>
	public interface IAnalysisModelManagerProvider
	{
		/// <summary>The analysis models calculated for the model.</summary>
		AnalysisModelManagerData AnalysisModelManagerData { get; }
	}

	/// <summary>
	/// The analysis models of a structural model, at most one per solver.
	/// </summary>
	public class AnalysisModelManagerData
	{
		private readonly List<AnalysisModelDescriptor> descriptors = new List<AnalysisModelDescriptor>();

		/// <summary>The analysis models.</summary>
		public IReadOnlyList<AnalysisModelDescriptor> Descriptors => descriptors;

		/// <summary>Records an analysis model; it takes the place of the one of the same solver.</summary>
		public void AddDescriptor(AnalysisModelDescriptor descriptor)
		{
			descriptors.RemoveAll(d => d.AnalysisSolverType == descriptor.AnalysisSolverType);
			descriptors.Add(descriptor);
		}

		/// <summary>The analysis model of <paramref name="solverType"/>; null when there is none.</summary>
		public AnalysisModelDescriptor GetDescriptor(SolverType solverType)
			=> descriptors.FirstOrDefault(d => d.AnalysisSolverType == solverType);
	}

	/// <summary>
	/// An analysis model: the solver it is calculated by and where its files lie, relative to the
	/// analysis model directory of the structural model (<see cref="DefaultFileNames.AnalysisModelDirectory"/>).
	/// </summary>
	public class AnalysisModelDescriptor
	{
		/// <summary>The solver.</summary>
		public SolverType AnalysisSolverType { get; set; }

		/// <summary>The directory of its files, below the analysis model directory.</summary>
		public string RelativePath { get; set; }
	}

	/// <summary>
	/// Where a structural model came from: the generator (its assembly and type) that made it and
	/// the file it was made from. Kept in the model's named instances.
	/// </summary>
	public class StructuralModelOrigin : DataModel.ModelItem
	{
		/// <summary>The origin made by the type <paramref name="typeName"/> of <paramref name="assemblyName"/> from <paramref name="sourcePath"/>.</summary>
		public StructuralModelOrigin(string assemblyName, string typeName, string sourcePath)
		{
			AssemblyName = assemblyName;
			TypeName = typeName;
			SourcePath = sourcePath;
		}

		/// <summary>The name of the generator's assembly.</summary>
		public string AssemblyName { get; }

		/// <summary>The full name of the generator's type.</summary>
		public string TypeName { get; }

		/// <summary>The file the model was made from.</summary>
		public string SourcePath { get; }
	}

	/// <summary>
	/// Makes the project of a new structural model.
	/// </summary>
	public interface IStructModelFactory
	{
		/// <summary>
		/// The project of a new, empty model whose files are kept in <paramref name="workingDirectory"/>,
		/// with the library <paramref name="mprlManager"/> (SyneLin.MPRL.IMprlManager) and the default
		/// design code. The directory
		/// is made when <paramref name="createDirectory"/> is set; otherwise it must exist.
		/// </summary>
		CI.Services.Common.IServiceInputParam Create(string workingDirectory, object mprlManager, bool createDirectory);
	}

	/// <summary>
	/// Makes the projects of structural models held in memory; a project is named after its directory.
	/// </summary>
	public class StructModelFactory : IStructModelFactory
	{
		/// <inheritdoc/>
		public CI.Services.Common.IServiceInputParam Create(string workingDirectory, object mprlManager, bool createDirectory)
		{
			if (createDirectory)
			{
				System.IO.Directory.CreateDirectory(workingDirectory);
			}
			else if (!System.IO.Directory.Exists(workingDirectory))
			{
				throw new System.IO.DirectoryNotFoundException($"The working directory '{workingDirectory}' does not exist.");
			}

			var model = new StructuralModel(workingDirectory);
			model.SetDesignCode(CountryCode.DEFAULT, mprlManager, new CodeEditions.CodeEditionData());
			return new CI.Services.Common.ServiceInputParam(model, System.IO.Path.GetFileName(System.IO.Path.TrimEndingDirectorySeparator(workingDirectory)));
		}
	}
}
