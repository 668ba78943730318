/*
 * Converts a new-model single-component cross-section back to a legacy cross-section, but only
 * when its material is EN 2023 concrete. The material is converted first and then handed to the
 * shared DataModelToSmCssConverter together with a welding-material callback.
 */
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using PrideZa.DataModel.Converters.Materials.Concrete;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.Welding;
using System;

namespace PrideZa.DataModel.Converters.CrossSections
{
	/// <summary>Converts a new-model <see cref="SingleComponentCrossSection"/> (EN 2023 concrete) to a legacy cross-section.</summary>
	public sealed class DataModelToSmSingleComponentCssConverter
	{
		private readonly MaterialConcreteEn2023ToSmConverter material2023Converter = new();

		/// <summary>
		/// Any other material throws before the shared converter is called, so no partial legacy
		/// cross-section is built.
		/// </summary>
		public ICrossSection Convert(SingleComponentCrossSection source)
		{
			// Only real concrete cross-sections are supported.
			IMaterial material = source.Material is MaterialConcreteEN2023 concrete
				? this.material2023Converter.Convert(concrete)
				: throw new NotSupportedException($"Unsupported new-model cross-section material '{source.Material.GetType()}'.");

			// The static lambda captures nothing. Any welding material the shared conversion asks
			// to convert fails with NotSupportedException instead of producing a material.
			return DataModelToSmCssConverter.Convert(source, material, static (MaterialWelding _) => throw new NotSupportedException(
				"A single-component concrete cross-section carries no welded shapes."));
		}
	}
}
