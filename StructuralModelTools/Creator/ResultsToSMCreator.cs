using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CI.Services.Common;
using CI.StructModel;
using CI.StructModel.Loading;
using CI.StructModel.Structure;
using GALVENO.Results;
using SyneLin.OpenModel.Result;
using MemberType = SyneLin.OpenModel.Result.MemberType;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// Puts the results of an open model into a structural model as the results of its standard
	/// solver: the internal forces of the model's members and elements under its load cases and
	/// combinations are written to <see cref="InternalForcesFileName"/> in the solver's result
	/// directory (working directory / <see cref="DefaultFileNames.AnalysisModelDirectory"/> /
	/// <see cref="DefaultFileNames.K2SolverRelativeResultLocation"/>), in the open model's result
	/// form, and the solver's analysis model is recorded in the model.
	/// </summary>
	public class ResultsToSMCreator
	{
		/// <summary>The file of the internal forces in the result directory.</summary>
		public const string InternalForcesFileName = "InternalForces.xml";

		private readonly IStructuralModel structuralModel;
		private readonly string workingDirectory;

		/// <summary>A creator of the results of <paramref name="structuralModel"/>, whose files lie in <paramref name="workingDirectory"/>.</summary>
		public ResultsToSMCreator(IStructuralModel structuralModel, string workingDirectory)
		{
			this.structuralModel = structuralModel;
			this.workingDirectory = workingDirectory;
		}

		/// <summary>The project the results belong to.</summary>
		public IServiceInputParam ServiceInputParam { get; set; }

		/// <summary>
		/// Writes the results of <paramref name="openModelResult"/> that belong to members or elements
		/// and load cases or combinations of the model (others are left out) and records the standard
		/// solver's analysis model. A null result writes an empty result file.
		/// </summary>
		public void CreateFromSimpleModel(OpenModelResult openModelResult)
		{
			var storage = structuralModel.ContainerStorage;
			var members = storage.GetContainer<IMember1D>();
			var elements = storage.GetContainer<IElement1D>();
			var loadCases = storage.GetContainer<ILoadCase>();
			var combinations = storage.GetContainer<ICombiInput>();

			bool IsMember(ResultMember m) => m != null
				&& (m.MemberType == MemberType.Member1D ? members.TryGetValue(m.Id, out _) : elements.TryGetValue(m.Id, out _));
			bool IsLoading(ResultOfLoading l) => l != null
				&& (l.LoadingType == LoadingType.LoadCase ? loadCases.TryGetValue(l.Id, out _) : combinations.TryGetValue(l.Id, out _));

			var kept = new OpenModelResult();
			foreach (var onMembers in openModelResult?.ResultOnMembers ?? new System.Collections.Generic.List<ResultOnMembers>())
			{
				var keptMembers = new ResultOnMembers { LocalSystemType = onMembers.LocalSystemType };
				foreach (var onMember in onMembers.Members.Where(m => IsMember(m.Member)))
				{
					keptMembers.Members.Add(new ResultOnMember
					{
						Member = onMember.Member,
						Results = onMember.Results.Select(section => new ResultOnSection
						{
							AbsoluteRelative = section.AbsoluteRelative,
							Results = section.Results.Where(r => IsLoading(r.Loading)).ToList(),
						}).ToList(),
					});
				}

				kept.ResultOnMembers.Add(keptMembers);
			}

			var descriptor = new AnalysisModelDescriptor
			{
				AnalysisSolverType = SolverType.K2D3DStandard,
				RelativePath = DefaultFileNames.K2SolverRelativeResultLocation,
			};
			string directory = Path.Combine(workingDirectory, DefaultFileNames.AnalysisModelDirectory, descriptor.RelativePath);
			Directory.CreateDirectory(directory);
			using (var stream = new FileStream(Path.Combine(directory, InternalForcesFileName), FileMode.Create))
			{
				new XmlSerializer(typeof(OpenModelResult)).Serialize(stream, kept);
			}

			(structuralModel as IAnalysisModelManagerProvider)?.AnalysisModelManagerData.AddDescriptor(descriptor);
		}
	}
}
