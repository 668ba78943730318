/*
 * Builds analysis-model weld data from source weld data, copying Size and Type and converting the
 * attached welding material through the context.
 */
using PrideZa.DataModel.Source.Materials.Welding;
using System;
using entity = PrideZa.DataModel;

namespace PrideZa.DataModel.Converters.Geometric.Material.Welding
{
	/// <summary>
	/// Convert source weld data to Idea weld data.
	/// </summary>
	public class WeldDataConverter : ModelItemConverter<
		PrideZa.DataModel.Source.Materials.Welding.WeldData, entity.Entity,
		PrideZa.DataModel.Materials.Welding.WeldData, entity.Entity>
	{
		protected override entity.Entity ConvertInternal(IConverterContext<entity.Entity, entity.Entity> ctx, entity.Entity obj, object additionalData = null)
		{
			// A direct cast throws InvalidCastException for other entity types, while a null input
			// passes the cast and is caught by the check below.
			var weld = (PrideZa.DataModel.Source.Materials.Welding.WeldData)obj;
			if (weld == null)
				throw new ArgumentNullException(nameof(weld));

			entity.Materials.Welding.MaterialWelding material = null;
			// A weld without a material keeps Material null; otherwise the context's Import
			// produces it, with null additional data.
			if (weld.Material != null)
			{
				material = ctx.Import<entity.Materials.Welding.MaterialWelding>(weld.Material, null);
			}

			var target = new entity.Materials.Welding.WeldData
			{
				Size = weld.Size,
				Type = weld.Type,
				Material = material
			};

			return target;
		}
	}
}
