/*
 * Supplies a default cross-section shape for a requested shape type and country code. GetDefault
 * checks a table of library-backed defaults first. Those selectors pick a profile name and id per
 * country; the element is then fetched through the injected source and converted to a shape.
 * Failing that, GetDefault checks a table of builders that construct a parametric section, which
 * SMToShapeConverter turns into a shape. Library-backed results carry a reference built from the
 * same name and id, parametric results carry none, and a type found in neither table ends in
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.CrossSection.ThinWall;
using CI.StructModel.Libraries.Material;
using SyneLin.MprlManager;
using SyneLin.MprlModel;
using CI.Geometry2D;
using PrideZa.Diagnostics;
using System.Windows;
using CI;
using PrideZa.CssData.Shapes;
using PrideZa.CssData.Data;
using static PrideZa.CssData.Data.CssRef;
using PrideZa.CssShapes.Services;
using PrideZa.CssShapes.Conversion;
using PrideZa.UserMprl.StructModelAdapter.Conversion;

namespace PrideZa.UserMprl.StructModelAdapter.Services;

/// <summary>
/// Holds no per-request state: both lookup tables and the logger are static and shared by every
/// instance, and the only instance field is the element source given to the constructor.
/// </summary>
public class CssDefaultsService : ICssDefaultsService
{
	/// <summary>
	/// Shared by all instances; GetDefault writes one informational line per request, recording
	/// which table resolved the shape type or that neither did.
	/// </summary>
	private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("CssDefaultMprlValueService", LoggerCreationOptions.None);

	/// <summary>
	/// Used only on the library-backed path. It is not checked for null here, so a null source
	/// fails only when a type from the library table is requested, at the GetMprlElement call.
	/// </summary>
	private readonly SyneLin.MPRL.IGetMprlElement _getMprlElement;

	/// <summary>
	/// Maps a shape type to a selector returning a library profile name and id for a country code.
	/// Keys are matched by exact Type, so a subclass of a listed shape is not found here and falls
	/// through to the parametric table or the final throw.
	/// </summary>
	private static readonly Dictionary<Type, Func<CountryCode, (string name, Guid id)>> _defaultsInMprl = new Dictionary<Type, Func<CountryCode, (string, Guid)>> {
		{
			typeof(ShapeSteelI),
			GetDefaultSteelI
		},
		{
			// The selector for this key returns I-section profiles, not tee profiles; GetDefault
			// converts the result and then wraps it as a cut, so this entry only works together
			// with that extra step.
			typeof(ShapeSteelTICut),
			GetDefaultSteelTICut
		},
		{
			// This selector ignores the country code, so every country gets the same library
			// element for this shape.
			typeof(ShapeSteelT),
			GetDefaultSteelT
		},
		{
			typeof(ShapeSteelChannel),
			GetDefaultSteelChannel
		},
		{
			typeof(ShapeSteelAngle),
			GetDefaultSteelAngle
		},
		{
			typeof(ShapeSteelRectangularHollow),
			GetDefaultSteelRectangularHollow
		},
		{
			typeof(ShapeSteelCircularHollow),
			GetDefaultSteelCircularHollow
		},
		{
			typeof(ShapeSteelRectangle),
			GetDefaultSteelRectangle
		}
	};

	/// <summary>
	/// Maps a shape type to a builder that constructs a new CrossSection on each call, so callers
	/// never share a returned object. It is consulted only when the library table has no entry for
	/// the type.
	/// </summary>
	private static readonly Dictionary<Type, Func<CountryCode, CrossSection>> _defaultsParametric = new Dictionary<Type, Func<CountryCode, CrossSection>> {
		{
			typeof(ShapeSteelRound),
			GetDefaultCircle
		},
		{
			typeof(ShapeThinWalledOmega),
			GetDefaultThinWalledOmega
		},
		{
			typeof(ShapeThinWalledC),
			GetDefaultThinWalledC
		},
		{
			typeof(ShapeThinWalledCp),
			GetDefaultThinWalledCp
		},
		{
			typeof(ShapeThinWalledL),
			GetDefaultThinWalledL
		},
		{
			typeof(ShapeThinWalledLgen),
			GetDefaultThinWalledLgen
		},
		{
			typeof(ShapeThinWalledZ),
			GetDefaultThinWalledZ
		},
		{
			typeof(ShapeThinWalledZed),
			GetDefaultThinWalledZed
		},
		{
			typeof(ShapeThinWalledRegPolygon),
			GetDefaultThinWalledRegPolygon
		},
		{
			typeof(ShapeThinWalledSigma),
			GetDefaultThinWalledSigma
		},
		{
			typeof(ShapeThinWalledU),
			GetDefaultThinWalledU
		},
		{
			typeof(ShapeThinWalledCircularHollow),
			GetDefaultThinWalledCircularHollow
		},
		{
			typeof(ShapeThinWalled2Co),
			GetDefaultThinWalled2Co
		},
		{
			typeof(ShapeThinWalled2Cpo),
			GetDefaultThinWalled2Cpo
		},
		{
			typeof(ShapeThinWalledGeneral),
			GetDefaultThinWalledGeneral
		},
		{
			typeof(ShapeThinWalledRectangularHollow),
			GetDefaultThinWalledRectangularHollow
		},
		{
			typeof(ShapeSteelPairI),
			GetDefaultSteelPairl
		},
		{
			typeof(ShapeSteelPairUo),
			GetDefaultSteelPairUo
		},
		{
			typeof(ShapeSteelPairLt),
			GetDefaultSteelPairLt
		},
		{
			typeof(ShapeSteelPairLu),
			GetDefaultSteelPairLu
		},
		{
			typeof(ShapeSteelPairUc),
			GetDefaultSteelPairUc
		},
		{
			typeof(ShapeSteelWeldedI),
			GetDefaultSteelWeldedI
		},
		{
			typeof(ShapeSteelWeldedIAsym),
			GetDefaultSteelWeldedIAsym
		},
		{
			typeof(ShapeSteelWeldedT),
			GetDefaultSteelWeldedT
		},
		{
			typeof(ShapeSteelBoxFl),
			GetDefaultSteelBoxFl
		},
		{
			typeof(ShapeSteelBox2I),
			GetDefaultSteelBox2I
		},
		{
			typeof(ShapeSteelBox2L),
			GetDefaultSteelBox2L
		},
		{
			typeof(ShapeSteelBox2U),
			GetDefaultSteelBox2U
		},
		{
			typeof(ShapeSteelBox4L),
			GetDefaultSteelBox4L
		},
		{
			typeof(ShapeSteelBoxWeb),
			GetDefaultSteelBoxWeb
		},
		{
			typeof(ShapeSteelBoxDelta),
			GetDefaultSteelBoxDelta
		},
		{
			typeof(ShapeSteelBoxTriangle),
			GetDefaultSteelBoxTriangle
		},
		{
			typeof(ShapeTimberRectangle),
			GetDefaultTimberRectangle
		},
		{
			typeof(ShapeConcreteRectangle),
			GetDefaultConcreteRectangle
		},
		{
			typeof(ShapeConcreteO),
			GetDefaultConcreteO
		},
		{
			typeof(ShapeConcreteI),
			GetDefaultConcreteI
		},
		{
			typeof(ShapeConcreteT),
			GetDefaultConcreteT
		},
		{
			typeof(ShapeConcreteTInverted),
			GetDefaultConcreteTInverted
		},
		{
			typeof(ShapeConcreteL),
			GetDefaultConcreteL
		},
		{
			typeof(ShapeConcreteLInverted),
			GetDefaultConcreteLInverted
		},
		{
			typeof(ShapeConcreteS),
			GetDefaultConcreteS
		},
		{
			typeof(ShapeConcreteZ),
			GetDefaultConcreteZ
		},
		{
			typeof(ShapeConcreteU),
			GetDefaultConcreteU
		},
		{
			typeof(ShapeConcreteRectangleHollow),
			GetDefaultConcreteRectangleHollow
		},
		{
			typeof(ShapeConcreteOHollow),
			GetDefaultConcreteOHollow
		},
		{
			typeof(ShapeConcreteOval),
			GetDefaultConcreteOval
		},
		{
			typeof(ShapeConcreteIHaunched),
			GetDefaultConcreteIHaunched
		},
		{
			typeof(ShapeConcreteIHaunchChamferAsym),
			GetDefaultConcreteIHaunchedAssym
		},
		{
			typeof(ShapeConcreteTChamfer1),
			GetDefaultConcreteTChamfer1
		},
		{
			typeof(ShapeConcreteTChamfer2),
			GetDefaultConcreteTChamfer2
		},
		{
			typeof(ShapeConcreteTrapezoid),
			GetDefaultConcreteTrapezoid
		},
		{
			typeof(ShapeConcreteTrev1),
			GetDefaultConcreteTrev1
		},
		{
			typeof(ShapeConcreteTrev2),
			GetDefaultConcreteTrev2
		},
		{
			typeof(ShapeConcreteTT),
			GetDefaultConcreteTT
		},
		{
			typeof(ShapeConcreteTT1),
			GetDefaultConcreteTT1
		},
		{
			typeof(ShapeConcreteT1),
			GetDefaultConcreteT1
		},
		{
			typeof(ShapeConcreteT2),
			GetDefaultConcreteT2
		},
		{
			typeof(ShapeConcreteBox),
			GetDefaultConcreteBox
		},
		{
			typeof(ShapeConcreteBox1),
			GetDefaultConcreteBox1
		},
		{
			typeof(ShapeConcreteRevU),
			GetDefaultConcreteRevU
		},
		{
			typeof(ShapeConcreteRectOnTrapezoidSheet),
			GetDefaultConcreteRectOnTrapezoidSheet
		},
		{
			typeof(ShapeConcreteRectOnTrapezoidSheetNeg),
			GetDefaultConcreteRectOnTrapezoidSheetNeg
		}
	};

	/// <summary>
	/// Stores the element source; nothing else is initialised per instance because all other data
	/// is static.
	/// </summary>
	public CssDefaultsService(SyneLin.MPRL.IGetMprlElement getMprlElement)
	{
		_getMprlElement = getMprlElement;
	}

    /// <summary>
    /// Resolves a default in up to three steps: library table, parametric table, then failure. For
    /// example, ShapeSteelAngle with CountryCode.Canada selects "L102x102x7.9" and its id. That
    /// element is fetched from cross-section tables and converted to a shape, then returned with a
    /// reference carrying the same name and id. A null shapeType makes the dictionary lookup throw
    /// ArgumentNullException before anything is logged.
    /// </summary>
    public CssDefault GetDefault(Type shapeType, CountryCode countryCode)
	{
		// The library table is tried first, so a type placed in both tables would always resolve
		// through the library and never reach its parametric builder.
		if (_defaultsInMprl.TryGetValue(shapeType, out Func<CountryCode, (string, Guid)> getter))
		{
			ideaLogger.LogInformation("Found MPRL default for shapeType " + shapeType.FullName);
			(string name, var id) = getter(countryCode);
			// The filter limits the search to cross-section containers. A selector that throws for
			// an unlisted country code does so before this call, so the exception surfaces from
			// GetDefault unchanged.
			var mprlElement = _getMprlElement.GetMprlElement(name, id, new MprlFilter { ContainerType = TableContainerType.CrossSection }, null);
			if (mprlElement == null)
			{
				// The exception carries no message, so the log line above is the only record of
				// which shape type was being resolved when the library element was not found.
				throw new InvalidOperationException();
			}

			ICssShape cssShape = MprlConvert2.Convert(mprlElement);
			// The TI-cut is cut from the library's I section (its reference names that profile),
			// here at half its height.
			if (shapeType == typeof(ShapeSteelTICut) && cssShape is ShapeSteelI rolledI)
			{
				// If conversion did not produce a ShapeSteelI, this branch is skipped and the
				// converted shape is returned as is for the TI-cut type.
				cssShape = new ShapeSteelTICut(rolledI, rolledI.Height / 2, false);
			}
			// Built from the same name and id that were used for the lookup, so the returned
			// default can be traced back to its library entry.
			CssRef materialRef = new Mprl(id, name);

			return new CssDefault(cssShape, materialRef);
		}

		// Reached only for types absent from the library table; no library lookup or element
		// source is involved on this path.
		if (_defaultsParametric.TryGetValue(shapeType, out Func<CountryCode, CrossSection> sectionConstructor))
		{
			ideaLogger.LogInformation("Found SM constructor for default of shapeType " + shapeType.FullName);

			// Each builder makes a new factory and material, so this call does not depend on any
			// state left by earlier requests.
			CrossSection sm = sectionConstructor(countryCode);
			ICssShape smCssShape = SMToShapeConverter.Convert(sm, out var dependentMaterialsList);
			// Parametric defaults are not tied to a library entry, so their reference is null;
			// callers must allow for this when reading the result.
			return new CssDefault(smCssShape, null);
		}

		ideaLogger.LogInformation("Not found default for shapeType " + shapeType.FullName);
		// There is no fallback shape: any type missing from both tables ends here after the log
		// line, and callers must handle NotImplementedException.
		throw new NotImplementedException();
	}

	/// <summary>
	/// Takes exactly the same arguments as the non-negative sibling and differs only in the factory
	/// method called. Both also get an identical name, so the two defaults are told apart by shape
	/// type rather than by name.
	/// </summary>
	private static CrossSection GetDefaultConcreteRectOnTrapezoidSheetNeg(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete2 = (CrossSection)new CssFactory(null, new MprlManager()).CreateRectOnTrapezoidSheetNeg(1.035, 0.2, 0.035, 0.112, 0.035, 0.095, GetConcreteDefault(countryCode));
		// The name is built from literals, not from the arguments: 1035.0 formatted with F0 gives
		// "1035", matching 1.035 times 1000, and 200.0 gives "200", matching 0.2. Changing an
		// argument does not update the name.
		crossSectionConcrete2.Name = $"Slab on trapezoidal steel sheet {1035.0:F0},{200.0:F0}";
		return crossSectionConcrete2;
	}

	private static CrossSection GetDefaultConcreteRectOnTrapezoidSheet(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete2 = (CrossSection)new CssFactory(null, new MprlManager()).CreateRectOnTrapezoidSheet(1.035, 0.2, 0.035, 0.112, 0.035, 0.095, GetConcreteDefault(countryCode));
		crossSectionConcrete2.Name = $"Slab on trapezoidal steel sheet {1035.0:F0},{200.0:F0}";
		return crossSectionConcrete2;
	}

	/// <summary>
	/// Uses the same five arguments as the plain U builder below, with only the factory method and
	/// the name differing.
	/// </summary>
	private static CrossSection GetDefaultConcreteRevU(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateBeamShapeRevU(0.6, 0.8, 0.2, 0.2, 0.2, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"CCSS inv U {800.0:F0}, {600.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// Takes one more argument than the plain box builder, yet the two share the same literal name,
	/// which does not reflect these arguments.
	/// </summary>
	private static CrossSection GetDefaultConcreteBox1(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateBeamShapeBox1(1.0, 0.6, 0.4, 0.5, 0.05, 0.05, 0.05, 0.05, 0.15, 0.05, 0.3, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"CCSS I {650.0:F0}, {1100.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteBox(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateBeamShapeBox(1.0, 0.6, 0.8, 0.5, 0.05, 0.05, 0.05, 0.15, 0.05, 0.3, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"CCSS I {650.0:F0}, {1100.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// Matches the T1 builder except for the last argument, 0.05 here against 0.03 there, and both
	/// carry the same name.
	/// </summary>
	private static CrossSection GetDefaultConcreteT2(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeT2(0.45, 0.6, 0.2, 0.16, 0.05, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"T Shape {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteT1(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeT1(0.45, 0.6, 0.2, 0.16, 0.03, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"T Shape {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// Same as the TT builder plus two extra 0.02 arguments; the name is identical for both.
	/// </summary>
	private static CrossSection GetDefaultConcreteTT1(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeTT1(1.2, 0.6, 0.16, 0.2, 0.02, 0.02, 0.3, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"TT Shape {600.0:F0}, {1200.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteTT(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeTT(1.2, 0.6, 0.16, 0.2, 0.3, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"TT Shape {600.0:F0}, {1200.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// Matches Trev1 except for the last argument, 0.05 here against 0.03 there, with the same
	/// name.
	/// </summary>
	private static CrossSection GetDefaultConcreteTrev2(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeTrev2(0.45, 0.6, 0.16, 0.2, 0.05, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"T Shape rev {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteTrev1(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeTrev1(0.45, 0.6, 0.16, 0.2, 0.03, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"T Shape rev {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// Here the name lists the values in the argument order: 0.5, 0.4 and 0.3 appear as "500, 400,
	/// 300".
	/// </summary>
	private static CrossSection GetDefaultConcreteTrapezoid(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeTrapezoid1(0.5, 0.4, 0.3, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"Trapezoidal Shape {500.0:F0}, {400.0:F0}, {300.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// Same leading arguments as the TChamfer1 builder with one extra 0.05; both share the plain T
	/// name.
	/// </summary>
	private static CrossSection GetDefaultConcreteTChamfer2(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeTChamfer2(0.45, 0.6, 0.16, 0.2, 0.03, 0.05, 0.05, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"T Shape {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteTChamfer1(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeTChamfer1(0.45, 0.6, 0.16, 0.2, 0.03, 0.05, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"T Shape {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// The name mentions 160 and 800, which match the fourth argument 0.16 and the sixth 0.8 times
	/// 1000; the other arguments are not reflected in it.
	/// </summary>
	private static CrossSection GetDefaultConcreteIHaunchedAssym(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateBeamShapeIHaunchChamferAssym(0.25, 0.18, 0.03, 0.16, 0.05, 0.8, 0.05, 0.18, 0.1, 0.2, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"CCSS I {160.0:F0} {800.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// The name's "800 450 450" matches the arguments 0.8 and the two 0.45 values, times 1000.
	/// </summary>
	private static CrossSection GetDefaultConcreteIHaunched(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateBeamShapeIHaunchChamfer(0.45, 0.18, 0.03, 0.16, 0.8, 0.03, 0.18, 0.45, 0.16, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"I Shape with haunch {800.0:F0} {450.0:F0} {450.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// 0.3 and 0.5 appear in the name in the same order as "300,500".
	/// </summary>
	private static CrossSection GetDefaultConcreteOval(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeOval(0.3, 0.5, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"Oval {300.0:F0},{500.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// The name is a fixed literal with a second F0-formatted 500 appended, so it is the same
	/// whatever the two arguments are.
	/// </summary>
	private static CrossSection GetDefaultConcreteOHollow(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateMassiveOHollow(0.25, 0.15, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"O Shape 500 {500.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// The name lists 500 before 300, the reverse of the first two arguments 0.3 and 0.5.
	/// </summary>
	private static CrossSection GetDefaultConcreteRectangleHollow(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateRectangleHollow(0.3, 0.5, 0.1, 0.1, 0.1, 0.1, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"RO Shape {500.0:F0},{300.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteU(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeU(0.6, 0.8, 0.2, 0.2, 0.2, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"U Shape {600.0:F0},{800.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// Takes the same six arguments as the S builder below; only the factory method and the name
	/// differ.
	/// </summary>
	private static CrossSection GetDefaultConcreteZ(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeZ(0.8, 0.4, 0.4, 0.2, 0.2, 0.2, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"Z Shape {800.0:F0},{400.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteS(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeS(0.8, 0.4, 0.4, 0.2, 0.2, 0.2, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"S Shape 800 {800.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// Same four arguments as the plain L builder; only the factory method, CreateShapeLref, and
	/// the name differ.
	/// </summary>
	private static CrossSection GetDefaultConcreteLInverted(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeLref(0.6, 0.45, 0.18, 0.16, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"L Shape rev {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteL(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeL(0.6, 0.45, 0.18, 0.16, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"L Shape {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// Same arguments as the plain T builder; only the factory method and the name differ.
	/// </summary>
	private static CrossSection GetDefaultConcreteTInverted(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeTrev(0.45, 0.6, 0.2, 0.16, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"T Shape rev {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteT(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeT(0.45, 0.6, 0.2, 0.16, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"T Shape {600.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteI(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeI(0.8, 0.45, 0.18, 0.45, 0.18, 0.16, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"I Shape {800.0:F0}, {450.0:F0}";
		return crossSectionConcrete;
	}

	/// <summary>
	/// The single argument 0.5 appears in the name as "500".
	/// </summary>
	private static CrossSection GetDefaultConcreteO(CountryCode countryCode)
	{
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeO(0.5, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"Circle {500.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultConcreteRectangle(CountryCode countryCode)
	{
		// As with the hollow rectangle, the name lists 500 before 300, the reverse of the
		// arguments 0.3 and 0.5.
		CrossSection crossSectionConcrete = (CrossSection)new CssFactory(null, new MprlManager()).CreateRectangle(0.3, 0.5, GetConcreteDefault(countryCode));
		crossSectionConcrete.Name = $"Rectangle {500.0:F0}, {300.0:F0}";
		return crossSectionConcrete;
	}

	private static CrossSection GetDefaultTimberRectangle(CountryCode countryCode)
	{
		// Unlike the concrete builders, no name is assigned, so the section keeps whatever name
		// the factory gives it; the material comes from the timber factory method.
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateTimberRectangle(0.14, 0.18, GetTimberDefault(countryCode));
	}

	/// <summary>
	/// Built through the general steel factory and then marked as cold-formed. That flag is what
	/// distinguishes this default from a factory-built hollow section.
	/// </summary>
	private static CrossSection GetDefaultThinWalledRectangularHollow(CountryCode countryCode)
	{
		CrossSection crossSection = (CrossSection)new CssFactory(null, new MprlManager()).CreateCssSteelRectangularHollow(0.1, 0.1, 0.003, 0.006, 0.009, 0.0, GetSteelDefault(countryCode));
		crossSection.Fabrication = FabricationType.ColdFormed;
		return crossSection;
	}

	/// <summary>
	/// Describes the centre line as a polyline starting at (0, 0) with one straight segment to
	/// (0.1, 0), a single strip 0.1 long. Thickness and radius are read back from the new object,
	/// so only the material and the line are set here.
	/// </summary>
	private static CrossSection GetDefaultThinWalledGeneral(CountryCode countryCode)
	{
		CrossSectionCFGeneral crossSectionCFGeneral = new CrossSectionCFGeneral();
		PolyLine2D polyLine2D = new PolyLine2D { StartPoint = new IdaComPoint2D(0.0, 0.0) };
		polyLine2D.Segments.Add(new LineSegment2D(new Point(0.1, 0.0)));
		crossSectionCFGeneral.SetDimensions(GetSteelDefault(countryCode), crossSectionCFGeneral.Thickness, crossSectionCFGeneral.Radius, polyLine2D);
		return crossSectionCFGeneral;
	}

	/// <summary>
	/// Passes each dimension back from the freshly constructed object, so the dimensions stay as
	/// constructed. The call serves to attach the country's steel material.
	/// </summary>
	private static CrossSection GetDefaultThinWalled2Cpo(CountryCode countryCode)
	{
		CrossSectionCF2Cpo crossSectionCF2Cpo = new CrossSectionCF2Cpo();
		crossSectionCF2Cpo.SetDimensions(GetSteelDefault(countryCode), crossSectionCF2Cpo.Width, crossSectionCF2Cpo.Thickness, crossSectionCF2Cpo.Height, crossSectionCF2Cpo.Radius, crossSectionCF2Cpo.Lip, crossSectionCF2Cpo.Lip2, crossSectionCF2Cpo.Lip2Angle, crossSectionCF2Cpo.Distance);
		return crossSectionCF2Cpo;
	}

	/// <summary>
	/// Same pattern as the 2Cpo builder: the constructed dimensions are passed back unchanged
	/// together with the country steel material.
	/// </summary>
	private static CrossSection GetDefaultThinWalled2Co(CountryCode countryCode)
	{
		CrossSectionCF2Co crossSectionCF2Co = new CrossSectionCF2Co();
		crossSectionCF2Co.SetDimensions(GetSteelDefault(countryCode), crossSectionCF2Co.Width, crossSectionCF2Co.Thickness, crossSectionCF2Co.Height, crossSectionCF2Co.Radius, crossSectionCF2Co.Lip, crossSectionCF2Co.Distance);
		return crossSectionCF2Co;
	}

	/// <summary>
	/// Returned as constructed, with the class's own dimensions; no material is assigned here and
	/// the country code is not consulted. The Sigma, Zed, Z, Lgen, L, Cp, C and circular hollow
	/// builders below follow the same pattern.
	/// </summary>
	private static CrossSection GetDefaultThinWalledU(CountryCode countryCode)
	{
		CrossSectionCFU crossSectionCFU = new CrossSectionCFU();
		return crossSectionCFU;
	}

	private static CrossSection GetDefaultThinWalledSigma(CountryCode countryCode)
	{
		CrossSectionCFSigma crossSectionCFSigma = new CrossSectionCFSigma();
		return crossSectionCFSigma;
	}

	private static CrossSection GetDefaultThinWalledRegPolygon(CountryCode countryCode)
	{
		CrossSectionCFRegPolygon crossSectionCFRegPolygon = new CrossSectionCFRegPolygon();
		// Radius, thickness, vertex count and fold radius are taken from the new object, so only
		// the material changes.
		crossSectionCFRegPolygon.SetDimensions(GetSteelDefault(countryCode), crossSectionCFRegPolygon.Radius, crossSectionCFRegPolygon.Thickness, crossSectionCFRegPolygon.Vertices, crossSectionCFRegPolygon.FoldRadius);
		return crossSectionCFRegPolygon;
	}

	private static CrossSection GetDefaultThinWalledZed(CountryCode countryCode)
	{
		CrossSectionCFZed crossSectionCFZed = new CrossSectionCFZed();
		return crossSectionCFZed;
	}

	private static CrossSection GetDefaultThinWalledZ(CountryCode countryCode)
	{
		CrossSectionCFZ crossSectionCFZ = new CrossSectionCFZ();
		return crossSectionCFZ;
	}

	private static CrossSection GetDefaultThinWalledLgen(CountryCode countryCode)
	{
		CrossSectionCFLgen crossSectionCFLgen = new CrossSectionCFLgen();
		return crossSectionCFLgen;
	}

	private static CrossSection GetDefaultThinWalledL(CountryCode countryCode)
	{
		CrossSectionCFL crossSectionCFL = new CrossSectionCFL();
		return crossSectionCFL;
	}

	private static CrossSection GetDefaultThinWalledCp(CountryCode countryCode)
	{
		CrossSectionCFCp crossSectionCFCp = new CrossSectionCFCp();
		return crossSectionCFCp;
	}

	private static CrossSection GetDefaultThinWalledC(CountryCode countryCode)
	{
		CrossSectionCFC crossSectionCFC = new CrossSectionCFC();
		return crossSectionCFC;
	}

	private static CrossSection GetDefaultThinWalledOmega(CountryCode countryCode)
	{
		CrossSectionCFOmega crossSectionCFOmega = new CrossSectionCFOmega();
		// Unlike most thin-walled builders, this one passes explicit dimension values instead of
		// the object's own.
		crossSectionCFOmega.SetDimensions(GetSteelDefault(countryCode), 0.2, 0.003, 0.1, 0.005, 0.1, false);
		return crossSectionCFOmega;
	}

	private static CrossSection GetDefaultThinWalledCircularHollow(CountryCode countryCode)
	{
		CrossSectionCFCHS crossSectionCFCHS = new CrossSectionCFCHS();
		return crossSectionCFCHS;
	}

	private static CrossSection GetDefaultSteelPairUc(CountryCode countryCode)
	{
		// Builds the pair from the named library profile "UNP100"; the factory resolves that name
		// through the MprlManager created on this line.
		return (CrossSection)new CssFactory(null, new MprlManager()).Create2UcSection(GetSteelDefault(countryCode), "UNP100", 0.01, Guid.Empty);
	}

	private static CrossSection GetDefaultSteelPairLu(CountryCode countryCode)
	{
		// The Lu and Lt builders share the profile "L120/8" and the same flags, differing only in
		// the factory method.
		return (CrossSection)new CssFactory(null, new MprlManager()).Create2LuSection(GetSteelDefault(countryCode), "L120/8", 0.01, sameLegAngles: true, swapOut: false, Guid.Empty);
	}

	private static CrossSection GetDefaultSteelPairLt(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).Create2LtSection(GetSteelDefault(countryCode), "L120/8", 0.01, sameLegAngles: true, swapOut: false, Guid.Empty);
	}

	private static CrossSection GetDefaultSteelPairUo(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).Create2UoSection(GetSteelDefault(countryCode), "UNP100", 0.01, Guid.Empty);
	}

	private static CrossSection GetDefaultSteelPairl(CountryCode countryCode)
	{
		// Builds the pair from the named profile "IPE360".
		return (CrossSection)new CssFactory(null, new MprlManager()).Create2ISection(GetSteelDefault(countryCode), "IPE360", 0.01, Guid.Empty);
	}

	private static CrossSection GetDefaultSteelWeldedT(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateWeldedT(GetSteelDefault(countryCode), 0.2, "T 16", 0.284, "T 14");
	}

	private static CrossSection GetDefaultSteelWeldedIAsym(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateWeldedIAsym(GetSteelDefault(countryCode), 0.25, "T 16", 0.16, "T 14", 0.37, "T 12");
	}

	private static CrossSection GetDefaultSteelWeldedI(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateWeldedI(GetSteelDefault(countryCode), 0.2, "T 16", 0.368, "T 12");
	}

	private static CrossSection GetDefaultSteelBoxTriangle(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateBoxTriangle(GetSteelDefault(countryCode), 0.2, 0.2, "T 10", "T 6", 0.15);
	}

	private static CrossSection GetDefaultSteelBoxDelta(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateBoxDelta(GetSteelDefault(countryCode), 0.18, "T 10", 0.495, "T 10", 0.2, "T 6", 0.3, 0.1);
	}

	private static CrossSection GetDefaultSteelBoxWeb(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateBoxWeb(GetSteelDefault(countryCode), 0.3, "T 15", 0.2, "T 15", 0.185, "T 10", 0.17);
	}

	private static CrossSection GetDefaultSteelBox4L(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateBox4L(GetSteelDefault(countryCode), "L120/10", Guid.Empty);
	}

	private static CrossSection GetDefaultSteelBox2U(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateBox2U(GetSteelDefault(countryCode), "UNP100", Guid.Empty);
	}

	private static CrossSection GetDefaultSteelBox2L(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateBox2L(GetSteelDefault(countryCode), "L120/10", Guid.Empty);
	}

	private static CrossSection GetDefaultSteelBox2I(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateBox2I(GetSteelDefault(countryCode), "IPE100", Guid.Empty);
	}

	private static CrossSection GetDefaultSteelBoxFl(CountryCode countryCode)
	{
		return (CrossSection)new CssFactory(null, new MprlManager()).CreateBoxFl(GetSteelDefault(countryCode), 0.3, "T 16", 0.2, "T 18", 0.166, "T 10", 0.145);
	}

    /// <summary>
    /// Each selector below maps a country code to a library name and id; unlisted codes throw
    /// NotImplementedException, which propagates out of GetDefault. Here American, Canada and
    /// Australia reuse the None/ECEN entry, RUS and CHN share one entry, and HKG reuses the India
    /// entry.
    /// </summary>
    private static (string name, Guid id) GetDefaultSteelRectangle(CountryCode countryCode)
    {
		return countryCode switch
		{
			CountryCode.None or CountryCode.ECEN => ("FLA100/10", new Guid("6e332871-3768-4dc7-a24a-de2b82c17a01")),
			CountryCode.India => ("FB100x12", new Guid("59ca8567-8c98-496c-9a2b-0d48d48027ab")),
			CountryCode.American => ("FLA100/10", new Guid("6e332871-3768-4dc7-a24a-de2b82c17a01")),
			CountryCode.Canada => ("FLA100/10", new Guid("6e332871-3768-4dc7-a24a-de2b82c17a01")),
			CountryCode.Australia => ("FLA100/10", new Guid("6e332871-3768-4dc7-a24a-de2b82c17a01")),
			CountryCode.RUS => ("10х200", new Guid("6b11d098-ba0b-4e88-ab3d-4929ef2590fb")),
			CountryCode.CHN => ("10х200", new Guid("6b11d098-ba0b-4e88-ab3d-4929ef2590fb")),
			CountryCode.HKG => ("FB100x12", new Guid("59ca8567-8c98-496c-9a2b-0d48d48027ab")),
			_ => throw new NotImplementedException(),
		};
    }

    /// <summary>
    /// Every country has its own entry except HKG, which reuses the None/ECEN entry.
    /// </summary>
    private static (string name, Guid id) GetDefaultSteelCircularHollow(CountryCode countryCode)
	{
		return countryCode switch
		{
			CountryCode.None or CountryCode.ECEN => ("CHS168.3/5.0", new Guid("4b98cea0-8263-4b12-8994-a45fe913fbfa")),
			CountryCode.India => ("ISTube 175x5.9", new Guid("31bd65bc-bf46-438b-8f9a-9709a35d729b")),
			CountryCode.American => ("PIPE(Imp)6STD", new Guid("d70edb1f-893b-473a-ae84-cff99bd83a92")),
			CountryCode.Canada => ("HS168x4.8", new Guid("f24d8e12-4e2d-4f02-a61d-aecbf44f87a0")),
			CountryCode.Australia => ("168.3x4.8 CHS", new Guid("25dcf7c7-c0d6-4ec8-ad4b-57815269b27a")),
			CountryCode.RUS => ("168x5", new Guid("01a0ae2c-a5ce-4a3d-b2d4-dc7ce61862ad")),
			CountryCode.CHN => ("GB-SSP168X5", new Guid("cae3d2b4-a2cf-44ee-9d1f-8febbc1a49c4")),
			CountryCode.HKG => ("CHS168.3/5.0", new Guid("4b98cea0-8263-4b12-8994-a45fe913fbfa")),
			_ => throw new NotImplementedException(),
		};
	}

	/// <summary>
	/// CHN and HKG both reuse the None/ECEN entry.
	/// </summary>
	private static (string name, Guid id) GetDefaultSteelRectangularHollow(CountryCode countryCode)
	{
		return countryCode switch
		{
			CountryCode.None or CountryCode.ECEN => ("RHS120/80/8.0", new Guid("08a6f5f1-45bc-4387-92d3-0108e03b2d46")),
			CountryCode.India => ("ISRHS 122x61x5.4", new Guid("1c69ebd7-2334-4a43-b8cd-90f2f2f16946")),
			CountryCode.American => ("HSS(Imp)5X3X1/4", new Guid("01c03b58-6e6c-4a9f-8801-cc8916e407fa")),
			CountryCode.Canada => ("HS127x76x8.0", new Guid("35a61de5-9fad-487a-84d6-4871ab135d07")),
			CountryCode.Australia => ("75x125x6 RHS", new Guid("862122e2-7f92-459b-88bf-96edb49e92c7")),
			CountryCode.RUS => ("120 x 80 x 6", new Guid("cfc1dcd9-0df3-44de-aaca-c3c25c0bf9df")),
			CountryCode.CHN => ("RHS120/80/8.0", new Guid("08a6f5f1-45bc-4387-92d3-0108e03b2d46")),
			CountryCode.HKG => ("RHS120/80/8.0", new Guid("08a6f5f1-45bc-4387-92d3-0108e03b2d46")),
			_ => throw new NotImplementedException(),
		};
	}

	/// <summary>
	/// RUS and CHN share one entry, and HKG reuses the None/ECEN entry.
	/// </summary>
	private static (string name, Guid id) GetDefaultSteelAngle(CountryCode countryCode)
	{
		return countryCode switch
		{
			CountryCode.None or CountryCode.ECEN => ("L100/8", new Guid("1d72030a-d9d1-4165-98eb-d5deea740a04")),
			CountryCode.India => ("ISA 1001008", new Guid("8d9ef9c7-10b9-4410-8d9a-30dbc4dbd15d")),
			CountryCode.American => ("L(Imp)4X4X5/16", new Guid("ce5a23e9-cd62-4b6e-ac1d-6ebadd4609af")),
			CountryCode.Canada => ("L102x102x7.9", new Guid("f5b6cc0f-cddf-4f11-8a71-fa30614d3d6b")),
			CountryCode.Australia => ("100x100x8EA", new Guid("c10d8980-0f11-4f3f-8ca7-b4036b5731ac")),
			CountryCode.RUS => ("L100x8", new Guid("9adf2b4c-ce89-4f31-b76a-1a42481f4fdf")),
			CountryCode.CHN => ("L100x8", new Guid("9adf2b4c-ce89-4f31-b76a-1a42481f4fdf")),
			CountryCode.HKG => ("L100/8", new Guid("1d72030a-d9d1-4165-98eb-d5deea740a04")),
			_ => throw new NotImplementedException(),
		};
	}

	/// <summary>
	/// HKG reuses the None/ECEN entry; every other listed code has its own.
	/// </summary>
	private static (string name, Guid id) GetDefaultSteelChannel(CountryCode countryCode)
	{
		switch (countryCode)
		{
		case CountryCode.None:
		case CountryCode.ECEN:
			return ("UE240", new Guid("4482b87a-05b7-4a60-bea5-67da751e74b4"));
		case CountryCode.India:
			return ("ISMC 250", new Guid("5ec6359f-2715-42cc-9c8b-a64c356abcff"));
		case CountryCode.American:
			return ("C(Imp)10X20", new Guid("87ab11f5-faad-4884-a8bb-0b6dc1bd861f"));
		case CountryCode.Canada:
			return ("C250x23", new Guid("0531651b-e196-4cc4-823a-0d81011f0a09"));
		case CountryCode.Australia:
			return ("250PFC", new Guid("0364b357-a7bd-4e83-b9b6-4a04f0cea4db"));
		case CountryCode.RUS:
			return ("24С", new Guid("063f8e79-72bb-4bdb-8339-f93cd5371691"));
		case CountryCode.CHN:
			return ("GB-C24b", new Guid("3f888657-7ed1-4fc3-a7e0-f343b07f0786"));
		case CountryCode.HKG:
			return ("UE240", new Guid("4482b87a-05b7-4a60-bea5-67da751e74b4"));
		default:
			throw new NotImplementedException();
		}
	}

	private static (string name, Guid id) GetDefaultSteelTICut(CountryCode countryCode)
	{
		switch (countryCode)
		{
		case CountryCode.None:
		case CountryCode.ECEN:
			return ("IPE240", new Guid("3b31b695-ca01-43b8-be4d-c5bd727a91d9"));
		case CountryCode.India:
			return ("ISMB 250", new Guid("52615f72-5fa5-4497-9825-91733eada961"));
		case CountryCode.American:
			return ("W(Imp)10X22", new Guid("291df299-384a-4cb2-9295-84bf35980b68"));
		case CountryCode.Canada:
			return ("W250x22", new Guid("a27769c3-96b9-4331-bff4-88263498ed07"));
		case CountryCode.Australia:
			return ("250UC72.9", new Guid("2fe907e3-4b32-43ce-9a65-6474df0e29f4"));
		case CountryCode.RUS:
			return ("23Б1", new Guid("f288954c-e395-4fbc-839f-331f5d43c9f1"));
		case CountryCode.CHN:
			return ("GB-I25b", new Guid("26dc91e4-aa2c-4f0a-9710-dbf9f020c27e"));
		case CountryCode.HKG:
			return ("GB-I25b", new Guid("26dc91e4-aa2c-4f0a-9710-dbf9f020c27e"));
		default:
			throw new NotImplementedException();
		}
	}

	private static (string name, Guid id) GetDefaultSteelT(CountryCode countryCode)
	{
		// The same pair is returned for every country code, so this selector never throws.
		return ("WT18X165", new Guid("b378adf3-0026-43e3-a8cb-f8333ba66429"));
	}

	/// <summary>
	/// None, ECEN and HKG share one entry; unlisted codes throw NotImplementedException.
	/// </summary>
	private static (string name, Guid id) GetDefaultSteelI(CountryCode countryCode)
	{
		switch (countryCode)
		{
		case CountryCode.None:
		case CountryCode.ECEN:
			return ("IPE240", new Guid("3b31b695-ca01-43b8-be4d-c5bd727a91d9"));
		case CountryCode.India:
			return ("ISMB 250", new Guid("52615f72-5fa5-4497-9825-91733eada961"));
		case CountryCode.American:
			return ("W(Imp)10X22", new Guid("291df299-384a-4cb2-9295-84bf35980b68"));
		case CountryCode.Canada:
			return ("W250x22", new Guid("a27769c3-96b9-4331-bff4-88263498ed07"));
		case CountryCode.Australia:
			return ("250UC72.9", new Guid("2fe907e3-4b32-43ce-9a65-6474df0e29f4"));
		case CountryCode.RUS:
			return ("23Б1", new Guid("f288954c-e395-4fbc-839f-331f5d43c9f1"));
		case CountryCode.CHN:
			return ("GB-I25b", new Guid("26dc91e4-aa2c-4f0a-9710-dbf9f020c27e"));
		case CountryCode.HKG:
			return ("IPE240", new Guid("3b31b695-ca01-43b8-be4d-c5bd727a91d9"));
		default:
			throw new NotImplementedException();
		}
	}

	private static CrossSection GetDefaultCircle(CountryCode countryCode)
	{
		// The diameter argument 0.02 appears in the name as "Circle 20".
		CrossSection crossSectionSteel = (CrossSection)new CssFactory(null, new MprlManager()).CreateShapeO(0.02, GetSteelDefault(countryCode));
		crossSectionSteel.Name = $"Circle {20.0:F0}";
		return crossSectionSteel;
	}

	private static IMaterial GetSteelDefault(CountryCode countryCode)
	{
		// A new material factory is built on every call, and the steel, timber and concrete
		// helpers each produce a fresh material object.
		return GetDefaultMaterial(countryCode).CreateMatSteel(1);
	}

	private static IMaterial GetTimberDefault(CountryCode countryCode)
	{
		return GetDefaultMaterial(countryCode).CreateMatTimber();
	}

	private static IMaterial GetConcreteDefault(CountryCode countryCode)
	{
		return GetDefaultMaterial(countryCode).CreateMatConcrete(1);
	}

	/// <summary>
	/// The concrete code edition is always set to EC_2_2004, whatever the country code. The country
	/// only selects the factory, and the two nulls are passed straight to GetMaterialFactory.
	/// </summary>
	private static IMaterialFactory GetDefaultMaterial(CountryCode countryCode)
	{
		CodeEditionData codeParameters = new CodeEditionData
		{
			ConcreteEdition = ConcreteCodeEdition.EC_2_2004
		};
		return MaterialFactory.GetMaterialFactory(countryCode, codeParameters, null, null);
	}
}
