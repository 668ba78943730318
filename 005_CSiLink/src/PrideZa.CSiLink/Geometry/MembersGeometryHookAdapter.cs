using CSiLink.Geometry;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using SyneLin.OpenModel;

namespace PrideZa.CSiLink.Geometry
{
	/// <summary>
	/// Reads the geometry of the ETABS model anew at the start of each import, so that the importers see the
	/// model as it is then. When <c>substructureReadsAreas</c>, the areas are read too and the members are
	/// divided where the corners of walls and slabs lie on them, giving the nodes the reactions of the areas
	/// are served at.
	/// </summary>
	public class MembersGeometryHookAdapter : IImporterHook, IPluginHook
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.geometry.hook");
		private readonly MembersGeometry _membersGeometry;
		private readonly IAreasGeometry _areasGeometry;
		private readonly bool _substructureReadsAreas;
		private int _membersAsked;
		private int _membersCreated;

		public MembersGeometryHookAdapter(MembersGeometry membersGeometry, IAreasGeometry areasGeometry, bool substructureReadsAreas)
		{
			_membersGeometry = membersGeometry;
			_areasGeometry = areasGeometry;
			_substructureReadsAreas = substructureReadsAreas;
		}

		public void EnterImport(CountryCode countryCode)
		{
			_membersGeometry.Load(_substructureReadsAreas ? _areasGeometry.Load() : null);
			_membersAsked = 0;
			_membersCreated = 0;
		}

		public void ExitImport(CountryCode countryCode) =>
			Logger.LogInformation("{Created} of {Asked} frames imported as members for {CountryCode}", _membersCreated, _membersAsked, countryCode);

		public void EnterImportSelection(RequestedItemsType requestedType) =>
			Logger.LogInformation("Import of {Requested} started", requestedType);

		public void ExitImportSelection(RequestedItemsType requestedType) =>
			Logger.LogInformation("Import of {Requested} ended", requestedType);

		public void EnterCreate(IIdentifier identifier)
		{
			if (identifier is Identifier<IIdeaMember1D>)
			{
				_membersAsked++;
			}
		}

		public void ExitCreate(IIdentifier identifier, IIdeaObject ideaObject)
		{
			if (identifier is Identifier<IIdeaMember1D> && ideaObject != null)
			{
				_membersCreated++;
			}
		}
	}
}
