/*
 * Builds the fixed contents of the cross-section navigator: eight tabs and one flat list of
 * buttons, one button per shape type, each tagged with its tab. Buttons_ reads each shape type's
 * public static Id field by reflection and derives the button's tooltip, icon name and automation
 * id from the type name. Both lists are built once, when the class is first used. If a listed type
 * has no public static Guid field named Id, building the lists fails. CssShapeExtensions.GetTitle
 * finds a shape's button by that id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using PrideZa.CssData.Shapes;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	/// <summary>The tabs of the cross-section navigator.</summary>
	public enum CssDialogTabs
	{
		/// <summary>
		/// Each tab has a flag of the same name in CssSelectorDialogFilter.
		/// </summary>
		ConcreteBasic,
		ConcreteAdvanced,
		SteelRolled,
		SteelWeldedComposed,
		ColdFormed,
		Composite,
		/// <summary>Sections on a trapezoidal deck sheet.</summary>
		DRD,
		Timber
	}

	/// <summary>
	/// What the cross-section navigator shows: its tabs and, on each, a button per shape type of 082's
	/// catalogue. A button's tooltip is the shape's name spelt out from its type ("SteelWeldedI" gives
	/// "Steel welded I"), its icon and UI test id the type's name.
	/// </summary>
	public static class CssDialogData
	{
		/// <summary>The button of a general concrete section: one general region (the data model's GeneralRegion).</summary>
		public static readonly Guid GeneralConcreteCss = ShapeGeneralCrossSectionComponent.Id;

		/// <summary>
		/// The tabs are listed in the same order as the enum members, each with its header text and
		/// UI test id.
		/// </summary>
		public static IReadOnlyList<CssDialogTab> Tabs { get; } = new[]
		{
			new CssDialogTab(CssDialogTabs.ConcreteBasic, "Concrete", "CssTab_ConcreteBasic"),
			new CssDialogTab(CssDialogTabs.ConcreteAdvanced, "Concrete advanced", "CssTab_ConcreteAdvanced"),
			new CssDialogTab(CssDialogTabs.SteelRolled, "Steel rolled", "CssTab_SteelRolled"),
			new CssDialogTab(CssDialogTabs.SteelWeldedComposed, "Steel welded, composed", "CssTab_SteelWeldedComposed"),
			new CssDialogTab(CssDialogTabs.ColdFormed, "Cold formed", "CssTab_ColdFormed"),
			new CssDialogTab(CssDialogTabs.Composite, "Composite", "CssTab_Composite"),
			new CssDialogTab(CssDialogTabs.DRD, "Deck", "CssTab_DRD"),
			new CssDialogTab(CssDialogTabs.Timber, "Timber", "CssTab_Timber"),
		};

		/// <summary>
		/// The buttons are concatenated tab by tab, and within a tab in the order the types are
		/// passed. ShapeGeneralCrossSectionComponent, whose id is GeneralConcreteCss, sits on the
		/// advanced concrete tab. ShapeSteelGcss sits on the rolled steel tab. ToList runs the lazy
		/// iterators once, so the reflection runs only when the class is first used.
		/// </summary>
		public static IReadOnlyList<CssDialogButton> Buttons { get; } =
			Buttons_(CssDialogTabs.ConcreteBasic, typeof(ShapeConcreteRectangle), typeof(ShapeConcreteO), typeof(ShapeConcreteT),
				typeof(ShapeConcreteTInverted), typeof(ShapeConcreteI), typeof(ShapeConcreteL), typeof(ShapeConcreteLInverted),
				typeof(ShapeConcreteU), typeof(ShapeConcreteRevU), typeof(ShapeConcreteRectangleHollow), typeof(ShapeConcreteOHollow),
				typeof(ShapeConcreteOval), typeof(ShapeConcreteEllipse))
			.Concat(Buttons_(CssDialogTabs.ConcreteAdvanced, typeof(ShapeConcreteIHaunched), typeof(ShapeConcreteIHaunchChamfer),
				typeof(ShapeConcreteIHaunchChamferAsym), typeof(ShapeConcreteT1), typeof(ShapeConcreteT2), typeof(ShapeConcreteTrev1),
				typeof(ShapeConcreteTrev2), typeof(ShapeConcreteTChamfer1), typeof(ShapeConcreteTChamfer2), typeof(ShapeConcreteTT),
				typeof(ShapeConcreteTT1), typeof(ShapeConcreteZ), typeof(ShapeConcreteS), typeof(ShapeConcreteTrapezoid),
				typeof(ShapeConcreteOctagon), typeof(ShapeConcreteHollow), typeof(ShapeConcreteBox), typeof(ShapeConcreteBox1),
				typeof(ShapeConcreteRectangleWithRectHole), typeof(ShapeConcreteRectangleTwoWaySlab), typeof(ShapeGeneralCrossSectionComponent)))
			.Concat(Buttons_(CssDialogTabs.SteelRolled, typeof(ShapeSteelI), typeof(ShapeSteelT), typeof(ShapeSteelAngle),
				typeof(ShapeSteelChannel), typeof(ShapeSteelRectangle), typeof(ShapeSteelRectangularHollow),
				typeof(ShapeSteelCircularHollow), typeof(ShapeSteelRound), typeof(ShapeSteelGcss)))
			.Concat(Buttons_(CssDialogTabs.SteelWeldedComposed, typeof(ShapeSteelWeldedI), typeof(ShapeSteelWeldedIAsym),
				typeof(ShapeSteelWeldedT), typeof(ShapeSteelBoxFl), typeof(ShapeSteelBoxWeb), typeof(ShapeSteelBoxTriangle),
				typeof(ShapeSteelBoxDelta), typeof(ShapeSteelBox2I), typeof(ShapeSteelBox2L), typeof(ShapeSteelBox2U),
				typeof(ShapeSteelBox4L), typeof(ShapeSteelPairI), typeof(ShapeSteelPairUc), typeof(ShapeSteelPairUo),
				typeof(ShapeSteelPairLt), typeof(ShapeSteelPairLu), typeof(ShapeSteelTICut)))
			.Concat(Buttons_(CssDialogTabs.ColdFormed, typeof(ShapeThinWalledC), typeof(ShapeThinWalledU), typeof(ShapeThinWalledZ),
				typeof(ShapeThinWalledZed), typeof(ShapeThinWalledCp), typeof(ShapeThinWalledL), typeof(ShapeThinWalledLgen),
				typeof(ShapeThinWalledOmega), typeof(ShapeThinWalledSigma), typeof(ShapeThinWalled2Co), typeof(ShapeThinWalled2Cpo),
				typeof(ShapeThinWalledRectangularHollow), typeof(ShapeThinWalledCircularHollow), typeof(ShapeThinWalledRegPolygon),
				typeof(ShapeThinWalledGeneral)))
			.Concat(Buttons_(CssDialogTabs.Composite, typeof(ShapeConcreteCompositeTrevT)))
			.Concat(Buttons_(CssDialogTabs.DRD, typeof(ShapeConcreteRectOnTrapezoidSheet), typeof(ShapeConcreteRectOnTrapezoidSheetNeg)))
			.Concat(Buttons_(CssDialogTabs.Timber, typeof(ShapeTimberRectangle)))
			.ToList();

		/// <summary>
		/// This is a lazy iterator, so nothing is read until the caller enumerates it.
		/// </summary>
		private static IEnumerable<CssDialogButton> Buttons_(CssDialogTabs tab, params Type[] shapeTypes)
		{
			foreach (Type type in shapeTypes)
			{
				// Null is passed as the instance because Id is a static field. The field's value
				// must be a Guid, or the unboxing cast throws.
				var id = (Guid)type.GetField("Id", BindingFlags.Public | BindingFlags.Static)!.GetValue(null)!;
				// Removes only a leading "Shape", so "ShapeSteelWeldedI" becomes "SteelWeldedI".
				string name = type.Name.StartsWith("Shape", StringComparison.Ordinal) ? type.Name.Substring("Shape".Length) : type.Name;
				// Inserts a space before each capital letter that follows a lowercase letter or a
				// digit. "SteelWeldedI" becomes "Steel Welded I", but "ConcreteTT" becomes
				// "Concrete TT", because the second T follows a capital.
				string words = Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])", " ");
				// Keeps the first character and lowercases the rest, so "Steel Welded I" gives
				// "Steel welded i". A type name that is exactly "Shape" leaves name empty, and
				// Substring(0, 1) then throws.
				string toolTip = words.Substring(0, 1) + words.Substring(1).ToLowerInvariant();
				// The icon uses the bare name, and the UI test id adds the prefix "CssShape_".
				yield return new CssDialogButton(tab, id, toolTip, name, "CssShape_" + name);
			}
		}
	}
}
