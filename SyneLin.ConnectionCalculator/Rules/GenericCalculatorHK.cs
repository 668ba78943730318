using System;
using System.Collections.Generic;
using System.Linq;
using CI.StructModel.Libraries.Material;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>
	/// Bolt, preloaded bolt and weld rules of the Hong Kong Code of Practice for the Structural Use
	/// of Steel (bolt strengths after BS 5950-1, tables 30 to 32 and 37). Strengths in pascals.
	/// </summary>
	public static class GenericCalculatorHK
	{
		/// <summary>
		/// A bolt strength by its code symbol: "Ps" shear strength, "Pbb" bearing strength of the
		/// bolt, "Pt" tension strength. Grades 4.6, 8.8 and 10.9 take the code's table values
		/// (160/460/240, 375/1000/560, 400/1300/700 MPa); other grades the code's expressions
		/// ps = 0.4 Ub, pbb = 0.7 (Ub + Yb), pt = 0.7 Ub but not above Yb.
		/// </summary>
		public static double GetSpecificBoltMaterialProperty(IConnectorProperties properties, string property)
		{
			ArgumentNullException.ThrowIfNull(properties);
			BoltGrade grade = BoltGrade.FromNameOrStrength(properties.GradeName ?? properties.BoltAssemblyName, properties.fu, properties.fy);
			double ub = properties.fu > 0.0 ? properties.fu : grade.Fub;
			double yb = properties.fy > 0.0 ? properties.fy : grade.Fyb;
			(double ps, double pbb, double pt) = grade switch
			{
				_ when grade.Is(4, 6) => (160e6, 460e6, 240e6),
				_ when grade.Is(8, 8) => (375e6, 1000e6, 560e6),
				_ when grade.Is(10, 9) => (400e6, 1300e6, 700e6),
				_ => (0.4 * ub, 0.7 * (ub + yb), Math.Min(0.7 * ub, yb)),
			};

			return property switch
			{
				"Ps" => ps,
				"Pbb" => pbb,
				"Pt" => pt,
				_ => throw new ArgumentOutOfRangeException(nameof(property), property, "Known bolt strengths are Ps, Pbb and Pt."),
			};
		}

		/// <summary>
		/// The bearing strength pbs of the plate: 0.67 (Us + Ys) of the plate's steel at its thickness
		/// (S275 gives about 460 MPa, S355 550 MPa). False when the plate is not steel.
		/// </summary>
		public static bool GetPlateBearingStrength(IMatSteel material, double thickness, out double bearingStrength)
		{
			bearingStrength = 0.0;
			if (material == null)
			{
				return false;
			}

			double us = material.GetFu(thickness);
			double ys = material.GetFy(thickness);
			if (us <= 0.0 || ys <= 0.0)
			{
				return false;
			}

			bearingStrength = 0.67 * (us + ys);
			return true;
		}

		/// <summary>
		/// The bearing factor kbs of the connector's hole in the plate: 1.0 for a normal hole, 0.7
		/// for an oversized or short slotted hole (up to 1.5 bore holes long), 0.5 for a long slot.
		/// </summary>
		public static double GetBearingResistanceReductionFactor(IConnector connector, IOpenPlate plate)
		{
			ArgumentNullException.ThrowIfNull(connector);
			ArgumentNullException.ThrowIfNull(plate);
			ISlottedHole hole = connector.GetSlottedHoleByPlateId(plate.UniqueId);
			if (!hole.IsSlottedHole())
			{
				return 1.0;
			}

			return hole.SizeFactor <= 1.5 ? 0.7 : 0.5;
		}

		/// <summary>The slip factor Ks of a preloaded bolt: 1.0 in normal holes, 0.85 when any of its holes is slotted.</summary>
		public static double GetShearResistanceReductionFactor(IConnector connector)
		{
			ArgumentNullException.ThrowIfNull(connector);
			return connector.IsAnySlottedHole() ? 0.85 : 1.0;
		}

		/// <summary>
		/// The minimum shank tension of a preloaded bolt per unit of tensile area: 0.7 of the
		/// ultimate strength of the bolt's property class read from the assembly name (8.8 gives
		/// 560 MPa, 10.9 700 MPa).
		/// </summary>
		public static double GetPreBoltMinProofLoad(string boltAssemblyName)
		{
			if (!BoltGrade.TryParse(boltAssemblyName, out BoltGrade grade))
			{
				throw new ArgumentException($"The bolt assembly '{boltAssemblyName}' names no property class.", nameof(boltAssemblyName));
			}

			return 0.7 * grade.Fub;
		}

		/// <summary>The preload Po = tensile area × minimum proof load of the grade.</summary>
		public static double GetPreloadedForce(string gradeName, double tensileArea)
		{
			return tensileArea * GetPreBoltMinProofLoad(gradeName);
		}

		/// <summary>Tension capacity of a preloaded bolt, 0.9 Po.</summary>
		public static double PreloadedBoltTensionResistance(IConnector connector)
		{
			ArgumentNullException.ThrowIfNull(connector);
			IConnectorProperties properties = connector.Properties;
			return 0.9 * GetPreloadedForce(properties.GradeName ?? properties.BoltAssemblyName, properties.ConnectorTensileArea);
		}

		/// <summary>Tension capacity Pt = At pt.</summary>
		public static double BoltTensionResistance(double tensileArea, double tensionStrength)
		{
			return tensileArea * tensionStrength;
		}

		/// <summary>
		/// Shear capacity Ps = ps As (thread in the shear plane: tensile area, else shank area),
		/// reduced for packing thicker than d/3 by βp = 9d / (8d + 3 tpa), at most 1.
		/// </summary>
		public static double BoltShearResistance(bool shearPlaneThread, IConnector connector, IList<IOpenConnectorGridPart> connectedParts, IList<int> fillerPlateIds)
		{
			ArgumentNullException.ThrowIfNull(connector);
			IConnectorProperties properties = connector.Properties;
			double area = shearPlaneThread ? properties.ConnectorTensileArea : properties.ConnectorGrossArea;
			double resistance = GetSpecificBoltMaterialProperty(properties, "Ps") * area;
			double packing = ConnectorCalculatorHelper.GetPackingThickness(connectedParts, fillerPlateIds);
			double d = properties.Diameter;
			if (packing > d / 3.0)
			{
				resistance *= Math.Min(9.0 * d / (8.0 * d + 3.0 * packing), 1.0);
			}

			return resistance;
		}

		/// <summary>
		/// The design strength pw of a fillet weld: 0.5 Ue of the filler but not above 0.55 Us of
		/// the weaker part joined (0.55 Us without a filler). Returns (pw, Us of the weaker part).
		/// </summary>
		public static (double DesignStrength, double BaseMetalUltimateStrength) GetWeldDesignStrength(IOpenWeld weld)
		{
			ArgumentNullException.ThrowIfNull(weld);
			double us = WeldCalculatorHelper.GetWeldBaseMetalUltimateStrength(weld);
			double ue = WeldGoverningMaterial.FillerFu(weld);
			double pw = ue > 0.0 ? Math.Min(0.5 * ue, 0.55 * us) : 0.55 * us;
			return (pw, us);
		}
	}
}
