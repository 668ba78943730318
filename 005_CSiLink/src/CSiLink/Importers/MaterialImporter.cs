using CSiAPIv1;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;

namespace CSiLink.Importers
{
	/// <summary>Imports the materials of the ETABS model by their names, for the main application to take from its library.</summary>
	public class MaterialImporter : StringIdentifierImporter<IIdeaMaterial>
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.importers.material");
		private readonly cSapModel _sapModel;

		public MaterialImporter(cSapModel sapModel)
		{
			_sapModel = sapModel;
		}

		public override IIdeaMaterial Create(string id)
		{
			eMatType type = 0;
			int color = 0;
			string notes = null, guid = null;
			if (_sapModel.PropMaterial.GetMaterial(id, ref type, ref color, ref notes, ref guid) != 0)
			{
				Logger.LogInformation("Material {Material} is not in the model", id);
				return null;
			}

			return new IdeaMaterialByName(id) { Name = id, MaterialType = MaterialTypeOf(id, type) };
		}

		/// <summary>Steel (hot-rolled or cold-formed) and concrete are taken as they are, rebar and tendons as reinforcement; any other material as steel.</summary>
		internal static MaterialType MaterialTypeOf(string name, eMatType type)
		{
			switch (type)
			{
				case eMatType.Steel:
				case eMatType.ColdFormed:
					return MaterialType.Steel;
				case eMatType.Concrete:
					return MaterialType.Concrete;
				case eMatType.Rebar:
				case eMatType.Tendon:
					return MaterialType.Reinforcement;
				default:
					Logger.LogInformation("Material {Material} is of type {Type}, which is taken as steel", name, type);
					return MaterialType.Steel;
			}
		}
	}
}
