// The library's parametric cross-section shapes, one class per shape. The ids of the shapes that the
// cross-section data model (082) also holds are the same ids.
namespace SyneLin.WsLibCssService
{
	/// <summary>Welded I section of equal flanges.</summary>
	public sealed class CssIw : CssParametricItem
	{
		/// <summary>
		/// The members start at 1 and run in declaration order. Define takes each member's number
		/// as the record's Id and its name as the record's Name. It pairs the members, in ascending
		/// value, with the constructor's defaults by position.
		/// </summary>
		public enum Param { FlangeWidth = 1, FlangeThickness, WebHeight, WebThickness }

		/// <summary>
		/// Four defaults, in metres, for the four slots; a different count makes the base
		/// constructor throw. CssItemFactory keys its tables by this id and by the name "Iw", so
		/// both must stay unique among the shapes it lists, or building those tables throws on the
		/// duplicate key.
		/// </summary>
		public CssIw() : base("77a26a0b-43dc-4bed-b9f9-2e1e79bc2e6d", "Iw", typeof(Param), 0.2, 0.015, 0.3, 0.01) { }
	}

	/// <summary>Welded I section of unequal flanges.</summary>
	public sealed class CssIwn : CssParametricItem
	{
		/// <summary>
		/// The top flange comes before the bottom one, so the third default, 0.25, is the bottom
		/// flange's width.
		/// </summary>
		public enum Param { TopFlangeWidth = 1, TopFlangeThickness, BottomFlangeWidth, BottomFlangeThickness, WebHeight, WebThickness }

		/// <summary>
		/// Under five-millimetre rounding every default here is already a multiple of 0.005 and
		/// comes out unchanged; the 0.015 top flange thickness, for example, gives 0.015 / 0.005 =
		/// 3 steps.
		/// </summary>
		public CssIwn() : base("2ed0a951-c06c-45f2-a395-61d262cc84bb", "Iwn", typeof(Param), 0.2, 0.015, 0.25, 0.02, 0.3, 0.01) { }
	}

	/// <summary>Welded T section.</summary>
	public sealed class CssTw : CssParametricItem
	{
		public enum Param { FlangeWidth = 1, FlangeThickness, WebHeight, WebThickness }

		public CssTw() : base("377f74d4-bae0-4faa-932e-fd840135b587", "Tw", typeof(Param), 0.2, 0.015, 0.2, 0.01) { }
	}

	/// <summary>Welded box of two flanges and two webs.</summary>
	public sealed class CssBoxFl : CssParametricItem
	{
		/// <summary>
		/// Height leads here, so the first default, 0.3, is the height and not a flange width.
		/// </summary>
		public enum Param { Height = 1, TopFlangeWidth, TopFlangeThickness, BottomFlangeWidth, BottomFlangeThickness, WebThickness, WebDistance }

		public CssBoxFl() : base("6feb4cf3-931f-4777-8f65-6933cf5ecd10", "BoxFl", typeof(Param), 0.3, 0.3, 0.015, 0.3, 0.015, 0.01, 0.2) { }
	}

	/// <summary>Welded box whose flanges lie between the webs.</summary>
	public sealed class CssBoxWeb : CssParametricItem
	{
		public enum Param { TopFlangeWidth = 1, TopFlangeThickness, BottomFlangeWidth, BottomFlangeThickness, WebThickness, FlangeDistance }

		public CssBoxWeb() : base("18aa4705-2270-4c6e-bb33-7baf71202d12", "BoxWeb", typeof(Param), 0.2, 0.015, 0.2, 0.015, 0.012, 0.3) { }
	}

	/// <summary>Welded box of overlapping flanges, aligned as Alignment says.</summary>
	public sealed class CssBoxDelta : CssParametricItem
	{
		/// <summary>
		/// Alignment is the ninth and last slot; its default is an option index and not a length.
		/// </summary>
		public enum Param { TopFlangeWidth = 1, TopFlangeThickness, BottomFlangeWidth, BottomFlangeThickness, WebHeight, WebThickness, WebDistance, Overlap, Alignment }

