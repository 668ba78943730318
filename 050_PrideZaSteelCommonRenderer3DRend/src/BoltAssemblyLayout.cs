/*
 * Works out where each part of a bolt sits along its axis, with the grip running from 0 to Length
 * and any washers placed outside it. BoltRenderer puts one mesh at each bottom value, and a null
 * bottom leaves that part out.
 */
using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

internal sealed record BoltAssemblyLayout
{
	public required double ShankBottom { get; init; }

	public required double ShankTop { get; init; }

	public double? HeadWasherBottom { get; init; }

	public required double HeadWasherDiameter { get; init; }

	public double? HeadBottom { get; init; }

	public required double HeadHeight { get; init; }

	public double? NutWasherBottom { get; init; }

	public required double NutWasherDiameter { get; init; }

	public double? NutBottom { get; init; }

	/// <summary>
	/// Returns null unless length and diameter are both positive. Example: length 20, diameter 16,
	/// washers 3 at both ends, nut 13, head 10, not a through bolt, gives a shank from -3 to 44, a
	/// head from -13, washers from -3 and 20, and a nut from 23.
	/// </summary>
	public static BoltAssemblyLayout? Create(BoltViewModel3D bolt)
	{
		double length = bolt.Length;
		double diameter = bolt.Diameter;

		if (diameter <= 0.0 || length <= 0.0)
		{
			return null;
		}

		double shankRadius = diameter * 0.5;
		double washerThickness = bolt.WasherThickness;
		bool headWasher = bolt.WasherAtHead && washerThickness > 0.0;
		bool nutWasher = bolt.WasherAtNut && washerThickness > 0.0;
		double armedPlaneZ = headWasher ? -washerThickness : 0.0;
		double gripPlaneZ = nutWasher ? length + washerThickness : length;
		double headVisualHeight = bolt.IsThroughBolt ? bolt.NutThickness : bolt.HeadHeight;

		return new()
		{
			ShankBottom = bolt.IsThroughBolt ? armedPlaneZ - bolt.NutThickness - shankRadius : armedPlaneZ,
			ShankTop = gripPlaneZ + bolt.NutThickness + shankRadius,

			HeadWasherBottom = headWasher ? armedPlaneZ : null,
			HeadWasherDiameter = WasherDiameter(bolt.HeadWasherDiameter, diameter),
			HeadBottom = bolt.HeadDiameter > 0.0 && headVisualHeight > 0.0 ? armedPlaneZ - headVisualHeight : null,
			HeadHeight = headVisualHeight,

			NutWasherBottom = nutWasher ? length : null,
			NutWasherDiameter = WasherDiameter(bolt.NutWasherDiameter, diameter),
			NutBottom = bolt.HeadDiameter > 0.0 && bolt.NutThickness > 0.0 ? gripPlaneZ : null,
		};
	}

	/// <summary>
	/// A washer diameter of zero or less falls back to twice the shank diameter.
	/// </summary>
	private static double WasherDiameter(double washerDiameter, double shankDiameter)
		=> washerDiameter > 0.0 ? washerDiameter : shankDiameter * 2.0;

}
