/*
 * Converts a cross-section of the open model into a source cross-section. A parametric section
 * becomes a single-material section whose shape is built from its named parameters (the names
 * CrossSectionFactory writes), a library section a by-name shape, a cold-formed section given by its
 * centre line a general cold-formed shape, and a section of components a component section. The
 * material of a parametric section is imported through the context; one that cannot be found is an
 * error (UnresolvedCrossSectionMaterialException).
 */
namespace PrideZa.DataModel.Converters.Source.CrossSection;

using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Geometry2D;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.CrossSections.Shapes;
using Welded = PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded;
using OpenCrossSection = SyneLin.OpenModel.CrossSection.CrossSection;
using OpenCrossSectionComponent = SyneLin.OpenModel.CrossSection.CrossSectionComponent;
using OpenMaterial = SyneLin.OpenModel.Material.Material;
using SourceCrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;
using SourceCrossSectionComponent = PrideZa.DataModel.Source.CrossSections.CrossSectionComponent;
using SourceCssComponent = PrideZa.DataModel.Source.CrossSections.CssComponent;
using SingleMaterialCrossSection = PrideZa.DataModel.Source.CrossSections.SingleMaterialCrossSection;

/// <summary>
/// Converter of <see cref="OpenCrossSection"/> to <see cref="SourceCrossSection"/>.
/// </summary>
public class CrossSectionConverter : ModelItemConverter<OpenCrossSection, OpenElementId, SourceCrossSection, Entity>
{
	/// <summary>
	/// Converts the centre line of a cold-formed section given by its centre line into the polyline
	/// that GeneralColdFormed holds; no other case uses it.
	/// </summary>
	private readonly PolyLine2DConverter _polyLineConverter;
	/// <summary>
	/// Converts the Geometry region of each part of a component section; no other case uses it.
	/// </summary>
	private readonly Region2DConverter _regionConverter;

	public CrossSectionConverter(PolyLine2DConverter polyLineConverter, Region2DConverter regionConverter)
	{
		_polyLineConverter = polyLineConverter;
		_regionConverter = regionConverter;
	}

	/// <summary>
	/// Chooses the result by the runtime type of obj. Only a parametric section has its material
	/// looked up and imported. additionalData is never read.
	/// </summary>
	protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
	{
		switch (obj)
		{
			case CrossSectionParameter css:
				// The material is resolved before the shape is built. The concrete test below then
				// sees the material even when the reference held only an id. A material that can't
				// be found throws here, and no shape is built.
				OpenMaterial material = ResolveMaterial(ctx, css);
				// The same resolved material object goes to ctx.Import as MaterialBase and to the
				// concrete test. Any concrete material makes the generic Rect and Circle shapes
				// concrete; steel, reinforcement or any other material makes them steel.
				return new SingleMaterialCrossSection
				{
					Name = css.Name,
					CrossSectionRotation = css.CrossSectionRotation,
					Material = ctx.Import<MaterialBase>(material),
					Shape = ShapeOf(css, material is SyneLin.OpenModel.Material.MatConcrete),
				};
			// The shape comes straight from the section's own properties, not from named
			// parameters. Thickness and Radius are copied unchanged. The Material property is left
			// unset.
			case CrossSectionGeneralColdFormed coldFormed:
				// The open model gives a centre-line section no material.
				return new SingleMaterialCrossSection
				{
					Name = coldFormed.Name,
					CrossSectionRotation = coldFormed.CrossSectionRotation,
					Shape = new GeneralColdFormed
					{
						Centerline = _polyLineConverter.Convert(coldFormed.Centerline),
						Thickness = coldFormed.Thickness,
						Radius = coldFormed.Radius,
					},
				};
			// A null Components list gives an empty list, not an error. Each part becomes a
			// SourceCssComponent that carries only its converted geometry, in source order. The
			// result is gathered with ToEntityList.
			case OpenCrossSectionComponent composed:
				return new SourceCrossSectionComponent
				{
					Name = composed.Name,
					CrossSectionRotation = composed.CrossSectionRotation,
					Components = (composed.Components ?? [])
						.Select(component => new SourceCssComponent { Geometry = _regionConverter.Convert(component.Geometry) })
						.ToEntityList(),
				};
			// Type patterns never match null, so a null obj reaches this case whatever the order
			// of the cases above.
			case null:
				throw new ArgumentNullException(nameof(obj));
			// Any other OpenElementId type is rejected, and the message names its runtime type.
			default:
				throw new NotSupportedException($"Cross-section of type '{obj.GetType().Name}' is not supported in CrossSectionConverter.");
		}
	}

