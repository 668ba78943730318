namespace SyneLin.OpenModel.CrossSection
{
	/// <summary>
	/// Gives a <see cref="CrossSectionParameter"/> its shape: each Fill method sets the
	/// <see cref="CrossSectionType"/> and replaces the parameters with the named values of that shape
	/// (the parameter names are the names of the method's arguments, starting with a capital).
	/// Lengths are in metres, angles in radians.
	/// </summary>
	public static class CrossSectionFactory
	{
		/// <summary>Makes the section the library section named <paramref name="uniqueName"/>.</summary>
		public static void FillLibraryShape(CrossSectionParameter css, string uniqueName)
		{
			ArgumentException.ThrowIfNullOrWhiteSpace(uniqueName);
			Fill(css, CrossSectionType.UniqueName, ("UniqueName", uniqueName));
		}

		/// <summary>Makes the section a rolled I section (web-flange radius, flange taper and flange edge radius last).</summary>
		public static void FillRolledI(CrossSectionParameter css, double width, double height, double webThickness, double flangeThickness, double radius, double flangeTapper, double flangeEdgeRadius)
			=> Fill(css, CrossSectionType.I, ("Width", width), ("Height", height), ("WebThickness", webThickness), ("FlangeThickness", flangeThickness), ("Radius", radius), ("FlangeTapper", flangeTapper), ("FlangeEdgeRadius", flangeEdgeRadius));

		/// <summary>Makes the section a rolled channel.</summary>
		public static void FillRolledChannel(CrossSectionParameter css, double width, double height, double webThickness, double flangeThickness, double radius, double flangeRadius, double flangeTapper, bool mirrorZ)
			=> Fill(css, CrossSectionType.U, ("Width", width), ("Height", height), ("WebThickness", webThickness), ("FlangeThickness", flangeThickness), ("Radius", radius), ("FlangeRadius", flangeRadius), ("FlangeTapper", flangeTapper), ("MirrorZ", mirrorZ));

		/// <summary>Makes the section a rolled angle.</summary>
		public static void FillRolledAngle(CrossSectionParameter css, double width, double height, double thickness, double radius, double edgeRadius, double centroidPosition, bool mirrorZ, bool mirrorY)
			=> Fill(css, CrossSectionType.L, ("Width", width), ("Height", height), ("Thickness", thickness), ("Radius", radius), ("EdgeRadius", edgeRadius), ("CentroidPosition", centroidPosition), ("MirrorZ", mirrorZ), ("MirrorY", mirrorY));

		/// <summary>Makes the section a rolled T section.</summary>
		public static void FillRolledT(CrossSectionParameter css, double width, double height, double webThickness, double flangeThickness, double radius, double flangeEdgeRadius, double webEdgeRadius, double flangeTapper, double webTapper, bool mirrorY)
			=> Fill(css, CrossSectionType.T, ("Width", width), ("Height", height), ("WebThickness", webThickness), ("FlangeThickness", flangeThickness), ("Radius", radius), ("FlangeEdgeRadius", flangeEdgeRadius), ("WebEdgeRadius", webEdgeRadius), ("FlangeTapper", flangeTapper), ("WebTapper", webTapper), ("MirrorY", mirrorY));

		/// <summary>Makes the section a rolled rectangular hollow section.</summary>
		public static void FillRolledRHS(CrossSectionParameter css, double height, double width, double thickness, double innerRadius, double outerRadius, double webBucklingDepth)
			=> Fill(css, CrossSectionType.RHS, ("Height", height), ("Width", width), ("Thickness", thickness), ("InnerRadius", innerRadius), ("OuterRadius", outerRadius), ("WebBucklingDepth", webBucklingDepth));

		/// <summary>Makes the section a rolled circular hollow section.</summary>
		public static void FillRolledCHS(CrossSectionParameter css, double radius, double thickness)
			=> Fill(css, CrossSectionType.CHS, ("Radius", radius), ("Thickness", thickness));

		/// <summary>Makes the section a solid rectangle.</summary>
		public static void FillRectangle(CrossSectionParameter css, double width, double height)
			=> Fill(css, CrossSectionType.Rect, ("Width", width), ("Height", height));

		/// <summary>Makes the section a solid circle.</summary>
		public static void FillCircle(CrossSectionParameter css, double diameter)
			=> Fill(css, CrossSectionType.Circle, ("Diameter", diameter));

		/// <summary>Makes the section a welded symmetric I section.</summary>
		public static void FillWeldedI(CrossSectionParameter css, double flangeWidth, double webHeight, double webThickness, double flangeThickness)
			=> Fill(css, CrossSectionType.WeldedI, ("FlangeWidth", flangeWidth), ("WebHeight", webHeight), ("WebThickness", webThickness), ("FlangeThickness", flangeThickness));

		/// <summary>Makes the section a welded asymmetric I section.</summary>
		public static void FillWeldedAsymI(CrossSectionParameter css, double topFlangeWidth, double bottomFlangeWidth, double webHeight, double webThickness, double topFlangeThickness, double bottomFlangeThickness)
			=> Fill(css, CrossSectionType.WeldedAsymI, ("TopFlangeWidth", topFlangeWidth), ("BottomFlangeWidth", bottomFlangeWidth), ("WebHeight", webHeight), ("WebThickness", webThickness), ("TopFlangeThickness", topFlangeThickness), ("BottomFlangeThickness", bottomFlangeThickness));

		/// <summary>Makes the section a welded T section.</summary>
		public static void FillWeldedT(CrossSectionParameter css, double flangeWidth, double webHeight, double webThickness, double flangeThickness, bool mirrorY)
			=> Fill(css, CrossSectionType.WeldedT, ("FlangeWidth", flangeWidth), ("WebHeight", webHeight), ("WebThickness", webThickness), ("FlangeThickness", flangeThickness), ("MirrorY", mirrorY));

		/// <summary>Makes the section a welded box whose flanges overhang the webs.</summary>
		public static void FillWeldedBoxFlange(CrossSectionParameter css, double upperFlangeWidth, double bottomFlangeWidth, double webHeight, double webDistance, double webThickness, double upperFlangeThickness, double bottomFlangeThickness)
			=> Fill(css, CrossSectionType.BoxFlange, ("UpperFlangeWidth", upperFlangeWidth), ("BottomFlangeWidth", bottomFlangeWidth), ("WebHeight", webHeight), ("WebDistance", webDistance), ("WebThickness", webThickness), ("UpperFlangeThickness", upperFlangeThickness), ("BottomFlangeThickness", bottomFlangeThickness));

		/// <summary>Makes the section a welded box whose webs run past the flanges.</summary>
		public static void FillWeldedBoxWeb(CrossSectionParameter css, double upperFlangeWidth, double bottomFlangeWidth, double webHeight, double webDistance, double webThickness, double upperFlangeThickness, double bottomFlangeThickness, bool mirrorY)
			=> Fill(css, CrossSectionType.BoxWeb, ("UpperFlangeWidth", upperFlangeWidth), ("BottomFlangeWidth", bottomFlangeWidth), ("WebHeight", webHeight), ("WebDistance", webDistance), ("WebThickness", webThickness), ("UpperFlangeThickness", upperFlangeThickness), ("BottomFlangeThickness", bottomFlangeThickness), ("MirrorY", mirrorY));

		/// <summary>Makes the section a welded triangular box.</summary>
		public static void FillWeldedTriangle(CrossSectionParameter css, double height, double width, double flangeThickness, double webThickness, double webDistance, bool mirrorY)
			=> Fill(css, CrossSectionType.BoxTriangle, ("Height", height), ("Width", width), ("FlangeThickness", flangeThickness), ("WebThickness", webThickness), ("WebDistance", webDistance), ("MirrorY", mirrorY));

		/// <summary>Makes the section a box of two rolled I sections.</summary>
		public static void FillBox2I(CrossSectionParameter css, double height, double width, double flangeThickness, double webThickness, double flangeTapper, double flangeEdgeRadius, double radius)
			=> Fill(css, CrossSectionType.Box2I, ("Height", height), ("Width", width), ("FlangeThickness", flangeThickness), ("WebThickness", webThickness), ("FlangeTapper", flangeTapper), ("FlangeEdgeRadius", flangeEdgeRadius), ("Radius", radius));

		/// <summary>Makes the section a box of two rolled angles.</summary>
		public static void FillBox2L(CrossSectionParameter css, double width, double height, double thickness, double radius, double edgeRadius)
			=> Fill(css, CrossSectionType.Box2L, ("Width", width), ("Height", height), ("Thickness", thickness), ("Radius", radius), ("EdgeRadius", edgeRadius));

		/// <summary>Makes the section a box of four rolled angles.</summary>
		public static void FillBox4L(CrossSectionParameter css, double width, double height, double thickness, double radius, double edgeRadius)
			=> Fill(css, CrossSectionType.Box4L, ("Width", width), ("Height", height), ("Thickness", thickness), ("Radius", radius), ("EdgeRadius", edgeRadius));

		/// <summary>Makes the section two channels with their open sides towards each other.</summary>
		public static void FillComposedDblUc(CrossSectionParameter css, double width, double height, double webThickness, double flangeThickness, double distance)
			=> Fill(css, CrossSectionType.DoubleUClosed, ("Width", width), ("Height", height), ("WebThickness", webThickness), ("FlangeThickness", flangeThickness), ("Distance", distance));

		/// <summary>Makes the section two channels back to back.</summary>
		public static void FillComposedDblUo(CrossSectionParameter css, double width, double height, double webThickness, double flangeThickness, double distance)
			=> Fill(css, CrossSectionType.DoubleUOpen, ("Width", width), ("Height", height), ("WebThickness", webThickness), ("FlangeThickness", flangeThickness), ("Distance", distance));

		/// <summary>Makes the section two angles with their open sides towards each other.</summary>
		public static void FillComposedDblLu(CrossSectionParameter css, double height, double width, double thickness, double distance, bool shortLegUp, bool mirrorY)
			=> Fill(css, CrossSectionType.DoubleLInward, ("Height", height), ("Width", width), ("Thickness", thickness), ("Distance", distance), ("ShortLegUp", shortLegUp), ("MirrorY", mirrorY));

		/// <summary>Makes the section two angles back to back.</summary>
		public static void FillComposedDblLt(CrossSectionParameter css, double height, double width, double thickness, double distance, bool shortLegUp, bool mirrorY)
			=> Fill(css, CrossSectionType.DoubleLOutward, ("Height", height), ("Width", width), ("Thickness", thickness), ("Distance", distance), ("ShortLegUp", shortLegUp), ("MirrorY", mirrorY));

		/// <summary>Makes the section a cold-formed lipped channel.</summary>
		public static void FillColdFormedC(CrossSectionParameter css, double width, double height, double thickness, double radius, double lip, bool mirrorZ)
			=> Fill(css, CrossSectionType.ColdFormedC, ("Width", width), ("Height", height), ("Thickness", thickness), ("Radius", radius), ("Lip", lip), ("MirrorZ", mirrorZ));

		/// <summary>Makes the section a cold-formed channel with double lips.</summary>
		public static void FillColdFormedCp(CrossSectionParameter css, double width, double height, double thickness, double radius, double lip, double lip2, double lip2Angle, bool mirrorZ)
			=> Fill(css, CrossSectionType.ColdFormedCp, ("Width", width), ("Height", height), ("Thickness", thickness), ("Radius", radius), ("Lip", lip), ("Lip2", lip2), ("Lip2Angle", lip2Angle), ("MirrorZ", mirrorZ));

		/// <summary>Makes the section two cold-formed lipped channels.</summary>
		public static void FillColdFormedCF2Co(CrossSectionParameter css, double width, double height, double lip, double thickness, double distance, double radius)
			=> Fill(css, CrossSectionType.ColdFormedDoubleC, ("Width", width), ("Height", height), ("Lip", lip), ("Thickness", thickness), ("Distance", distance), ("Radius", radius));

		/// <summary>Makes the section two cold-formed channels with double lips.</summary>
		public static void FillColdFormedCF2Cpo(CrossSectionParameter css, double width, double height, double lip, double thickness, double distance, double radius, double lip2, double lip2Angle)
			=> Fill(css, CrossSectionType.ColdFormedDoubleCp, ("Width", width), ("Height", height), ("Lip", lip), ("Thickness", thickness), ("Distance", distance), ("Radius", radius), ("Lip2", lip2), ("Lip2Angle", lip2Angle));

		/// <summary>Makes the section a cold-formed plain channel.</summary>
		public static void FillColdFormedChannel(CrossSectionParameter css, double width, double height, double thickness, double radius, bool mirrorZ)
			=> Fill(css, CrossSectionType.ColdFormedU, ("Width", width), ("Height", height), ("Thickness", thickness), ("Radius", radius), ("MirrorZ", mirrorZ));

		/// <summary>Makes the section a cold-formed Z section.</summary>
		public static void FillColdFormedZ(CrossSectionParameter css, double width, double height, double thickness, double radius, bool mirrorZ)
			=> Fill(css, CrossSectionType.ColdFormedZ, ("Width", width), ("Height", height), ("Thickness", thickness), ("Radius", radius), ("MirrorZ", mirrorZ));

		/// <summary>Makes the section a cold-formed lipped Z section.</summary>
		public static void FillColdFormedZed(CrossSectionParameter css, double width, double height, double thickness, double radius, double lip, bool mirrorZ)
			=> Fill(css, CrossSectionType.ColdFormedZed, ("Width", width), ("Height", height), ("Thickness", thickness), ("Radius", radius), ("Lip", lip), ("MirrorZ", mirrorZ));

		/// <summary>Makes the section a cold-formed sigma section.</summary>
		public static void FillColdFormedSigma(CrossSectionParameter css, double height, double width, double lip, double thickness, double radius, double h2, double h1, double b1, bool mirrorZ)
			=> Fill(css, CrossSectionType.ColdFormedSigma, ("Height", height), ("Width", width), ("Lip", lip), ("Thickness", thickness), ("Radius", radius), ("H2", h2), ("H1", h1), ("B1", b1), ("MirrorZ", mirrorZ));

		/// <summary>Makes the section a cold-formed angle.</summary>
		public static void FillColdFormedL(CrossSectionParameter css, double width, double height, double thickness, double radius, bool mirrorY, bool mirrorZ)
			=> Fill(css, CrossSectionType.ColdFormedL, ("Width", width), ("Height", height), ("Thickness", thickness), ("Radius", radius), ("MirrorY", mirrorY), ("MirrorZ", mirrorZ));

		/// <summary>Makes the section a cold-formed angle with legs at any angle.</summary>
		public static void FillColdFormedLgen(CrossSectionParameter css, double width, double height, double angle, double thickness, double radius, bool mirrorY, bool mirrorZ)
			=> Fill(css, CrossSectionType.ColdFormedLgen, ("Width", width), ("Height", height), ("Angle", angle), ("Thickness", thickness), ("Radius", radius), ("MirrorY", mirrorY), ("MirrorZ", mirrorZ));

		/// <summary>Makes the section a cold-formed omega (hat) section.</summary>
		public static void FillColdFormedOmega(CrossSectionParameter css, double width, double height, double flangeWidth, double thickness, double radius, bool mirrorY)
			=> Fill(css, CrossSectionType.ColdFormedOmega, ("Width", width), ("Height", height), ("FlangeWidth", flangeWidth), ("Thickness", thickness), ("Radius", radius), ("MirrorY", mirrorY));

		/// <summary>Makes the section a cold-formed regular polygon.</summary>
		public static void FillColdFormedRegularPolygon(CrossSectionParameter css, double radius, int vertices, double thickness, double foldRadius)
			=> Fill(css, CrossSectionType.ColdFormedRegularPolygon, ("Radius", radius), ("Vertices", vertices), ("Thickness", thickness), ("FoldRadius", foldRadius));

		/// <summary>Makes the section a cold-formed rectangular hollow section.</summary>
		public static void FillColdFormedRHS(CrossSectionParameter css, double height, double width, double thickness, double innerRadius)
			=> Fill(css, CrossSectionType.ColdFormedRHS, ("Height", height), ("Width", width), ("Thickness", thickness), ("InnerRadius", innerRadius));

		/// <summary>Makes the section a hollow circle.</summary>
		public static void FillOHollow(CrossSectionParameter css, double radius, double thickness)
			=> Fill(css, CrossSectionType.HollowCircle, ("Radius", radius), ("Thickness", thickness));

		/// <summary>Makes the section a hollow rectangle with its four wall thicknesses.</summary>
		public static void FillCssRectangleHollow(CrossSectionParameter css, double width, double height, double thicknessLeft, double thicknessRight, double thicknessTop, double thicknessBottom)
			=> Fill(css, CrossSectionType.HollowRect, ("Width", width), ("Height", height), ("ThicknessLeft", thicknessLeft), ("ThicknessRight", thicknessRight), ("ThicknessTop", thicknessTop), ("ThicknessBottom", thicknessBottom));

		/// <summary>Makes the section a solid I shape.</summary>
		public static void FillShapeI(CrossSectionParameter css, double height, double topFlangeWidth, double bottomFlangeWidth, double topFlangeThickness, double bottomFlangeThickness, double webThickness)
			=> Fill(css, CrossSectionType.ConcreteI, ("Height", height), ("TopFlangeWidth", topFlangeWidth), ("BottomFlangeWidth", bottomFlangeWidth), ("TopFlangeThickness", topFlangeThickness), ("BottomFlangeThickness", bottomFlangeThickness), ("WebThickness", webThickness));

		/// <summary>Makes the section a solid L shape.</summary>
		public static void FillShapeL(CrossSectionParameter css, double height, double width, double flangeThickness, double webThickness)
			=> Fill(css, CrossSectionType.ConcreteL, ("Height", height), ("Width", width), ("FlangeThickness", flangeThickness), ("WebThickness", webThickness));

		/// <summary>Makes the section a solid T shape.</summary>
		public static void FillShapeT(CrossSectionParameter css, double width, double height, double flangeWidth, double webWidth)
			=> Fill(css, CrossSectionType.ConcreteT, ("Width", width), ("Height", height), ("FlangeWidth", flangeWidth), ("WebWidth", webWidth));

		/// <summary>Makes the section a solid inverted T shape.</summary>
		public static void FillShapeTrev(CrossSectionParameter css, double width, double height, double flangeWidth, double webWidth)
			=> Fill(css, CrossSectionType.ConcreteTInverted, ("Width", width), ("Height", height), ("FlangeWidth", flangeWidth), ("WebWidth", webWidth));

		/// <summary>Makes the section a solid U shape.</summary>
		public static void FillShapeU(CrossSectionParameter css, double topWidth, double bottomWidth, double height, double bottomThickness, double leftThickness, double rightThickness)
			=> Fill(css, CrossSectionType.ConcreteU, ("TopWidth", topWidth), ("BottomWidth", bottomWidth), ("Height", height), ("BottomThickness", bottomThickness), ("LeftThickness", leftThickness), ("RightThickness", rightThickness));

		/// <summary>Makes the section a solid trapezoid.</summary>
		public static void FillShapeTrapezoid1(CrossSectionParameter css, double height, double topWidth, double bottomWidth)
			=> Fill(css, CrossSectionType.Trapezoid, ("Height", height), ("TopWidth", topWidth), ("BottomWidth", bottomWidth));

		private static void Fill(CrossSectionParameter css, CrossSectionType type, params (string Name, object Value)[] values)
		{
			ArgumentNullException.ThrowIfNull(css);
			css.CrossSectionType = type;
			css.Parameters = new List<Parameter>(values.Length);
			foreach (var (name, value) in values)
			{
				css.Parameters.Add(value switch
				{
					double number => new ParameterDouble { Name = name, Value = number },
					int count => new ParameterInt { Name = name, Value = count },
					bool flag => new ParameterBool { Name = name, Value = flag },
					string text => new ParameterString { Name = name, Value = text },
					_ => throw new ArgumentException($"Parameter '{name}' has a value of an unsupported type.", nameof(values)),
				});
			}
		}
	}
}
