using System;
using System.Linq;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.Detailing
{
	/// <summary>
	/// The detailing limits of AISC 360 with ACI 318 for anchors: bolt spacing and anchor pitch in
	/// diameters from the project settings, the least edge distance of table J3.4M, the anchors'
	/// least edge distance 6·da of ACI 318 (17.9.2) and the least fillet weld of table J2.4.
	/// </summary>
	public class DetailingConstraintsAISC : IDetailingConstraints
	{
		/// <summary>Table J3.4M: bolt diameters (m) and their least edge distances (m); larger bolts take 1.25·d.</summary>
		private static readonly (double Diameter, double EdgeDistance)[] MinimumEdgeDistances =
		{
			(0.016, 0.022), (0.020, 0.026), (0.022, 0.028), (0.024, 0.030), (0.027, 0.034), (0.030, 0.038), (0.036, 0.046),
		};

		/// <summary>Table J2.4: thickness of the thinner part up to (m) and the least leg size of a fillet weld (m).</summary>
		private static readonly (double Thickness, double LegSize)[] MinimumFilletWeldSizes =
		{
			(0.006, 0.003), (0.013, 0.005), (0.019, 0.006),
		};

		private const double LargestMinimumFilletWeldLeg = 0.008;

		private readonly SteelUS steelSettings;

		public DetailingConstraintsAISC(SteelUS steelSettings)
		{
			this.steelSettings = steelSettings ?? throw new ArgumentNullException(nameof(steelSettings));
		}

		public double GetMinimumBoltSpacing(IConnector connector)
		{
			return steelSettings.Calculation.Checks.DistanceBetweenBolts * connector.Properties.Diameter;
		}

		/// <summary>The edge distance of the first bolt of table J3.4M at least as large; M20 takes 26 mm.</summary>
		public double GetMinimumBoltEdgeDistance(IConnector connector)
		{
			double diameter = connector.Properties.Diameter;
			foreach ((double tableDiameter, double edgeDistance) in MinimumEdgeDistances)
			{
				if (diameter <= tableDiameter + 1e-9)
				{
					return edgeDistance;
				}
			}

			return 1.25 * diameter;
		}

		public double GetMinimumAnchorSpacing(IConnector anchor)
		{
			return steelSettings.Calculation.Checks.AnchorDetailingMinimumPitch * anchor.Properties.Diameter;
		}

		public double GetMinimumAnchorEdgeDistance(IConnector anchor)
		{
			return 6.0 * anchor.Properties.Diameter;
		}

		/// <summary>The least leg of table J2.4 for the thinner joined part, as a throat (leg/√2).</summary>
		public double GetMinimumFilletWeldThroat(IOpenWeld weld)
		{
			double thinnest = weld.Material?.BaseThicknesses?.Where(t => t > 0.0).DefaultIfEmpty(0.0).Min() ?? 0.0;
			double leg = LargestMinimumFilletWeldLeg;
			foreach ((double thickness, double legSize) in MinimumFilletWeldSizes)
			{
				if (thinnest <= thickness + 1e-9)
				{
					leg = legSize;
					break;
				}
			}

			return leg / Math.Sqrt(2.0);
		}
	}
}
