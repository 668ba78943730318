/*
 * Each reader hands Fill a lambda that calls one CrossSectionFactory filler with dimensions
 * fetched through M. Fill runs that lambda on a fresh CrossSectionParameter and copies the
 * resulting type and parameter set onto the section. The readers keep no state and may be called
 * in any order. The arguments after the dimensions are fixed values, not read from the profile.
 */
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.Profiles;
using PrideZa.BimApiLink.Utils;
using SyneLin.OpenModel.CrossSection;
using Data = Autodesk.AdvanceSteel.Profiles.ProfileType.eCommonData;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi.Library
{
	/// <summary>
	/// Reads a catalogue profile's dimensions (millimetres) into a section of its kind (metres), one
	/// reader per Advance Steel section class.
	/// </summary>
	internal static class CssFactoryHelper
	{
		/// <summary>
		/// Width comes before height here and in the other open-section readers, and the web and
		/// flange thicknesses are read as separate values.
		/// </summary>
		public static void ReadRolledI(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillRolledI(css, M(p, Data.kProfWidth), M(p, Data.kProfHeight), M(p, Data.kWebThickness), M(p, Data.kFlangeThickness), M(p, Data.kRootRadius), 0, 0));

		public static void ReadRolledT(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillRolledT(css, M(p, Data.kProfWidth), M(p, Data.kProfHeight), M(p, Data.kWebThickness), M(p, Data.kFlangeThickness), M(p, Data.kRootRadius), 0, 0, 0, 0, false));

		/// <summary>
		/// The filler gets half the profile width: a catalogue width of 168.3 mm becomes 0.1683 m,
		/// so 0.08415 m is passed.
		/// </summary>
		public static void ReadRolledCHS(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillRolledCHS(css, M(p, Data.kProfWidth) / 2, M(p, Data.kWallThickness)));

		public static void ReadRolledChannel(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillRolledChannel(css, M(p, Data.kProfWidth), M(p, Data.kProfHeight), M(p, Data.kWebThickness), M(p, Data.kFlangeThickness), M(p, Data.kRootRadius), 0, 0, false));

		/// <summary>An angle's legs are as thick as its web.</summary>
		public static void ReadRolledAngle(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillRolledAngle(css, M(p, Data.kProfWidth), M(p, Data.kProfHeight), M(p, Data.kWebThickness), M(p, Data.kRootRadius), 0, 0, false, false));

		/// <summary>The outer corner radius is the inner one and the wall.</summary>
		public static void ReadRolledRHS(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillRolledRHS(css, M(p, Data.kProfHeight), M(p, Data.kProfWidth), M(p, Data.kWallThickness), M(p, Data.kRootRadius), M(p, Data.kRootRadius) + M(p, Data.kWallThickness), 0));

		/// <summary>
		/// Only the width is read; the filler gets no height.
		/// </summary>
		public static void ReadCircle(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillCircle(css, M(p, Data.kProfWidth)));

		/// <summary>
		/// Width is passed first and height second, both read from the catalogue.
		/// </summary>
		public static void ReadRectangle(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillRectangle(css, M(p, Data.kProfWidth), M(p, Data.kProfHeight)));

		/// <summary>
		/// Web and flanges share one thickness, read from kWallThickness rather than the separate
		/// web and flange values the rolled readers use.
		/// </summary>
		public static void ReadColdFormedZ(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillColdFormedZ(css, M(p, Data.kProfWidth), M(p, Data.kProfHeight), M(p, Data.kWallThickness), M(p, Data.kRootRadius), false));

		/// <summary>The lip is how far the flange's end turns away from it.</summary>
		public static void ReadColdFormedC(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillColdFormedC(css, M(p, Data.kProfWidth), M(p, Data.kProfHeight), M(p, Data.kWallThickness), M(p, Data.kRootRadius), M(p, Data.kAwayFrom0Ref), false));

		/// <summary>
		/// This uses the cold-formed channel filler, not the rolled channel filler that
		/// ReadRolledChannel calls.
		/// </summary>
		public static void ReadColdFormedU(ProfileType p, CrossSectionByParameters cs) =>
			Fill(cs, css => CrossSectionFactory.FillColdFormedChannel(css, M(p, Data.kProfWidth), M(p, Data.kProfHeight), M(p, Data.kWallThickness), M(p, Data.kRootRadius), false));

		/// <summary>
		/// Each call queries the catalogue once and converts, so 300 mm gives 0.3 m. Readers call
		/// it once per argument, so the RHS reader queries kRootRadius twice.
		/// </summary>
		private static double M(ProfileType profile, Data data) => DoubleExtensions.MilimetersToMeters(profile.GetGeometricalData(data));

		private static void Fill(CrossSectionByParameters cs, Action<CrossSectionParameter> fill)
		{
			// A new parameter object for each call keeps one read from seeing another's values.
			var css = new CrossSectionParameter();
			fill(css);
			cs.Type = css.CrossSectionType;
			// This replaces the section's parameter set instead of adding to it, so reading into
			// the same section twice leaves only the latest values.
			cs.Parameters = new HashSet<Parameter>(css.Parameters);
		}
	}
}
