using CI.Connections.Data.Detailing;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.FormulaHelpers
{
	/// <summary>
	/// The detailing message of a check: the rules of detailing the item does not meet, each with the value the item
	/// has against the limit of the rule and the part it was tested in, under a header citing the design code.
	/// </summary>
	public static class DetailingMessageFactory
	{
		/// <summary>
		/// The detailing message of a bolt, anchor, pin or weld result; empty when the result holds no unmet rule.
		/// </summary>
		public static string GenerateDetailingMessage(IBaseCheckResData results, string codeReference, IExplanationsResourceProvider explanationsResourceProvider)
		{
			DetailingChecks detailingChecks = GetDetailingChecks(results);
			if (detailingChecks == null || detailingChecks.Results.Count == 0)
			{
				return string.Empty;
			}

			FormulasBlock formulasBlock = new FormulasBlock(true);
			formulasBlock.NewHeader(explanationsResourceProvider.GetString("DetailingCheck"), codeReference);
			formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("DetailingRequirementsNotSatisfied"));
			foreach (IDetailingCheck detailingCheck in detailingChecks.Results)
			{
				string symbol = string.IsNullOrEmpty(detailingCheck.ValueName) ? "x" : detailingCheck.ValueName;
				string rel = detailingCheck.ConstraintValue < detailingCheck.Limit ? FormulasBlock.SmallerThan : FormulasBlock.LargerThan;
				formulasBlock.NewEquation(symbol + " =", Format(detailingCheck.ConstraintValue), "mm", rel, symbol + "_{lim} =", Format(detailingCheck.Limit), "mm", SetBlankLine: false);
				if (!string.IsNullOrEmpty(detailingCheck.TargetElementName))
				{
					formulasBlock.NewPlainHtml(explanationsResourceProvider.GetString("Plate") + ": " + detailingCheck.TargetElementName);
				}
			}

			return formulasBlock.GetFormulasBlock();
		}

		private static DetailingChecks GetDetailingChecks(IBaseCheckResData results)
		{
			switch (results)
			{
				case AnchorCheckResDataExt anchor when anchor.DetailingChecksAnchor != null:
					return anchor.DetailingChecksAnchor;
				case BoltCheckResDataExt bolt:
					return bolt.DetailingChecksBolt;
				case PreloadedBoltCheckResDataExt preloadedBolt:
					return preloadedBolt.DetailingChecksBolt;
				case PinCheckResDataExt pin:
					return pin.DetailingChecksPin;
				case WeldCheckResDataExt weld:
					return weld.DetailingChecksWeld;
				default:
					return null;
			}
		}

		// The rules hold lengths in metres; the message shows millimetres.
		private static string Format(double lengthInMetres) => (lengthInMetres * 1e3).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
	}
}
