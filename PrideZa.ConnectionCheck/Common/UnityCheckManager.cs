using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheck.Common
{
	/// <summary>
	/// Which running maxima of an anchor result a partial unity check raises. Every partial check
	/// raises the anchor's <see cref="BaseCheckResDataExt.MaxUnityCheck"/>; the tension failures
	/// (steel, cone, pull-out, blow-out) also raise the governing tension utilisation and the shear
	/// failures (steel, edge breakout, pry-out) the governing shear utilisation, which the
	/// tension-shear interaction reads. The EN calculator names the kinds SetResult, Investigation
	/// and Design, the AISC one names the last two AnchorShear and Bending.
	/// </summary>
	public enum UnityCheckType
	{
		/// <summary>A tension failure: raises the tension maximum.</summary>
		SetResult = 0,

		/// <summary>A shear failure: raises the shear maximum.</summary>
		Investigation = 1,

		/// <summary>Any other check (bending, compression, interactions): raises the overall maximum only.</summary>
		Design = 2,

		AnchorShear = Investigation,

		Bending = Design,
	}

	/// <summary>
	/// Keeps the governing utilisations of an anchor check as its partial checks run, and sets the
	/// anchor's status once they have all run.
	/// </summary>
	public static class UnityCheckManager
	{
		/// <summary>
		/// Takes a partial check's utilisation into the running maxima its kind raises. A utilisation
		/// that is not a number (a resistance that could not be found) raises nothing: the failed
		/// check is reported through its own flag. A force over a zero resistance (+∞) is kept and
		/// fails the anchor.
		/// </summary>
		public static void Update(AnchorCheckResDataExt ctx, double unityCheck, UnityCheckType unityCheckType = UnityCheckType.SetResult)
		{
			ArgumentNullException.ThrowIfNull(ctx);
			if (!IsValid(unityCheck))
			{
				return;
			}

			ctx.MaxUnityCheck = Math.Max(ctx.MaxUnityCheck, unityCheck);
			switch (unityCheckType)
			{
				case UnityCheckType.SetResult:
					ctx.UnityCheckTensionMax = Math.Max(ctx.UnityCheckTensionMax, unityCheck);
					break;
				case UnityCheckType.Investigation:
					ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShearMax, unityCheck);
					break;
			}
		}

		/// <summary>
		/// The anchor passes when its governing utilisation is at most 1 and neither concrete cone
		/// (in tension or in shear) failed to form. Call it after all partial checks.
		/// </summary>
		public static void SetCheckStatus(AnchorCheckResDataExt ctx)
		{
			ArgumentNullException.ThrowIfNull(ctx);
			ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0 && !ctx.ConcreteConeCheckInTensionFailed && !ctx.ConcreteConeCheckInShearFailed;
		}

		/// <summary>The largest of the utilisations that are numbers (NaN and -∞ dropped); 0 when none is.</summary>
		public static double RemoveInvalidValuesAndGetMaxUnityCheck(IEnumerable<double> unityChecks)
		{
			List<double> valid = (unityChecks ?? Enumerable.Empty<double>()).Where(IsValid).ToList();
			return valid.Count == 0 ? 0.0 : valid.Max();
		}

		private static bool IsValid(double unityCheck)
		{
			return !double.IsNaN(unityCheck) && !double.IsNegativeInfinity(unityCheck);
		}
	}
}
