using CSiAPIv1;
using CSiLink.Geometry;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.Diagnostics;
using SyneLin.OpenModel;

namespace CSiLink.Model
{
	/// <summary>
	/// The ETABS model as the link serves it: its frame objects as members and its points as nodes, both
	/// named as in ETABS; its static load cases and its load combinations; and the user's selection.
	/// </summary>
	public class Model : IFeaExtendedModel
	{
		/// <summary>The object types <see cref="cSelect.GetSelected"/> gives for points and frames.</summary>
		private const int PointObject = 1;
		private const int FrameObject = 2;

		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.model");

		private readonly cSapModel _sapModel;
		private readonly MembersGeometry _geometry;

		public Model(cSapModel sapModel, MembersGeometry geometry)
		{
			_sapModel = sapModel;
			_geometry = geometry;
		}

		public IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers() =>
			_geometry.FrameNames.Select(name => new StringIdentifier<IIdeaMember1D>(name)).ToList();

		public IEnumerable<Identifier<IIdeaCombiInput>> GetAllCombinations()
		{
			int count = 0;
			string[] names = null;
			return _sapModel.RespCombo.GetNameList(ref count, ref names) == 0
				? (names ?? Array.Empty<string>()).Select(name => new StringIdentifier<IIdeaCombiInput>(name)).ToList()
				: new List<Identifier<IIdeaCombiInput>>();
		}

		public IEnumerable<Identifier<IIdeaLoadCase>> GetAllLoadCases() =>
			LoadCaseNames().Select(name => new StringIdentifier<IIdeaLoadCase>(name)).ToList();

		/// <summary>
		/// The load cases whose results a connection is checked for: the linear and nonlinear static ones.
		/// Modal, spectral and time-history cases give no forces that act together and are left out.
		/// </summary>
		public IReadOnlyList<string> LoadCaseNames()
		{
			int count = 0;
			string[] names = null;
			if (_sapModel.LoadCases.GetNameList(ref count, ref names) != 0)
			{
				Logger.LogWarning("ETABS did not give the load cases of the model");
				return Array.Empty<string>();
			}

			var cases = new List<string>();
			foreach (string name in names ?? Array.Empty<string>())
			{
				eLoadCaseType type = 0;
				eLoadPatternType designType = 0;
				int subType = 0, designTypeOption = 0, auto = 0;
				if (_sapModel.LoadCases.GetTypeOAPI(name, ref type, ref subType, ref designType, ref designTypeOption, ref auto) == 0
					&& type is eLoadCaseType.LinearStatic or eLoadCaseType.NonlinearStatic)
				{
					cases.Add(name);
				}
				else
				{
					Logger.LogDebug("Load case {LoadCase} ({Type}) is not a static case and is left out", name, type);
				}
			}

			return cases;
		}

		/// <summary>The project is named after the model file, without its folder and extension.</summary>
		public OriginSettings GetOriginSettings() =>
			new OriginSettings { ProjectName = Path.GetFileNameWithoutExtension(_sapModel.GetModelFilename(false) ?? string.Empty) };

		/// <summary>The frames and points selected in ETABS; areas and other objects selected are not taken.</summary>
		public FeaUserSelection GetUserSelection()
		{
			int count = 0;
			int[] types = null;
			string[] names = null;
			if (_sapModel.SelectObj.GetSelected(ref count, ref types, ref names) != 0)
			{
				throw new InvalidOperationException("ETABS did not give the objects the user selected.");
			}

			var selected = Enumerable.Range(0, count).Select(i => (Type: types[i], Name: names[i])).ToList();
			return new FeaUserSelection
			{
				Members = selected.Where(s => s.Type == FrameObject).Select(s => (Identifier<IIdeaMember1D>)new StringIdentifier<IIdeaMember1D>(s.Name)).ToList(),
				Nodes = selected.Where(s => s.Type == PointObject).Select(s => (Identifier<IIdeaNode>)new StringIdentifier<IIdeaNode>(s.Name)).ToList(),
			};
		}

		/// <summary>Selects in ETABS the nodes and members given, and nothing else.</summary>
		public void SelectUserSelection(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members)
		{
			_sapModel.SelectObj.ClearSelection();
			foreach (Identifier<IIdeaMember1D> member in members ?? Enumerable.Empty<Identifier<IIdeaMember1D>>())
			{
				if (_sapModel.FrameObj.SetSelected(member.GetId()?.ToString(), true) != 0)
				{
					Logger.LogInformation("Frame {Frame} could not be selected", member.GetId());
				}
			}

			foreach (Identifier<IIdeaNode> node in nodes ?? Enumerable.Empty<Identifier<IIdeaNode>>())
			{
				if (_sapModel.PointObj.SetSelected(node.GetId()?.ToString(), true) != 0)
				{
					Logger.LogInformation("Point {Point} could not be selected", node.GetId());
				}
			}
		}
	}
}
