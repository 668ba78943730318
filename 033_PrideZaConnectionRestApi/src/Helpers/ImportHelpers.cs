using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Api.Connection.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionRestApi.Helpers
{
	/// <summary>What the REST API's import and project summaries read off the options and codes they get.</summary>
	public static class ImportHelpers
	{
		/// <summary>
		/// The indexes, in <paramref name="model"/>'s connection points, of the connections to import: those whose
		/// ids the options list, or all when the options list none.
		/// </summary>
		/// <exception cref="ArgumentException">An id the options list names no connection point of the model.</exception>
		public static List<int> ConnectionIndexesIn(this ConIomImportOptions options, OpenModel model)
		{
			List<ConnectionPoint> points = model.ConnectionPoint ?? new List<ConnectionPoint>();
			if (options?.ConnectionIds == null || options.ConnectionIds.Count == 0)
			{
				return Enumerable.Range(0, points.Count).ToList();
			}

			var indexes = new List<int>();
			foreach (int id in options.ConnectionIds.Distinct())
			{
				int index = points.FindIndex(point => point.Id == id);
				if (index < 0)
				{
					throw new ArgumentException(
						$"The model has no connection point {id}. Connection points: {string.Join(", ", points.Select(point => point.Id))}.");
				}

				indexes.Add(index);
			}

			return indexes;
		}

		/// <summary>The open model's country code of a design code; codes the open model has no country for give None.</summary>
		public static CountryCode ToOpenModelCountryCode(this CodeType codeType) => codeType switch
		{
			CodeType.EN or CodeType.EurocodeNationalAnnex => CountryCode.ECEN,
			CodeType.AISC => CountryCode.American,
			CodeType.CAN => CountryCode.Canada,
			CodeType.AUS => CountryCode.Australia,
			CodeType.IND => CountryCode.India,
			CodeType.CHINA => CountryCode.CHN,
			CodeType.HKG => CountryCode.HKG,
			CodeType.RUS => CountryCode.RUS,
			_ => CountryCode.None
		};
	}
}
