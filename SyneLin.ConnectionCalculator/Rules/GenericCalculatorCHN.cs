using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>The bolt classes of GB 50017 that decide the plate bearing strength.</summary>
	public enum BoltClassCHN
	{
		/// <summary>Class A and B (precision) bolts.</summary>
		StandardBolt,
		/// <summary>Class C (rough) bolts.</summary>
		SpecialBolt,
	}

	/// <summary>
	/// Bolt, preloaded bolt, anchor and weld rules of GB 50017-2017 (bolt strengths of table 4.4.6,
	/// preloads of table 11.4.2-2, fillet weld factor βf of 11.2.2). Strengths in pascals.
	/// </summary>
	public static class GenericCalculatorCHN
	{
		/// <summary>
		/// Tensile strength f_t^b of an ordinary bolt by its ultimate strength: 4.6/4.8 170 MPa,
		/// 5.6 210 MPa, 8.8 400 MPa, 10.9 500 MPa; other grades 0.5 fu.
		/// </summary>
		public static double GetBoltTensileStrength(double fu)
		{
			return ByGrade(fu, 170e6, 210e6, 400e6, 500e6, 0.5 * fu);
		}

		/// <summary>
		/// Shear strength f_v^b of an ordinary bolt: 4.6/4.8 140 MPa, 5.6 190 MPa, 8.8 320 MPa,
		/// 10.9 310 MPa; other grades 0.4 fu.
		/// </summary>
		public static double GetBoltShearStrength(double fu)
		{
			return ByGrade(fu, 140e6, 190e6, 320e6, 310e6, 0.4 * fu);
		}

		/// <summary>
		/// Bearing strength f_c^b of the connected plate by the plate's ultimate strength: about
		/// 0.82 fu for class C bolts and 1.08 fu for class A and B bolts (Q235: 305 and 405 MPa,
		/// Q355: 385 and 510 MPa).
		/// </summary>
		public static double GetPlateBearingStrength(double plateFu, BoltClassCHN boltClass)
		{
			return boltClass == BoltClassCHN.SpecialBolt ? 0.82 * plateFu : 1.08 * plateFu;
		}

		/// <summary>Tension capacity N_t^b = Ae f_t^b.</summary>
		public static double BoltTensionResistance(double fu, double tensileArea)
		{
			return tensileArea * GetBoltTensileStrength(fu);
		}

		/// <summary>Shear capacity of one shear plane N_v^b = (π d² / 4) f_v^b.</summary>
		public static double BoltShearResistance(double fu, double grossArea)
		{
			return grossArea * GetBoltShearStrength(fu);
		}

		/// <summary>The hole factor k of a slip-critical bolt: 1.0 in standard holes, 0.85 when any hole is slotted or oversized.</summary>
		public static double GetShearResistanceReductionFactor(IConnector connector)
		{
			ArgumentNullException.ThrowIfNull(connector);
			return connector.IsAnySlottedHole() ? 0.85 : 1.0;
		}

		/// <summary>
		/// The preload P of a high-strength bolt: the table of 11.4.2-2 for grades 8.8 and 10.9 and
		/// M16 to M30, otherwise P = 0.9 · 0.9 · 0.9 fu Ae / 1.2.
		/// </summary>
		public static double GetPreloadedForce(IConnector connector)
		{
			ArgumentNullException.ThrowIfNull(connector);
			IConnectorProperties properties = connector.Properties;
			if (BoltGrade.TryParse(properties.GradeName ?? properties.BoltAssemblyName, out BoltGrade grade)
				&& StandardPreloads.TryGetValue(grade.Name, properties.Diameter, out double tablePreload))
			{
				return tablePreload;
			}

			return 0.9 * 0.9 * 0.9 * properties.fu * properties.ConnectorTensileArea / 1.2;
		}

		/// <summary>
		/// The preload from the project's table (by the bolt's grade and nominal diameter). False, with
		/// preload 0, when the table has no entry for the bolt.
		/// </summary>
		public static bool GetBoltPretensionForce(IConnector connector, GenericTable<double> pretensionForces, out double preloadForce)
		{
			ArgumentNullException.ThrowIfNull(connector);
			preloadForce = 0.0;
			IConnectorProperties properties = connector.Properties;
			if (pretensionForces == null || !BoltGrade.TryParse(properties.GradeName ?? properties.BoltAssemblyName, out BoltGrade grade))
			{
				return false;
			}

			return pretensionForces.TryGetValue(grade.Name, properties.Diameter, out preloadForce);
		}

		/// <summary>Tension capacity of a preloaded bolt N_t^b = 0.8 P.</summary>
		public static double PreloadedBoltTensionResistance(IConnector connector)
		{
			return 0.8 * GetPreloadedForce(connector);
		}

		/// <summary>Characteristic steel tension resistance of an anchor, As fyk.</summary>
		public static double AnchorTensionResistanceCharacteristic(double fy, double tensileArea)
		{
			return tensileArea * fy;
		}

		/// <summary>Characteristic steel shear resistance of an anchor, 0.5 As fyk.</summary>
		public static double AnchorShearResistanceCharacteristic(double fy, double tensileArea)
		{
			return 0.5 * tensileArea * fy;
		}

		/// <summary>Characteristic bending resistance of an anchor, 1.2 W fyk.</summary>
		public static double AnchorBendingResistanceCharacteristic(double elasticSectionModulus, double fy)
		{
			return 1.2 * elasticSectionModulus * fy;
		}

		/// <summary>Design resistance, characteristic value over the partial factor.</summary>
		public static double AnchorDesignResistance(double characteristicResistance, double partialFactor)
		{
			if (partialFactor <= 0.0)
			{
				throw new ArgumentOutOfRangeException(nameof(partialFactor), partialFactor, "The partial factor must be positive.");
			}

			return characteristicResistance / partialFactor;
		}

		/// <summary>
		/// The angle (radians) between the fusion faces of a weld: the angle between the planes of
		/// the first two joined plates, from 0 to π. Left unchanged when fewer than two plates are joined.
		/// </summary>
		public static void GetFusionFaceAngle(IEnumerable<IWeldable> connectedParts, ref double fusionFaceAngle)
		{
			List<IPlate> plates = (connectedParts ?? Enumerable.Empty<IWeldable>()).OfType<IPlate>().Take(2).ToList();
			if (plates.Count < 2)
			{
				return;
			}

			Vector3D first = plates[0].LCS.AxisZ.Normalize;
			Vector3D second = plates[1].LCS.AxisZ.Normalize;
			double cosine = Math.Max(-1.0, Math.Min(1.0, first | second));
			fusionFaceAngle = Math.PI - Math.Acos(cosine);
		}

		/// <summary>
		/// The strength increase βf of a frontal fillet weld (GB 50017, 11.2.2 and 11.2.3): 1.22
		/// under static load when the fusion faces meet at a right angle (or the angle is not
		/// known, 0), 1.0 under dynamic load and for oblique fillet welds.
		/// </summary>
		public static double GetWeldBetaF(WeldLoadTypeCHN loadType, double fusionFaceAngle)
		{
			if (loadType == WeldLoadTypeCHN.Dynamic)
			{
				return 1.0;
			}

			bool rightAngle = fusionFaceAngle <= 0.0 || Math.Abs(fusionFaceAngle - Math.PI / 2.0) < 1e-3;
			return rightAngle ? 1.22 : 1.0;
		}

		/// <summary>Concrete above C50 (cube strength over 50 MPa) takes the reduction of its compressive strength (GB 50010, 4.1.4).</summary>
		public static bool UseReductionForConcreteCompressionStrength(double concreteCubeStrength)
		{
			return concreteCubeStrength > 50e6;
		}

		private static double ByGrade(double fu, double grade4, double grade5, double grade8, double grade10, double other)
		{
			double mpa = fu / 1e6;
			if (Math.Abs(mpa - 400.0) < 1.0)
			{
				return grade4;
			}

			if (Math.Abs(mpa - 500.0) < 1.0)
			{
				return grade5;
			}

			if (Math.Abs(mpa - 800.0) < 1.0)
			{
				return grade8;
			}

			if (Math.Abs(mpa - 1000.0) < 1.0)
			{
				return grade10;
			}

			return other;
		}

		private static readonly GenericTable<double> StandardPreloads = CreateStandardPreloads();

		private static GenericTable<double> CreateStandardPreloads()
		{
			var table = new GenericTable<double>();
			double[] diameters = { 0.016, 0.020, 0.022, 0.024, 0.027, 0.030 };
			double[] grade88 = { 80e3, 125e3, 150e3, 175e3, 230e3, 280e3 };
			double[] grade109 = { 100e3, 155e3, 190e3, 225e3, 290e3, 355e3 };
			for (int i = 0; i < diameters.Length; i++)
			{
				table.Add("8.8", diameters[i], grade88[i]);
				table.Add("10.9", diameters[i], grade109[i]);
			}

			return table;
		}
	}
}
