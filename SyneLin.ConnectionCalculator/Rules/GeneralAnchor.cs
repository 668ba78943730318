using System;
using System.Collections.Generic;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>
	/// A manufacturer's (general) anchor checked with its product values: the characteristic steel
	/// resistances in tension and shear given as the anchor's custom properties (newtons).
	/// </summary>
	public class GeneralAnchor
	{
		/// <summary>Key of the characteristic steel tension resistance N_Rk,s.</summary>
		public const string TensionResistanceKey = "NRk,s";

		/// <summary>Key of the characteristic steel shear resistance V_Rk,s.</summary>
		public const string ShearResistanceKey = "VRk,s";

		private readonly IDictionary<string, double> customProperties;

		public GeneralAnchor(IDictionary<string, double> customProperties)
		{
			ArgumentNullException.ThrowIfNull(customProperties);
			this.customProperties = customProperties;
		}

		/// <summary>True when the anchor gives any product value.</summary>
		public static bool AreCustomPropertiesSpecified(IDictionary<string, double> customProperties)
		{
			return customProperties != null && customProperties.Count > 0;
		}

		/// <summary>A positive tension resistance is given.</summary>
		public bool IsValidTension()
		{
			return IsPositive(TensionResistanceKey);
		}

		/// <summary>A positive shear resistance is given.</summary>
		public bool IsValidShear()
		{
			return IsPositive(ShearResistanceKey);
		}

		public double GetTensionResistance()
		{
			return Get(TensionResistanceKey);
		}

		public double GetShearResistance()
		{
			return Get(ShearResistanceKey);
		}

		private bool IsPositive(string key)
		{
			return customProperties.TryGetValue(key, out double value) && value > 0.0 && !double.IsNaN(value) && !double.IsInfinity(value);
		}

		private double Get(string key)
		{
			if (!IsPositive(key))
			{
				throw new InvalidOperationException($"The general anchor gives no valid value '{key}'.");
			}

			return customProperties[key];
		}
	}
}