	/// <summary>
	/// The section's material: the one its reference holds, else the one of the model's material lists with the
	/// reference's id (in the list its type name names, when it names one).
	/// </summary>
	private static OpenMaterial ResolveMaterial(IConverterContext<OpenElementId, Entity> ctx, CrossSectionParameter css)
	{
		// The material is resolved in two steps. First the object the reference already holds;
		// failing that, a search of the model's material lists by id.
		ReferenceElement reference = css.Material;
		// A null reference skips both steps and goes straight to the exception.
		if (reference?.Element is OpenMaterial material)
		{
			return material;
		}

		// The list search runs only when the context can give back its source model as an
		// OpenModel. Otherwise a reference that holds no material object is unresolved.
		if (reference != null && ctx.GetSourceModel() is OpenModel model)
		{
			// Each list is paired with its property name through nameof, for example
			// "MatConcrete", so it can be matched against reference.TypeName. The order here is
			// the search order used when no type name is given.
			var lists = new (string Name, IEnumerable<OpenMaterial>? Items)[]
			{
				(nameof(model.MatSteel), model.MatSteel),
				(nameof(model.MatConcrete), model.MatConcrete),
				(nameof(model.MatReinforcement), model.MatReinforcement),
				(nameof(model.MatPrestressSteel), model.MatPrestressSteel),
				(nameof(model.MatWelding), model.MatWelding),
				(nameof(model.MatBoltGrade), model.MatBoltGrade),
			};
			// Example: TypeName "MatConcrete" with Id 7 searches only MatConcrete for id 7. A null
			// TypeName searches all six lists in the order above, so an id found in both MatSteel
			// and MatConcrete returns the steel one. A TypeName that matches none of the six names
			// leaves nothing to search. A null list counts as empty.
			OpenMaterial? found = lists
				.Where(list => reference.TypeName == null || list.Name == reference.TypeName)
				.SelectMany(list => list.Items ?? [])
				.FirstOrDefault(m => m?.Id == reference.Id);
			if (found != null)
			{
				return found;
			}
		}

		// Carries the section's id and the reference's id; the reference id is null when the
		// section had no reference.
		throw new UnresolvedCrossSectionMaterialException(css.Id, reference?.Id);
	}