		/// <summary>
		/// The last default, 0, selects option 0 of OptionsOf, "Center".
		/// </summary>
		public CssBoxDelta() : base("53a30b53-61dd-425f-951c-7eab5309d725", "BoxDelta", typeof(Param), 0.3, 0.015, 0.3, 0.015, 0.3, 0.01, 0.2, 0.02, 0) { }

		/// <summary>
		/// Alignment is also excluded here, though having options already keeps Define from
		/// rounding it.
		/// </summary>
		protected override bool IsLength(int slot) => slot != (int)Param.Alignment;

		/// <summary>
		/// Only Alignment gets option records, and each option's text serves as both parts of its
		/// EnumRec. The array order fixes the indices: 0 Center, 1 Left, 2 Right. A new array comes
		/// with each call.
		/// </summary>
		protected override System.Collections.Generic.IReadOnlyList<string> OptionsOf(int slot)
			=> slot == (int)Param.Alignment ? new[] { "Center", "Left", "Right" } : null;
	}

	/// <summary>Welded triangular box.</summary>
	public sealed class CssBoxTriangle : CssParametricItem
	{
		public enum Param { Height = 1, Width, FlangeThickness, WebThickness, WebDistance }

		public CssBoxTriangle() : base("426a3fcf-1581-46f5-a3f5-19ece6eb7a5e", "BoxTriangle", typeof(Param), 0.3, 0.3, 0.015, 0.01, 0.2) { }
	}

	/// <summary>Rolled I section given by its dimensions.</summary>
	public sealed class CssRolledIPar : CssParametricItem
	{
		/// <summary>
		/// FlangeTaper and EdgeRadius count as lengths, so Define rounds their defaults too.
		/// </summary>
		public enum Param { Width = 1, Height, FlangeThickness, WebThickness, FlangeTaper, WebFlangeRadius, EdgeRadius }

		/// <summary>
		/// When a rounding is chosen, Define turns the zero FlangeTaper and EdgeRadius defaults
		/// into one rounding step, since Round never goes below a step. Under five-millimetre
		/// rounding that is 0.005 m each; with no rounding they stay 0.
		/// </summary>
		public CssRolledIPar() : base("39f21551-6d57-4fd6-b575-242c7ea9d6bc", "RolledIPar", typeof(Param), 0.2, 0.3, 0.015, 0.01, 0, 0.015, 0) { }
	}

	/// <summary>Rolled channel given by its dimensions.</summary>
	public sealed class CssRolledUPar : CssParametricItem
	{
		public enum Param { Height = 1, Width, WebThickness, FlangeThickness, FlangeTaper, WebFlangeRadius, EdgeRadius }

		/// <summary>
		/// Under five-millimetre rounding the web thickness 0.0085 becomes round(1.7) = 2 steps,
		/// which is 0.01 m. The flange thickness 0.0115 becomes round(2.3) = 2 steps, also 0.01 m.
		/// </summary>
		public CssRolledUPar() : base("60b868bb-a788-4c7c-aa09-3ef65eec774c", "RolledUPar", typeof(Param), 0.2, 0.075, 0.0085, 0.0115, 0, 0.0115, 0) { }
	}

	/// <summary>Rolled angle given by its dimensions.</summary>
	public sealed class CssRolledLPar : CssParametricItem
	{
		public enum Param { Width = 1, Height, Thickness, InnerRadius, EdgeRadius }

		public CssRolledLPar() : base("33b6f8f0-f6c5-4c39-b13b-21dcf7882800", "RolledLPar", typeof(Param), 0.1, 0.1, 0.01, 0.012, 0.006) { }
	}

	/// <summary>Rolled rectangular hollow section given by its dimensions.</summary>
	public sealed class CssRolledRhsPar : CssParametricItem
	{
		public enum Param { Height = 1, Width, Thickness, InnerRadius, OuterRadius }

		public CssRolledRhsPar() : base("d9f7737f-4d8a-43c2-9134-807ea80eb4b8", "RolledRhsPar", typeof(Param), 0.2, 0.1, 0.008, 0.008, 0.016) { }
	}

