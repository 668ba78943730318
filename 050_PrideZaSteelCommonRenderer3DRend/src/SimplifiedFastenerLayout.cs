using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Renderer3D.Renderers
{
	/// <summary>
	/// Shank span, head and nut lengths of a simplified fastener along its axis.
	/// </summary>
	internal sealed record SimplifiedFastenerLayout(double ShankRadius, double ShankBottom, double ShankTop, double HeadLength, double NutLength)
	{
		/// <summary>Hook's arc; null for bolts.</summary>
		public AnchorBend Bend { get; init; }

		/// <summary>Shape of a bolt, or null for one with no usable diameter or length.</summary>
		public static SimplifiedFastenerLayout ForBolt(BoltViewModel3D bolt)
		{
			double length = bolt.Length;
			double diameter = bolt.Diameter;
			// Zero or negative sizes give no layout, so nothing is drawn.
			if (diameter <= 0 || length <= 0)
				return null;

			// A through bolt is drawn as a bare shank with no head or nut.
			if (bolt.IsThroughBolt)
				return new SimplifiedFastenerLayout(diameter / 2, 0, length, 0, 0);

			// Head and washer below the shank, nut and washer above it.
			return new SimplifiedFastenerLayout(diameter / 2, 0, length,
				bolt.HeadHeight + (bolt.WasherAtHead ? bolt.WasherThickness : 0),
				bolt.NutThickness + (bolt.WasherAtNut ? bolt.WasherThickness : 0));
		}

		/// <summary>Shape of an anchor, or null for one with nothing usable.</summary>
		public static SimplifiedFastenerLayout ForAnchor(AnchorViewModel3D anchor)
		{
			AnchorAssemblyLayout hardware = AnchorAssemblyLayout.Create(anchor);
			// Anchors whose hardware cannot be laid out are not drawn.
			if (hardware == null)
				return null;

			// A hooked shank starts one radius up; without a nut the shank is lengthened slightly.
			double nutHeight = anchor.NutThickness + (anchor.WasherAtNut ? anchor.WasherThickness : 0);
			// Anchors always get head length 0, so only the shank and the nut, if any, become
			// parts.
			return new SimplifiedFastenerLayout(hardware.ShankRadius,
				anchor.DrawHook ? hardware.ShankRadius : 0,
				anchor.Length + (nutHeight > 0 ? 0 : 0.0001),
				0, nutHeight)
			{
				Bend = hardware.Bend
			};
		}
	}
}