	/// <summary>
	/// The shape of a parametric section. The solid rectangle and circle are concrete shapes in a concrete
	/// section and steel shapes otherwise.
	/// </summary>
	private static ShapeBase ShapeOf(CrossSectionParameter css, bool concrete)
	{
		// D reads a numeric parameter and B reads a flag through GetParamBoolOrDefault, both by
		// the exact name passed. Several names below differ from the property they fill.
		double D(string name) => css.GetParamDouble(name);
		bool B(string name) => css.GetParamBoolOrDefault(name);

		// Each case fills one shape type from named parameters. A parameter a shape doesn't list
		// is not read, so a type that needs more data than its shape holds loses that data.
		switch (css.CrossSectionType)
		{
			// A library section keeps only its name and two mirror flags. A missing UniqueName
			// parameter throws InvalidOperationException instead of leaving the name empty.
			case CrossSectionType.UniqueName:
				return new UniqueNameShape
				{
					UniqueName = css.TryGetParamString("UniqueName", out string uniqueName)
						? uniqueName
						: throw new InvalidOperationException("Missing cross-section parameter 'UniqueName'"),
					MirrorY = B("MirrorY"),
					MirrorZ = B("MirrorZ"),
				};
			case CrossSectionType.I:
				return RolledI(css);
			// "Radius" fills WebFlangeRadius and "FlangeRadius" fills FlangeEdgeRadius. The taper
			// is read under the name "FlangeTapper".
			case CrossSectionType.U:
				return new SteelRolledChannel
				{
					Width = D("Width"), Height = D("Height"), WebThickness = D("WebThickness"), FlangeThickness = D("FlangeThickness"),
					WebFlangeRadius = D("Radius"), FlangeEdgeRadius = D("FlangeRadius"), FlangeTaper = D("FlangeTapper"), MirrorZ = B("MirrorZ"),
				};
			// This angle also reads CentroidPosition and both mirror flags; the angles built for
			// the boxes and the double angle don't.
			case CrossSectionType.L:
				return new SteelRolledAngle
				{
					Width = D("Width"), Height = D("Height"), Thickness = D("Thickness"), WebFlangeRadius = D("Radius"),
					EdgeRadius = D("EdgeRadius"), CentroidPosition = D("CentroidPosition"), MirrorZ = B("MirrorZ"), MirrorY = B("MirrorY"),
				};
			// The T reads three separate radii, "Radius" for the web-flange corner and the two
			// edge radii. Only MirrorY is read.
			case CrossSectionType.T:
				return new SteelRolledT
				{
					Width = D("Width"), Height = D("Height"), WebThickness = D("WebThickness"), FlangeThickness = D("FlangeThickness"),
					WebFlangeRadius = D("Radius"), FlangeEdgeRadius = D("FlangeEdgeRadius"), WebEdgeRadius = D("WebEdgeRadius"),
					FlangeTaper = D("FlangeTapper"), WebTaper = D("WebTapper"), MirrorY = B("MirrorY"),
				};
			case CrossSectionType.RHS:
				return new SteelRolledRectangularHollowSection
				{
					Height = D("Height"), Width = D("Width"), Thickness = D("Thickness"),
					InnerRadius = D("InnerRadius"), OuterRadius = D("OuterRadius"), WebBucklingDepth = D("WebBucklingDepth"),
				};
			case CrossSectionType.CHS:
				return new SteelRolledCircularHollowSection { Radius = D("Radius"), Thickness = D("Thickness") };
			// The guarded case must stay above the unguarded Rect case, or every Rect would become
			// steel. Example: Rect with a concrete material gives ConcreteRectangle; with a steel
			// material it gives SteelRolledRectangle. RECT_CONCRETE is always concrete and
			// RECT_STEEL always steel, whatever the material.
			case CrossSectionType.Rect when concrete:
			case CrossSectionType.RECT_CONCRETE:
				return new ConcreteRectangle { Width = D("Width"), Height = D("Height") };
			case CrossSectionType.Rect:
			case CrossSectionType.RECT_STEEL:
				return new SteelRolledRectangle { Width = D("Width"), Height = D("Height") };
			// Circle works like Rect: concrete material gives ConcreteCircular, any other material
			// SteelRolledCircularSection. Both read "Diameter".
			case CrossSectionType.Circle when concrete:
				return new ConcreteCircular { Diameter = D("Diameter") };
			case CrossSectionType.Circle:
				return new SteelRolledCircularSection { Diameter = D("Diameter") };
			case CrossSectionType.WeldedI:
				return new Welded.SteelWeldedI
				{
					FlangeWidth = D("FlangeWidth"), WebHeight = D("WebHeight"), WebThickness = D("WebThickness"), FlangeThickness = D("FlangeThickness"),
				};
			case CrossSectionType.WeldedAsymI:
				return new Welded.SteelWeldedAsymI
				{
					TopFlangeWidth = D("TopFlangeWidth"), BottomFlangeWidth = D("BottomFlangeWidth"), WebHeight = D("WebHeight"),
					WebThickness = D("WebThickness"), TopFlangeThickness = D("TopFlangeThickness"), BottomFlangeThickness = D("BottomFlangeThickness"),
				};
			case CrossSectionType.WeldedT:
				return new Welded.SteelWeldedT
				{
					FlangeWidth = D("FlangeWidth"), WebHeight = D("WebHeight"), WebThickness = D("WebThickness"),
					FlangeThickness = D("FlangeThickness"), MirrorY = B("MirrorY"),
				};
			case CrossSectionType.BoxFlange:
				return new Welded.SteelWeldedBoxFlange
				{
					UpperFlangeWidth = D("UpperFlangeWidth"), BottomFlangeWidth = D("BottomFlangeWidth"), WebHeight = D("WebHeight"),
					WebDistance = D("WebDistance"), WebThickness = D("WebThickness"),
					UpperFlangeThickness = D("UpperFlangeThickness"), BottomFlangeThickness = D("BottomFlangeThickness"),
				};
			case CrossSectionType.BoxWeb:
				return new Welded.SteelWeldedBoxWeb
				{
					UpperFlangeWidth = D("UpperFlangeWidth"), BottomFlangeWidth = D("BottomFlangeWidth"), WebHeight = D("WebHeight"),
					WebDistance = D("WebDistance"), WebThickness = D("WebThickness"),
					UpperFlangeThickness = D("UpperFlangeThickness"), BottomFlangeThickness = D("BottomFlangeThickness"), MirrorY = B("MirrorY"),
				};
			// This shape reads "Height", not "WebHeight", and also Overlap. The alignment strings
			// are compared exactly, so "left" or any unlisted string also gives 0.
			case CrossSectionType.I_Box_delta:
				return new Welded.SteelWeldedBoxDelta
				{
					UpperFlangeWidth = D("UpperFlangeWidth"), BottomFlangeWidth = D("BottomFlangeWidth"), Height = D("Height"),
					WebDistance = D("WebDistance"), WebThickness = D("WebThickness"),
					UpperFlangeThickness = D("UpperFlangeThickness"), BottomFlangeThickness = D("BottomFlangeThickness"), Overlap = D("Overlap"),
					// Left is 1, Right 2, and Center (or no alignment given) 0.
					WebAlignment = css.TryGetParamString("WebAlignment", out string alignment) ? alignment switch { "Left" => 1, "Right" => 2, _ => 0 } : 0,
					MirrorY = B("MirrorY"),
				};
			case CrossSectionType.BoxTriangle:
				return new Welded.SteelWeldedBoxTriangle
				{
					Height = D("Height"), Width = D("Width"), FlangeThickness = D("FlangeThickness"),
					WebThickness = D("WebThickness"), WebDistance = D("WebDistance"), MirrorY = B("MirrorY"),
				};
			case CrossSectionType.Box2I:
				return new SteelComposedBox2I { Subshape = RolledI(css) };
			// The channel in this box is built inline. It reads the same seven values as a plain
			// channel, but not MirrorZ.
			case CrossSectionType.C_Box_2U:
				return new SteelComposedBox2U
				{
					Subshape = new SteelRolledChannel
					{
						Width = D("Width"), Height = D("Height"), WebThickness = D("WebThickness"), FlangeThickness = D("FlangeThickness"),
						FlangeTaper = D("FlangeTapper"), WebFlangeRadius = D("Radius"), FlangeEdgeRadius = D("FlangeRadius"),
					},
				};
			// Box2L and Box4L differ only in the wrapper type; both take their angle from
			// BoxAngle.
			case CrossSectionType.Box2L:
				return new SteelComposedBox2L { Subshape = BoxAngle(css) };
			case CrossSectionType.Box4L:
				return new SteelComposedBox4L { Subshape = BoxAngle(css) };
			case CrossSectionType.I_Composed_2In:
				return new SteelRolledDoubleI { Distance = D("Distance"), Subshape = RolledI(css) };
			// Both double-channel types share one shape. OpenSideInward is true only for
			// DoubleUClosed, so DoubleUOpen gives false. The channel here reads just its four main
			// dimensions.
			case CrossSectionType.DoubleUClosed:
			case CrossSectionType.DoubleUOpen:
				return new SteelRolledDoubleU
				{
					Distance = D("Distance"),
					OpenSideInward = css.CrossSectionType == CrossSectionType.DoubleUClosed,
					Subshape = new SteelRolledChannel
					{
						Width = D("Width"), Height = D("Height"), WebThickness = D("WebThickness"), FlangeThickness = D("FlangeThickness"),
					},
				};
			// OpenSideInward is true only for DoubleLInward. The angle reads Height, Width and
			// Thickness only; ShortLegUp and MirrorY sit on the pair.
			case CrossSectionType.DoubleLInward:
			case CrossSectionType.DoubleLOutward:
				return new SteelRolledDoubleL
				{
					Distance = D("Distance"),
					OpenSideInward = css.CrossSectionType == CrossSectionType.DoubleLInward,
					ShortLegUp = B("ShortLegUp"),
					MirrorY = B("MirrorY"),
					Subshape = new SteelRolledAngle { Height = D("Height"), Width = D("Width"), Thickness = D("Thickness") },
				};
			case CrossSectionType.ColdFormedC:
				return new SteelColdFormedC
				{
					Width = D("Width"), Height = D("Height"), Thickness = D("Thickness"), Radius = D("Radius"), Lip = D("Lip"), MirrorZ = B("MirrorZ"),
				};
			case CrossSectionType.ColdFormedCp:
				return new SteelColdFormedCp
				{
					Width = D("Width"), Height = D("Height"), Thickness = D("Thickness"), Radius = D("Radius"), Lip = D("Lip"),
					Lip2 = D("Lip2"), Lip2Angle = D("Lip2Angle"), MirrorZ = B("MirrorZ"),
				};
			case CrossSectionType.ColdFormedDoubleC:
				return new SteelColdFormedDoubleC
				{
					Width = D("Width"), Height = D("Height"), Lip = D("Lip"), Thickness = D("Thickness"), Distance = D("Distance"), Radius = D("Radius"),
				};
			case CrossSectionType.ColdFormedDoubleCp:
				return new SteelColdFormedDoubleCp
				{
					Width = D("Width"), Height = D("Height"), Lip = D("Lip"), Thickness = D("Thickness"), Distance = D("Distance"), Radius = D("Radius"),
					Lip2 = D("Lip2"), Lip2Angle = D("Lip2Angle"),
				};
			case CrossSectionType.ColdFormedU:
				return new SteelColdFormedU
				{
					Width = D("Width"), Height = D("Height"), Thickness = D("Thickness"), Radius = D("Radius"), MirrorZ = B("MirrorZ"),
				};
			case CrossSectionType.ColdFormedZ:
				return new SteelColdFormedZ
				{
					Width = D("Width"), Height = D("Height"), Thickness = D("Thickness"), Radius = D("Radius"), MirrorZ = B("MirrorZ"),
				};
			case CrossSectionType.ColdFormedZed:
				return new SteelColdFormedZed
				{
					Width = D("Width"), Height = D("Height"), Thickness = D("Thickness"), Radius = D("Radius"), Lip = D("Lip"), MirrorZ = B("MirrorZ"),
				};
			case CrossSectionType.ColdFormedSigma:
				return new SteelColdFormedSigma
				{
					Height = D("Height"), Width = D("Width"), Lip = D("Lip"), Thickness = D("Thickness"), Radius = D("Radius"),
					H2 = D("H2"), H1 = D("H1"), B1 = D("B1"), MirrorZ = B("MirrorZ"),
				};
			case CrossSectionType.ColdFormedL:
				return new SteelColdFormedL
				{
					Width = D("Width"), Height = D("Height"), Thickness = D("Thickness"), Radius = D("Radius"), MirrorY = B("MirrorY"), MirrorZ = B("MirrorZ"),
				};
			case CrossSectionType.ColdFormedLgen:
				return new SteelColdFormedLgen
				{
					Width = D("Width"), Height = D("Height"), Angle = D("Angle"), Thickness = D("Thickness"), Radius = D("Radius"),
					MirrorY = B("MirrorY"), MirrorZ = B("MirrorZ"),
				};
			case CrossSectionType.ColdFormedOmega:
				return new SteelColdFormedOmega
				{
					Width = D("Width"), Height = D("Height"), FlangeWidth = D("FlangeWidth"), Thickness = D("Thickness"), Radius = D("Radius"), MirrorY = B("MirrorY"),
				};
			// Vertices is the only value read through GetParamInt; every other number comes
			// through D.
			case CrossSectionType.ColdFormedRegularPolygon:
				return new SteelColdFormedRegPolygon
				{
					Radius = D("Radius"), Vertices = css.GetParamInt("Vertices"), Thickness = D("Thickness"), FoldRadius = D("FoldRadius"),
				};
			case CrossSectionType.ColdFormedRHS:
				return new SteelColdFormedRhs { Height = D("Height"), Width = D("Width"), Thickness = D("Thickness"), InnerRadius = D("InnerRadius") };
			// Example: Radius 0.3 gives Diameter 0.6. Thickness is copied unchanged.
			case CrossSectionType.HollowCircle:
				// The open model gives the radius.
				return new ConcreteCircularHollow { Diameter = 2.0 * D("Radius"), Thickness = D("Thickness") };
			case CrossSectionType.HollowRect:
				return new ConcreteRectangleHollow
				{
					Width = D("Width"), Height = D("Height"), ThicknessLeft = D("ThicknessLeft"), ThicknessRight = D("ThicknessRight"),
					ThicknessTop = D("ThicknessTop"), ThicknessBottom = D("ThicknessBottom"),
				};
			case CrossSectionType.OvoidalLight:
				return new ConcreteOval { Width = D("Width"), Height = D("Height") };
			case CrossSectionType.ConcreteI:
				return new ConcreteI
				{
					Height = D("Height"), TopFlangeWidth = D("TopFlangeWidth"), BottomFlangeWidth = D("BottomFlangeWidth"),
					TopFlangeThickness = D("TopFlangeThickness"), BottomFlangeThickness = D("BottomFlangeThickness"), WebThickness = D("WebThickness"),
				};
			case CrossSectionType.ConcreteL:
				return new ConcreteL { Height = D("Height"), Width = D("Width"), FlangeThickness = D("FlangeThickness"), WebThickness = D("WebThickness") };
			case CrossSectionType.ConcreteT:
				return new ConcreteT { Width = D("Width"), Height = D("Height"), FlangeWidth = D("FlangeWidth"), WebWidth = D("WebWidth") };
			case CrossSectionType.ConcreteTInverted:
				return new ConcreteTInverted { Width = D("Width"), Height = D("Height"), FlangeWidth = D("FlangeWidth"), WebWidth = D("WebWidth") };
			// Castle maps to ConcreteS, and its parameters are read under the short names H, Bt,
			// Bb, Bw, Tt and Tb.
			case CrossSectionType.Castle:
				return new ConcreteS
				{
					Height = D("H"), TopWidth = D("Bt"), BottomWidth = D("Bb"), WebWidth = D("Bw"), ThicknessTop = D("Tt"), ThicknessBottom = D("Tb"),
				};
			// Width is read from "TopWidth". The three wall thicknesses are kept separately.
			case CrossSectionType.ConcreteU:
				return new ConcreteU
				{
					Width = D("TopWidth"), Height = D("Height"), BottomThickness = D("BottomThickness"),
					LeftThickness = D("LeftThickness"), RightThickness = D("RightThickness"),
				};
			case CrossSectionType.Trapezoid:
				return new ConcreteTrapezoid { Height = D("Height"), TopWidth = D("TopWidth"), BottomWidth = D("BottomWidth") };
			// Reached by any CrossSectionType without a case above. The message names both the
			// section and its type.
			default:
				throw new NotSupportedException($"Cross-section '{css.Name}' has the shape {css.CrossSectionType}, which is not supported in CrossSectionConverter.");
		}
	}

	/// <summary>A rolled I from the parameters FillRolledI writes (the double I and the box of two I's write the same).</summary>
	private static SteelRolledI RolledI(CrossSectionParameter css) => new SteelRolledI
	{
		Width = css.GetParamDouble("Width"),
		Height = css.GetParamDouble("Height"),
		WebThickness = css.GetParamDouble("WebThickness"),
		FlangeThickness = css.GetParamDouble("FlangeThickness"),
		WebFlangeRadius = css.GetParamDouble("Radius"),
		FlangeTaper = css.GetParamDouble("FlangeTapper"),
		EdgeRadius = css.GetParamDouble("FlangeEdgeRadius"),
	};

	/// <summary>
	/// An angle with the five values the box shapes use. It omits CentroidPosition and the mirror
	/// flags that the plain L case reads.
	/// </summary>
	private static SteelRolledAngle BoxAngle(CrossSectionParameter css) => new SteelRolledAngle
	{
		Width = css.GetParamDouble("Width"),
		Height = css.GetParamDouble("Height"),
		Thickness = css.GetParamDouble("Thickness"),
		WebFlangeRadius = css.GetParamDouble("Radius"),
		EdgeRadius = css.GetParamDouble("EdgeRadius"),
	};
}
