using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>
	/// The ISO 898-1 property class of a bolt ("8.8", "10.9") read from a grade or assembly name:
	/// fub = first number × 100 MPa, fyb = fub × second number / 10.
	/// </summary>
	internal readonly struct BoltGrade
	{
		private static readonly Regex GradePattern = new Regex(@"(?<!\d)(\d{1,2})\.(\d)(?!\d)", RegexOptions.Compiled);

		private BoltGrade(int major, int minor)
		{
			Major = major;
			Minor = minor;
		}

		public int Major { get; }

		public int Minor { get; }

		/// <summary>Nominal ultimate strength in pascals.</summary>
		public double Fub => Major * 100e6;

		/// <summary>Nominal yield strength in pascals.</summary>
		public double Fyb => Fub * Minor / 10.0;

		public string Name => string.Format(CultureInfo.InvariantCulture, "{0}.{1}", Major, Minor);

		/// <summary>Finds the property class in a name such as "8.8" or "M20 10.9"; false when there is none.</summary>
		public static bool TryParse(string name, out BoltGrade grade)
		{
			grade = default;
			if (string.IsNullOrWhiteSpace(name))
			{
				return false;
			}

			Match match = GradePattern.Match(name);
			if (!match.Success)
			{
				return false;
			}

			int major = int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
			int minor = int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
			if (major < 3 || major > 14)
			{
				return false;
			}

			grade = new BoltGrade(major, minor);
			return true;
		}

		/// <summary>The property class of the name, or the one closest to the given strengths when the name has none.</summary>
		public static BoltGrade FromNameOrStrength(string name, double fu, double fy)
		{
			if (TryParse(name, out BoltGrade grade))
			{
				return grade;
			}

			int major = (int)Math.Round(fu / 100e6);
			int minor = fu > 0.0 ? (int)Math.Round(10.0 * fy / fu) : 0;
			return new BoltGrade(Math.Max(major, 1), Math.Max(minor, 0));
		}

		public bool Is(int major, int minor) => Major == major && Minor == minor;
	}
}
