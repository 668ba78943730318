namespace PrideZa.Common.Presentation3D.Styles
{
	/// <summary>
	/// Shared style constants and scaling factors for LCS (local coordinate system) markers
	/// rendered in member views.
	/// </summary>
	public static class LcsMarkerStyle
	{
		/// <summary>
		/// Fraction of the shaft length used by the arrowhead (0..1).
		/// </summary>
		public const double HeadShare = 0.3;

		/// <summary>Shaft length in cross-section half-sizes.</summary>
		public const double ShaftLengthPerRadius = 70;

		/// <summary>Head radius in shaft radii.</summary>
		public const double HeadRadiusPerShaftRadius = 10;

		/// <summary>Letter distance in shaft lengths.</summary>
		public const double LetterDistanceRatio = 1.2;

		/// <summary>Fraction of the object length used for the member LCS axis in its local direction.</summary>
		public const double MemberAxisLength = 0.12;

		/// <summary>Number of pieces the member LCS arrow is split into (for the start→end colour gradient).</summary>
		public const int MemberSlices = 3;

		/// <summary>Offset from the member start along its local x‑axis, as a fraction of the object length (negative = outside the object).</summary>
		public const double MemberOriginX = -0.3;

		/// <summary>Offset of the member axis letters from the arrow tip, as a fraction of the object length.</summary>
		public const double MemberLetterDistance = 0.144;

		/// <summary>Font family used for the member LCS axis letters.</summary>
		public const string MemberLetterFontFamily = "Tahoma";

		/// <summary>Font size used for the member LCS axis letters.</summary>
		public const float MemberLetterFontSize = 8.5f;
	}
}
