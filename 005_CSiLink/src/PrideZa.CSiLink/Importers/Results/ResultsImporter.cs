/*
 * Collects the internal forces of the requested members for import. For each member it reads its
 * ETABS frame's section forces under every load case name the model lists, and adds them to one
 * builder in the members' local axes. Progress is reported after each member.
 */
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Results;
using PrideZa.CSiLink.BimApi;
using PrideZa.Plugin;
using SyneLin.OpenModel.Result;

namespace PrideZa.CSiLink.Importers.Results
{
	/// <summary>The internal forces along the imported members under the static load cases of the model, in the members' axes.</summary>
	public class ResultsImporter : BimLinkObject, IInternalForcesImporter<Member1D>
	{
		private readonly FrameForceReader _reader;
		private readonly global::CSiLink.Model.Model _model;
		private readonly IProgressMessaging _progress;

		public ResultsImporter(FrameForceReader reader, global::CSiLink.Model.Model model, IProgressMessaging progress)
		{
			_reader = reader;
			_model = model;
			_progress = progress;
		}

		public IEnumerable<ResultsData<Member1D>> GetResults(IReadOnlyList<Member1D> objects)
		{
			var builder = new InternalForcesBuilder<Member1D>(ResultLocalSystemType.LCS);
			IReadOnlyList<string> loadCases = _model.LoadCaseNames();
			_progress?.SetStageLocalised(1, 1, LocalisedMessage.MemberInternalForcesData);
			for (int i = 0; i < objects.Count; i++)
			{
				// Each load case the reader returns becomes one result set of the member, keyed by
				// the case name.
				foreach (var (loadCase, sections) in _reader.Read(objects[i].FrameName, loadCases))
				{
					var forces = builder.For(objects[i], new StringIdentifier<IIdeaLoadCase>(loadCase));
					foreach (SectionForces s in sections)
					{
						forces.Add(s.Position, s.N, s.Qy, s.Qz, s.Mx, s.My, s.Mz);
					}
				}

				// With 4 members the stage reads 0.25, 0.5, 0.75, then 1.
				_progress?.SetStageProgress((i + 1.0) / objects.Count);
			}

			return builder;
		}
	}
}