	/// <summary>Steel tube; Alfa (radians) turns the section.</summary>
	public sealed class CssSteelTubeShape : CssParametricItem
	{
		/// <summary>
		/// Alfa is the third and last slot, after the two diameters.
		/// </summary>
		public enum Param { Diameter = 1, InnerDiameter, Alfa }

		/// <summary>
		/// Alfa defaults to 0, which rounding would lift to one step if Alfa were counted as a
		/// length.
		/// </summary>
		public CssSteelTubeShape() : base("7162ef90-f0cb-43d0-94c8-c1d5507d9fbf", "SteelTubeShape", typeof(Param), 0.2, 0.18, 0) { }

		/// <summary>
		/// Keeps Alfa, an angle, out of rounding, so its 0 default stays 0.
		/// </summary>
		protected override bool IsLength(int slot) => slot != (int)Param.Alfa;
	}

	/// <summary>Solid steel bar of circular section.</summary>
	public sealed class CssSteelCircle : CssParametricItem
	{
		public enum Param { Diameter = 1 }

		/// <summary>
		/// A single slot, so exactly one default.
		/// </summary>
		public CssSteelCircle() : base("0c6f2d0e-5a3b-4c1e-9a47-2f8e61b3d915", "SteelCircle", typeof(Param), 0.05) { }
	}

	/// <summary>Cold-formed lipped channel.</summary>
	public sealed class CssCFC : CssParametricItem
	{
		public enum Param { Width = 1, Height, Thickness, Radius, Lip }

		public CssCFC() : base("dc1bbf02-372e-4224-8220-2ec34ea9cb82", "CFC", typeof(Param), 0.06, 0.15, 0.002, 0.003, 0.015) { }
	}

	/// <summary>Cold-formed channel with double lips; Lip2Angle in radians.</summary>
	public sealed class CssCFCp : CssParametricItem
	{
		public enum Param { Width = 1, Height, Thickness, Radius, Lip, Lip2, Lip2Angle }

		/// <summary>
		/// The seventh default, π/2 radians, belongs to the seventh slot, Lip2Angle.
		/// </summary>
		public CssCFCp() : base("50aa9f17-a484-41fd-96f4-253ed923da78", "CFCp", typeof(Param), 0.06, 0.15, 0.002, 0.003, 0.015, 0.01, 1.5707963267948966) { }

		/// <summary>
		/// Without this, Define would round Lip2Angle as if it were metres; under ten-millimetre
		/// rounding π/2 would become 157 steps, that is 1.57.
		/// </summary>
		protected override bool IsLength(int slot) => slot != (int)Param.Lip2Angle;
	}

	/// <summary>Cold-formed angle.</summary>
	public sealed class CssCFL : CssParametricItem
	{
		public enum Param { Width = 1, Height, Thickness, Radius }

		public CssCFL() : base("932d912b-8e09-4c7e-a951-16cb79320100", "CFL", typeof(Param), 0.06, 0.06, 0.002, 0.003) { }
	}

	/// <summary>Cold-formed omega section.</summary>
	public sealed class CssCFOmega : CssParametricItem
	{
		public enum Param { Width = 1, TopFlangeWidth, Height, Thickness, Radius }

		public CssCFOmega() : base("06687ae8-c8ae-4aa6-a152-dca366bbc80a", "CFOmega", typeof(Param), 0.12, 0.04, 0.06, 0.002, 0.003) { }
	}

	/// <summary>Cold-formed regular polygon; Vertices is a count.</summary>
	public sealed class CssCFRegPolygon : CssParametricItem
	{
		public enum Param { Radius = 1, Thickness, FoldRadius, Vertices }

		/// <summary>
		/// Vertices is the fourth slot, so its default is the trailing 6.
		/// </summary>
		public CssCFRegPolygon() : base("212d8ed4-ea4a-461d-965c-edd7d1a690cd", "CFRegPolygon", typeof(Param), 0.1, 0.004, 0.008, 6) { }

		/// <summary>
		/// Vertices is a count, so its default 6 passes through Define unrounded.
		/// </summary>
		protected override bool IsLength(int slot) => slot != (int)Param.Vertices;
	}

