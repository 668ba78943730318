namespace PrideZa.ZennefenGrpcLink.Importers;

using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;

/// <summary>
/// Imports materials from Zennefen RFEM model.
/// </summary>
internal class MaterialImporter : IntIdentifierImporter<IIdeaMaterial>
{
	private readonly IIdeaLogger _logger = Logger.Get("importers.materialimporter");
	private readonly IZennefenCache _zennefenCache;

	public MaterialImporter(IZennefenCache zennefenCache)
		: base()
	{
		this._zennefenCache = zennefenCache;
	}

	/// <inheritdoc/>
	public override IIdeaMaterial? Create(int id)
	{
		_logger.LogDebug("Creating material with id '{materialId}'", id);

		var material = _zennefenCache.GetMaterial(id);
		if (material is null)
		{
			_logger.LogInformation("Material {MaterialId} not found in cache, skipping", id);
			return null;
		}

		var materialName = material.Name;

		// Zennefen may send a material without a name (null or empty string). In that case we
		// assemble a substitute name from the material type and number ("{MaterialType} {No}").
		// The material is otherwise imported like any other.
		if (string.IsNullOrWhiteSpace(materialName) == true)
		{
			// For example, a nameless concrete material numbered 4 becomes "Concrete 4".
			// Whitespace-only names are replaced too.
			materialName = material.MaterialType.ToString() + " " + material.No.ToString();
			_logger.LogInformation("Material {MaterialId} has no name, using '{MaterialFallbackName}'", id, materialName);
		}

		// The material keeps the requested id, not material.No.
		var ideaMaterial = new IdeaMaterialByName(id)
		{
			Name = materialName,
			MaterialType = ConvertMaterialType(id, material.MaterialType),
		};

		return ideaMaterial;
	}

	private MaterialType ConvertMaterialType(int id, Zennefen.Api.Rfem.StructureCore.Material.Types.MaterialType materialType)
	{
		// Only concrete and steel map directly. Any other type is imported as steel with a log
		// entry, so an unknown type never fails the import.
		switch (materialType)
		{
			case Zennefen.Api.Rfem.StructureCore.Material.Types.MaterialType.Concrete:
				return MaterialType.e_Concrete;

			case Zennefen.Api.Rfem.StructureCore.Material.Types.MaterialType.Steel:
				return MaterialType.e_Steel;

			default:
				return LogAndReturnSteel(id, materialType);
		}
	}

	private MaterialType LogAndReturnSteel(int id, Zennefen.Api.Rfem.StructureCore.Material.Types.MaterialType materialType)
	{
		_logger.LogInformation("Unrecognized material type '{MaterialType}' for material {MaterialId}, defaulting to Steel", materialType, id);
		return MaterialType.e_Steel;
	}
}
