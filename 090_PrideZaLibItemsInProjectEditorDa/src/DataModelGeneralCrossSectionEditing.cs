/*
 * Runs an edit of a general cross-section through the editor and maps materials both ways. It
 * pairs each part with its current material, offers every registered steel material as a choice,
 * and converts the editor's output back into material ids in part order. Materials returned by the
 * editor are registered in the source when new. A null from the editor yields null.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.CssData.Shapes;

namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion
{
	public static class DataModelGeneralCrossSectionEditing
	{
		public static (GeneralCrossSectionShapeData Shape, int[] MaterialIds)? Edit(
			IDataModelGeneralCrossSectionEditor editor,
			GeneralCrossSectionShapeData shape,
			IReadOnlyList<int> materialIds,
			DataModelMaterialSource materials)
		{
			var currentByPart = new Dictionary<int, PrideZa.DataModel.Materials.MaterialBase>();
			foreach (var (partId, materialId) in shape.MaterialsByPart(materialIds))
			{
				var material = materials.GetMaterial(materialId);
				// Ids the source does not know are skipped, so that part has no current material.
				if (material is not null)
					currentByPart[partId] = material;
			}

			var registeredMaterials = materials.Materials
				.Where(m => m.Type == MaterialSlotType.Steel)
				.Select(m => materials.GetMaterial(m.Id))
				.OfType<PrideZa.DataModel.Materials.MaterialBase>()
				.ToList();
			var edited = editor.Edit(shape, currentByPart, registeredMaterials, materials.CountryCode);
			if (edited is null)
				return null;

			// AddOrReuse raises Changed once per part, even for materials that were already
			// registered.
			var orderedMaterialIds = edited.Shape.MaterialsInPartOrder(
				partId => materials.AddOrReuse(edited.PartMaterials[partId]).Id);
			return (edited.Shape, orderedMaterialIds);
		}
	}
}
