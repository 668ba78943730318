using System;
using System.Collections.Generic;
using System.Linq;
using CI.StructModel.Libraries.Material;
using PrideZa.ConnectionBasicTypes.Check;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Helpers
{
	/// <summary>
	/// Which material governs the strength of a weld: the weaker of the joined base metals, or the
	/// filler metal when it is weaker than they are (undermatching).
	/// </summary>
	public static class WeldGoverningMaterial
	{
		/// <summary>Filler when a filler metal is given and weaker than the weakest base metal, else Base.</summary>
		public static WeldMaterialSource GetMaterialSource(IOpenWeld weld)
		{
			ArgumentNullException.ThrowIfNull(weld);
			double filler = FillerFu(weld);
			return filler > 0.0 && filler < WeakestBase(weld).Fu ? WeldMaterialSource.Filler : WeldMaterialSource.Base;
		}

		/// <summary>
		/// The ultimate strength that governs for the source: Base the weakest base metal; Filler
		/// the weaker of the weakest base metal and the filler; WeldingMaterial the filler itself
		/// (the weakest base metal when no filler is given).
		/// </summary>
		public static double GetGoverningMaterialFu(IOpenWeld weld, WeldMaterialSource source)
		{
			ArgumentNullException.ThrowIfNull(weld);
			double baseFu = WeakestBase(weld).Fu;
			double filler = FillerFu(weld);
			return source switch
			{
				WeldMaterialSource.Filler => filler > 0.0 ? Math.Min(baseFu, filler) : baseFu,
				WeldMaterialSource.WeldingMaterial => filler > 0.0 ? filler : baseFu,
				_ => baseFu,
			};
		}

		/// <summary>The name of the material that governs for the source (see <see cref="GetGoverningMaterialFu"/>).</summary>
		public static string GetGoverningMaterialName(IOpenWeld weld, WeldMaterialSource source)
		{
			ArgumentNullException.ThrowIfNull(weld);
			(double fu, string name) weakest = WeakestBase(weld);
			double filler = FillerFu(weld);
			string fillerName = weld.Material?.WeldingMaterial?.Name;
			bool fillerGoverns = filler > 0.0 && (source == WeldMaterialSource.WeldingMaterial || (source == WeldMaterialSource.Filler && filler < weakest.fu));
			return fillerGoverns && fillerName != null ? fillerName : weakest.name ?? weld.Material?.Name;
		}

		/// <summary>The ultimate strength of the weld's filler metal, 0 when none is given or its library gives no strength.</summary>
		public static double FillerFu(IOpenWeld weld)
		{
			return weld.Material?.WeldingMaterial switch
			{
				IWeldingMaterialWithStrength filler => filler.fu,
				IWeldingMaterialCHN filler => filler.fu,
				_ => 0.0,
			};
		}

		private static (double Fu, string Name) WeakestBase(IOpenWeld weld)
		{
			IList<IMaterial> materials = weld.Material?.BaseMaterials ?? new List<IMaterial>();
			IList<double> thicknesses = weld.Material?.BaseThicknesses ?? new List<double>();
			(double Fu, string Name) weakest = (double.MaxValue, null);
			for (int i = 0; i < materials.Count; i++)
			{
				IMatSteel steel = materials[i] as IMatSteel;
				if (steel == null)
				{
					continue;
				}

				double thickness = i < thicknesses.Count ? thicknesses[i] : 0.0;
				double fu = steel.GetFu(thickness);
				if (fu < weakest.Fu)
				{
					weakest = (fu, materials[i].Name);
				}
			}

			if (weakest.Name == null)
			{
				throw new InvalidOperationException($"Weld {weld.Name}: no steel base material to take the ultimate strength from.");
			}

			return weakest;
		}
	}
}
