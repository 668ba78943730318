/*
 * Converts each cross-section of a geometric model into an IOM CrossSectionParameter and adds it
 * to the context's output. MapAll hands every section to MapOne. MapOne accepts only
 * single-component sections whose material the context can already resolve, fills in name,
 * rotation and material, then tries explicit geometry and falls back to a library lookup by name.
 * Sections that cannot be converted are reported as text in ctx.UnsupportedShapes instead of
 * throwing. Successful ones are added to the output and registered against their domain object, so
 * the context must know the materials before MapAll runs or those sections are dropped.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;

namespace PrideZa.DataModel.Converters.OpenModel.GeometricToIom
{
	using Concrete = PrideZa.DataModel.CrossSections.Shapes.Concrete;

	internal static class CrossSectionMapper
	{
		/// <summary>
		/// Each section is mapped on its own, so one rejected section does not stop the rest, and a
		/// model with no cross-sections produces no output.
		/// </summary>
		public static void MapAll(PrideZa.DataModel.Geometric.GeometricModel model, GeometricToIomContext ctx)
		{
			foreach (var domain in model.CrossSections)
				MapOne(domain, ctx);
		}

		private static void MapOne(PrideZa.DataModel.CrossSections.CrossSection domain, GeometricToIomContext ctx)
		{
			// Any other section kind is rejected with a message naming its runtime type and the
			// reason.
			if (domain is not SingleComponentCrossSection single)
			{
				ctx.UnsupportedShapes.Add(domain.GetType().Name + " (only SingleComponentCrossSection is supported)");
				return;
			}

			// Unlike the other failure paths, a missing material adds nothing to
			// UnsupportedShapes; the section is skipped silently.
			if (!ctx.TryGetMaterial(single.Material, out var iomMaterial))
				return;

			// Only a null UserName triggers the fallback. For example, an unnamed
			// SingleComponentCrossSection gets the name "SingleComponentCrossSection", while an
			// empty string is kept as is.
			var iom = new CrossSectionParameter
			{
				Name = domain.UserName ?? domain.GetType().Name,
				CrossSectionRotation = domain.CrossSectionRotation,
				Material = new ReferenceElement(iomMaterial),
			};

			// Explicit geometry wins. Because of the short-circuit, the name lookup runs only when
			// TryFillShape returned false, and that happens only in its default branch, which
			// leaves iom untouched.
			if (!TryFillShape(single.Shape, iom) && !TryFillByName(domain, single.Shape, iom))
			{
				// Produces messages like "SteelRolledTICut (in cross-section 'CS1')", using the
				// name chosen above.
				ctx.UnsupportedShapes.Add(single.Shape.GetType().Name + " (in cross-section '" + iom.Name + "')");
				return;
			}

			// Output and registration happen together and only on success, so every registered
			// section has a filled shape.
			ctx.Output.AddObject(iom);
			ctx.RegisterCrossSection(domain, iom);
		}

		/// <summary>
		/// The name is taken from a NameTableMprlReference when one with a non-blank name is
		/// present, otherwise from UserName. The result is true as soon as a name exists, whether
		/// or not the factory recognises it.
		/// </summary>
		private static bool TryFillByName(PrideZa.DataModel.CrossSections.CrossSection domain, PrideZa.DataModel.CrossSections.Shapes.Shape shape, CrossSectionParameter iom)
		{
			// T-cuts are never resolved by name; returning false here makes MapOne report them as
			// unsupported.
			if (shape is SteelRolledTICut)
				return false;

			// The `as` cast yields null for a missing reference or any other reference type, which
			// leads to the UserName fallback below.
			string shapeName = (domain.LibraryReference as PrideZa.DataModel.Common.Entities.NameTableMprlReference)?.Name;
			if (string.IsNullOrWhiteSpace(shapeName))
				shapeName = domain.UserName;
			if (string.IsNullOrWhiteSpace(shapeName))
				return false;

			CrossSectionFactory.FillLibraryShape(iom, shapeName);
			return true;
		}

		/// <summary>
		/// Every recognised shape sets up iom and returns true. Most cases delegate to
		/// CrossSectionFactory; a few set CrossSectionType and append named parameters directly.
		/// </summary>
		private static bool TryFillShape(PrideZa.DataModel.CrossSections.Shapes.Shape shape, CrossSectionParameter iom)
		{
			switch (shape)
			{
				case SteelRolledI rolledI:
					CrossSectionFactory.FillRolledI(iom, rolledI.Width, rolledI.Height,
						rolledI.WebThickness, rolledI.FlangeThickness,
						rolledI.WebFlangeRadius, rolledI.FlangeTaper, rolledI.EdgeRadius);
					return true;
				case SteelRolledChannel chan:
					CrossSectionFactory.FillRolledChannel(iom, chan.Width, chan.Height,
						chan.WebThickness, chan.FlangeThickness,
						chan.WebFlangeRadius, chan.FlangeEdgeRadius, chan.FlangeTaper, chan.MirrorZ);
					return true;
				case SteelRolledAngle angle:
					CrossSectionFactory.FillRolledAngle(iom, angle.Width, angle.Height,
						angle.Thickness, angle.WebFlangeRadius, angle.EdgeRadius,
						angle.CentroidPosition, angle.MirrorZ, angle.MirrorY);
					return true;
				case SteelRolledT rolledT:
					CrossSectionFactory.FillRolledT(iom, rolledT.Width, rolledT.Height,
						rolledT.WebThickness, rolledT.FlangeThickness,
						rolledT.WebFlangeRadius, rolledT.FlangeEdgeRadius, rolledT.WebEdgeRadius,
						rolledT.FlangeTaper, rolledT.WebTaper, rolledT.MirrorY);
					return true;
				case SteelRolledRectangularHollowSection rhs:
					CrossSectionFactory.FillRolledRHS(iom, rhs.Height, rhs.Width,
						rhs.Thickness, rhs.InnerRadius, rhs.OuterRadius, rhs.WebBucklingDepth);
					return true;
				case SteelRolledCircularHollowSection chs:
					CrossSectionFactory.FillRolledCHS(iom, chs.Radius, chs.Thickness);
					return true;
				case SteelRolledRectangle rect:
					CrossSectionFactory.FillRectangle(iom, rect.Width, rect.Height);
					return true;
				case SteelRolledCircularSection circ:
					CrossSectionFactory.FillCircle(iom, circ.Diameter);
					return true;
				case SteelWeldedI weldI:
					CrossSectionFactory.FillWeldedI(iom, weldI.FlangeWidth, weldI.WebHeight,
						weldI.WebThickness, weldI.FlangeThickness);
					return true;
				case SteelWeldedAsymI weldAsym:
					CrossSectionFactory.FillWeldedAsymI(iom,
						weldAsym.TopFlangeWidth, weldAsym.BottomFlangeWidth,
						weldAsym.WebHeight, weldAsym.WebThickness,
						weldAsym.TopFlangeThickness, weldAsym.BottomFlangeThickness);
					return true;
				case SteelWeldedT weldT:
					CrossSectionFactory.FillWeldedT(iom, weldT.FlangeWidth, weldT.WebHeight,
						weldT.WebThickness, weldT.FlangeThickness, weldT.MirrorY);
					return true;
				case SteelWeldedBoxFlange boxF:
					CrossSectionFactory.FillWeldedBoxFlange(iom,
						boxF.UpperFlangeWidth, boxF.BottomFlangeWidth,
						boxF.WebHeight, boxF.WebDistance, boxF.WebThickness,
						boxF.UpperFlangeThickness, boxF.BottomFlangeThickness);
					return true;
				case SteelWeldedBoxWeb boxW:
					CrossSectionFactory.FillWeldedBoxWeb(iom,
						boxW.UpperFlangeWidth, boxW.BottomFlangeWidth,
						boxW.WebHeight, boxW.WebDistance, boxW.WebThickness,
						boxW.UpperFlangeThickness, boxW.BottomFlangeThickness, boxW.MirrorY);
					// After the factory call, an extra FlangeDistance parameter is appended
					// carrying the same value as WebDistance.
					AddD(iom, "FlangeDistance", boxW.WebDistance);
					return true;
				case SteelWeldedBoxDelta boxD:
					// The delta box has no factory helper, so its type and every dimension are
					// written by hand as named parameters.
					iom.CrossSectionType = CrossSectionType.I_Box_delta;
					AddD(iom, "UpperFlangeWidth", boxD.UpperFlangeWidth);
					AddD(iom, "BottomFlangeWidth", boxD.BottomFlangeWidth);
					AddD(iom, "Height", boxD.Height);
					AddD(iom, "WebDistance", boxD.WebDistance);
					AddD(iom, "WebThickness", boxD.WebThickness);
					AddD(iom, "UpperFlangeThickness", boxD.UpperFlangeThickness);
					AddD(iom, "BottomFlangeThickness", boxD.BottomFlangeThickness);
					AddD(iom, "Overlap", boxD.Overlap);
					// The integer code maps 1 to "Left" and 2 to "Right". Any other value,
					// including 0 or a negative number, becomes "Center".
					AddS(iom, "WebAlignment", boxD.WebAlignment switch { 1 => "Left", 2 => "Right", _ => "Center" });
					AddB(iom, "MirrorY", boxD.MirrorY);
					return true;
				case SteelWeldedBoxTriangle boxT:
					CrossSectionFactory.FillWeldedTriangle(iom,
						boxT.Height, boxT.Width,
						boxT.FlangeThickness, boxT.WebThickness, boxT.WebDistance, boxT.MirrorY);
					return true;
				case SteelComposedBox2I box2I:
					{
						// Only the subshape's dimensions reach the factory; the composed box
						// itself contributes no extra parameter.
						var s = box2I.Subshape;
						CrossSectionFactory.FillBox2I(iom, s.Height, s.Width, s.FlangeThickness,
							s.WebThickness, s.FlangeTaper, s.EdgeRadius, s.WebFlangeRadius);
					}
					return true;
				case SteelComposedBox2U box2U:
					{
						// This two-channel box is assembled by hand from the channel subshape. The
						// parameter names are emitted exactly as written here.
						iom.CrossSectionType = CrossSectionType.C_Box_2U;
						var ch = box2U.Subshape;
						AddD(iom, "Width", ch.Width);
						AddD(iom, "Height", ch.Height);
						AddD(iom, "WebThickness", ch.WebThickness);
						AddD(iom, "FlangeThickness", ch.FlangeThickness);
						AddD(iom, "FlangeTapper", ch.FlangeTaper);
						AddD(iom, "Radius", ch.WebFlangeRadius);
						AddD(iom, "FlangeRadius", ch.FlangeEdgeRadius);
					}
					return true;
				case SteelComposedBox2L box2L:
					{
						var ang = box2L.Subshape;
						CrossSectionFactory.FillBox2L(iom, ang.Width, ang.Height,
							ang.Thickness, ang.WebFlangeRadius, ang.EdgeRadius);
					}
					return true;
				case SteelComposedBox4L box4L:
					{
						var ang = box4L.Subshape;
						CrossSectionFactory.FillBox4L(iom, ang.Width, ang.Height,
							ang.Thickness, ang.WebFlangeRadius, ang.EdgeRadius);
					}
					return true;
				case SteelRolledDoubleI dblI:
					// The spacing is appended first, then the seven I-section dimensions from
					// AddISubshape.
					iom.CrossSectionType = CrossSectionType.I_Composed_2In;
					AddD(iom, "Distance", dblI.Distance);
					AddISubshape(iom, dblI.Subshape);
					return true;
				// The guarded case must stay above the unguarded one for the same type; otherwise
				// C# rejects it as already handled. Inward-open pairs go to the Dbl Uc variant,
				// and all others fall through to Dbl Uo.
				case SteelRolledDoubleU dblU when dblU.OpenSideInward:
					{
						var ch = dblU.Subshape;
						CrossSectionFactory.FillComposedDblUc(iom,
							ch.Width, ch.Height, ch.WebThickness, ch.FlangeThickness, dblU.Distance);
					}
					return true;
				case SteelRolledDoubleU dblU:
					{
						var ch = dblU.Subshape;
						CrossSectionFactory.FillComposedDblUo(iom,
							ch.Width, ch.Height, ch.WebThickness, ch.FlangeThickness, dblU.Distance);
					}
					return true;
				// The same ordering rule applies here. Inward-open angle pairs use
				// FillComposedDblLu, and the remaining pairs use FillComposedDblLt.
				case SteelRolledDoubleL dblL when dblL.OpenSideInward:
					{
						var ang = dblL.Subshape;
						CrossSectionFactory.FillComposedDblLu(iom,
							ang.Height, ang.Width, ang.Thickness,
							dblL.Distance, dblL.ShortLegUp, dblL.MirrorY);
					}
					return true;
				case SteelRolledDoubleL dblL:
					{
						var ang = dblL.Subshape;
						CrossSectionFactory.FillComposedDblLt(iom,
							ang.Height, ang.Width, ang.Thickness,
							dblL.Distance, dblL.ShortLegUp, dblL.MirrorY);
					}
					return true;
				case SteelColdFormedC c:
					CrossSectionFactory.FillColdFormedC(iom, c.Width, c.Height, c.Thickness, c.Radius, c.Lip, c.MirrorZ);
					return true;
				case SteelColdFormedCp cp:
					CrossSectionFactory.FillColdFormedCp(iom, cp.Width, cp.Height, cp.Thickness, cp.Radius, cp.Lip, cp.Lip2, cp.Lip2Angle, cp.MirrorZ);
					return true;
				case SteelColdFormedDoubleC dblC:
					CrossSectionFactory.FillColdFormedCF2Co(iom, dblC.Width, dblC.Height, dblC.Lip, dblC.Thickness, dblC.Distance, dblC.Radius);
					return true;
				case SteelColdFormedDoubleCp dblCp:
					CrossSectionFactory.FillColdFormedCF2Cpo(iom, dblCp.Width, dblCp.Height, dblCp.Lip, dblCp.Thickness, dblCp.Distance, dblCp.Radius, dblCp.Lip2, dblCp.Lip2Angle);
					return true;
				case SteelColdFormedU u:
					CrossSectionFactory.FillColdFormedChannel(iom, u.Width, u.Height, u.Thickness, u.Radius, u.MirrorZ);
					return true;
				case SteelColdFormedZ z:
					CrossSectionFactory.FillColdFormedZ(iom, z.Width, z.Height, z.Thickness, z.Radius, z.MirrorZ);
					return true;
				case SteelColdFormedZed zed:
					CrossSectionFactory.FillColdFormedZed(iom, zed.Width, zed.Height, zed.Thickness, zed.Radius, zed.Lip, zed.MirrorZ);
					return true;
				case SteelColdFormedSigma sig:
					CrossSectionFactory.FillColdFormedSigma(iom, sig.Height, sig.Width, sig.Lip, sig.Thickness, sig.Radius, sig.H2, sig.H1, sig.B1, sig.MirrorZ);
					return true;
				case SteelColdFormedL l:
					CrossSectionFactory.FillColdFormedL(iom, l.Width, l.Height, l.Thickness, l.Radius, l.MirrorY, l.MirrorZ);
					return true;
				case SteelColdFormedLgen l:
					CrossSectionFactory.FillColdFormedLgen(iom, l.Width, l.Height, l.Angle, l.Thickness, l.Radius, l.MirrorY, l.MirrorZ);
					return true;
				case SteelColdFormedOmega o:
					CrossSectionFactory.FillColdFormedOmega(iom, o.Width, o.Height, o.FlangeWidth, o.Thickness, o.Radius, o.MirrorY);
					return true;
				case SteelColdFormedRegPolygon rp:
					CrossSectionFactory.FillColdFormedRegularPolygon(iom, rp.Radius, rp.Vertices, rp.Thickness, rp.FoldRadius);
					return true;
				case SteelColdFormedRhs rhs:
					CrossSectionFactory.FillColdFormedRHS(iom, rhs.Height, rhs.Width, rhs.Thickness, rhs.InnerRadius);
					return true;
				// Solid concrete circles reuse the same factory call as solid steel rounds.
				case Concrete.ConcreteCircular cc:
					CrossSectionFactory.FillCircle(iom, cc.Diameter);
					return true;
				case Concrete.ConcreteCircularHollow cch:
					// The factory receives a radius, so the diameter is halved. For example, a
					// diameter of 0.6 with thickness 0.1 gives radius 0.3 and thickness 0.1.
					CrossSectionFactory.FillOHollow(iom, cch.Diameter / 2.0, cch.Thickness);
					return true;
				case Concrete.ConcreteRectangleHollow crh:
					CrossSectionFactory.FillCssRectangleHollow(iom,
						crh.Width, crh.Height,
						crh.ThicknessLeft, crh.ThicknessRight, crh.ThicknessTop, crh.ThicknessBottom);
					return true;
				case Concrete.ConcreteRectangle cr:
					CrossSectionFactory.FillRectangle(iom, cr.Width, cr.Height);
					return true;
				case Concrete.ConcreteOval ov:
					// The oval is written by hand as an OvoidalLight type with only width and
					// height.
					iom.CrossSectionType = CrossSectionType.OvoidalLight;
					AddD(iom, "Width", ov.Width);
					AddD(iom, "Height", ov.Height);
					return true;
				case Concrete.ConcreteI ci:
					CrossSectionFactory.FillShapeI(iom, ci.Height, ci.TopFlangeWidth, ci.BottomFlangeWidth,
						ci.TopFlangeThickness, ci.BottomFlangeThickness, ci.WebThickness);
					return true;
				case Concrete.ConcreteL cl:
					CrossSectionFactory.FillShapeL(iom, cl.Height, cl.Width, cl.FlangeThickness, cl.WebThickness);
					return true;
				case Concrete.ConcreteT ct:
					CrossSectionFactory.FillShapeT(iom, ct.Width, ct.Height, ct.FlangeWidth, ct.WebWidth);
					return true;
				case Concrete.ConcreteTInverted ctInv:
					CrossSectionFactory.FillShapeTrev(iom, ctInv.Width, ctInv.Height, ctInv.FlangeWidth, ctInv.WebWidth);
					return true;
				case Concrete.ConcreteS cs:
					// The Castle type uses short keys: H is the height, Bt and Bb are the top and
					// bottom widths, Bw is the web width, and Tt and Tb are the top and bottom
					// thicknesses.
					iom.CrossSectionType = CrossSectionType.Castle;
					AddD(iom, "H", cs.Height);
					AddD(iom, "Bt", cs.TopWidth);
					AddD(iom, "Bb", cs.BottomWidth);
					AddD(iom, "Bw", cs.WebWidth);
					AddD(iom, "Tt", cs.ThicknessTop);
					AddD(iom, "Tb", cs.ThicknessBottom);
					return true;
				case Concrete.ConcreteU cu:
					CrossSectionFactory.FillShapeU(iom, cu.Width, cu.Width, cu.Height,
						cu.BottomThickness, cu.LeftThickness, cu.RightThickness);
					return true;
				case Concrete.ConcreteTrapezoid ctr:
					CrossSectionFactory.FillShapeTrapezoid1(iom, ctr.Height, ctr.TopWidth, ctr.BottomWidth);
					return true;
				// Unmatched shapes, including SteelRolledTICut, return false here without touching
				// iom, leaving the decision to TryFillByName.
				default:
					return false;
			}
		}

		/// <summary>
		/// Appends the I-section dimensions in a fixed order. Edge radius is stored under the key
		/// FlangeEdgeRadius, and the web-flange radius under Radius.
		/// </summary>
		private static void AddISubshape(CrossSectionParameter iom, SteelRolledI subshape)
		{
			AddD(iom, "Width", subshape.Width);
			AddD(iom, "Height", subshape.Height);
			AddD(iom, "WebThickness", subshape.WebThickness);
			AddD(iom, "FlangeThickness", subshape.FlangeThickness);
			AddD(iom, "FlangeTapper", subshape.FlangeTaper);
			AddD(iom, "Radius", subshape.WebFlangeRadius);
			AddD(iom, "FlangeEdgeRadius", subshape.EdgeRadius);
		}

		/// <summary>
		/// AddD, AddB and AddS simply append to iom.Parameters. None of them checks for an existing
		/// name, so adding the same name twice yields two entries.
		/// </summary>
		private static void AddD(CrossSectionParameter iom, string name, double value)
		{
			iom.Parameters.Add(new ParameterDouble { Name = name, Value = value });
		}

		private static void AddB(CrossSectionParameter iom, string name, bool value)
		{
			iom.Parameters.Add(new ParameterBool { Name = name, Value = value });
		}

		private static void AddS(CrossSectionParameter iom, string name, string value)
		{
			iom.Parameters.Add(new ParameterString { Name = name, Value = value });
		}
	}
}