	/// <summary>Cold-formed sigma section.</summary>
	public sealed class CssCFSigma : CssParametricItem
	{
		/// <summary>
		/// Eight slots, so the constructor must pass eight defaults in this order.
		/// </summary>
		public enum Param { Width = 1, Height, Thickness, Radius, EdgeWebPartHeight, MidWebHeight, WebFoldDepth, Lip }

		public CssCFSigma() : base("5551ce4b-cbe5-4c0d-b416-9d5e4f72b6a2", "CFSigma", typeof(Param), 0.07, 0.2, 0.002, 0.003, 0.05, 0.06, 0.015, 0.02) { }
	}

	/// <summary>Cold-formed plain channel.</summary>
	public sealed class CssCFU : CssParametricItem
	{
		public enum Param { Width = 1, Height, Thickness, Radius }

		public CssCFU() : base("e6e09b4d-35d3-4f59-a692-b1fa11b7735f", "CFU", typeof(Param), 0.06, 0.15, 0.002, 0.003) { }
	}

	/// <summary>Cold-formed Z section.</summary>
	public sealed class CssCFZ : CssParametricItem
	{
		public enum Param { Width = 1, Height, Thickness, Radius }

		public CssCFZ() : base("be49dd2d-0211-49ec-a071-af7208279ee2", "CFZ", typeof(Param), 0.06, 0.15, 0.002, 0.003) { }
	}

	/// <summary>Cold-formed lipped Z section.</summary>
	public sealed class CssCFZed : CssParametricItem
	{
		public enum Param { Width = 1, Height, Thickness, Radius, Lip }

		public CssCFZed() : base("1039f636-121b-4cd6-b5d2-480ed8a9609e", "CFZed", typeof(Param), 0.06, 0.15, 0.002, 0.003, 0.015) { }
	}

	/// <summary>Cold-formed rectangular hollow section.</summary>
	public sealed class CssCFRhs : CssParametricItem
	{
		public enum Param { Height = 1, Width, Thickness, InnerRadius }

		public CssCFRhs() : base("c437f174-ded2-4c74-a728-db9d127e4ad2", "CFRhs", typeof(Param), 0.15, 0.1, 0.004, 0.004) { }
	}

	/// <summary>Two cold-formed lipped channels back to back at Distance.</summary>
	public sealed class CssCF2Co : CssParametricItem
	{
		public enum Param { Width = 1, Height, Thickness, Radius, Lip, Distance }

		public CssCF2Co() : base("eda00707-d2b9-49ae-8f68-f86f92b57e52", "CF2Co", typeof(Param), 0.06, 0.15, 0.002, 0.003, 0.015, 0.01) { }
	}

	/// <summary>Two cold-formed double-lipped channels at Distance; Lip2Angle in radians.</summary>
	public sealed class CssCF2Cpo : CssParametricItem
	{
		public enum Param { Width = 1, Height, Thickness, Radius, Lip, Lip2, Lip2Angle, Distance }

		/// <summary>
		/// Distance follows Lip2Angle here, so the eighth default, 0.01, is the distance and the
		/// seventh, π/2, is the angle.
		/// </summary>
		public CssCF2Cpo() : base("5aab2c95-8543-4f8e-bfd8-42ad0e1225de", "CF2Cpo", typeof(Param), 0.06, 0.15, 0.002, 0.003, 0.015, 0.01, 1.5707963267948966, 0.01) { }

		protected override bool IsLength(int slot) => slot != (int)Param.Lip2Angle;
	}

	/// <summary>Cold-formed angle of any opening Angle (radians).</summary>
	public sealed class CssCFLgen : CssParametricItem
	{
		public enum Param { Width = 1, Height, Angle, Thickness, Radius }

		/// <summary>
		/// Angle is the third slot, so the third default, π/2, is the opening; the thickness and
		/// the radius follow it.
		/// </summary>
		public CssCFLgen() : base("c2e71204-b370-4c73-a137-3b2063344e84", "CFLgen", typeof(Param), 0.06, 0.06, 1.5707963267948966, 0.002, 0.003) { }

		/// <summary>
		/// Only Angle is kept from rounding; Width, Height, Thickness and Radius are rounded as
		/// lengths.
		/// </summary>
		protected override bool IsLength(int slot) => slot != (int)Param.Angle;
	}
}
